/*
 * Serves read-only queries on a hosted knowledge base's model to remote clients. Every model
 * lookup goes through GetModel, which throws first when the business layer has not started and
 * then when the knowledge base has no model with that id. Each public method turns any exception,
 * including these, into a client fault through FaultManager.Throw. Results are copied into
 * data-contract objects and materialised with ToList inside the try, so errors during enumeration
 * also become faults. One shared instance serves concurrent calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Activation;
using EldeRen.Server.Contracts;
using EldeRen.Server.Services.Managers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Framework;
using NormeTra.Common;

namespace EldeRen.Server.Services
{
	/// <summary>
	/// KBModelObjectsService: reads the objects, keys, models and changes of a hosted knowledge base's model.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class KBModelObjectsService : IKBModelObjectsService
	{
		/// <summary>
		/// Also used by KBObjectManagerService. It throws instead of returning null, so callers
		/// need no null check; FirstOrDefault picks the first model whose Id matches.
		/// </summary>
		internal static KBModel GetModel(string kbName, int modelId)
		{
			if (!BLManager.IsBLStarted)
				throw new GxException(BLManager.BLError);

			KBModel model = GXServicesHelper.GetKB(kbName).Models.FirstOrDefault(m => m.Id == modelId);
			if (model == null)
				throw MessageManager.GXserverException(ErrorCode.NoVersionFound, modelId, kbName);
			return model;
		}

		public KBObjectData Get(string kbName, int modelId, Guid type, int id)
		{
			try
			{
				KBObject obj = GetModel(kbName, modelId).Objects.Get(new EntityKey(type, id));
				// A key with no object gives a null result, not a fault.
				return obj == null ? null : new KBObjectData(obj);
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public IEnumerable<EntityKeyData> GetKeys(string kbName, int modelId)
		{
			try
			{
				return GetModel(kbName, modelId).Objects.GetAll().Select(obj => new EntityKeyData(obj.Type, obj.Id, obj.Name)).ToList();
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public IEnumerable<KBObjectData> GetByPropertyValue(string kbName, int modelId, string propName, object propValue)
		{
			try
			{
				return GetModel(kbName, modelId).Objects.GetByPropertyValue(propName, propValue).Select(obj => new KBObjectData(obj)).ToList();
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// The objects whose parent is the given one.
		/// </summary>
		public IEnumerable<KBObjectData> GetChildren(string kbName, int modelId, KBObjectData parent)
		{
			try
			{
				// Scans every object in the model and compares parent Guids, so the cost grows
				// with the model's size; objects with no parent are skipped.
				return GetModel(kbName, modelId).Objects.GetAll()
					.Where(obj => obj.Parent != null && obj.Parent.Guid == parent.Guid)
					.Select(obj => new KBObjectData(obj)).ToList();
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		public IEnumerable<KBModelData> GetModels(string kbName)
		{
			try
			{
				if (!BLManager.IsBLStarted)
					throw new GxException(BLManager.BLError);

				// Checks the business layer itself because listing models does not go through
				// GetModel.
				return GXServicesHelper.GetKB(kbName).Models.Select(model => GetModelData(model)).ToList();
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}

		/// <summary>
		/// Recurses up the ParentModel chain, so each model's data carries its whole ancestry.
		/// </summary>
		private static KBModelData GetModelData(KBModel model)
		{
			return new KBModelData()
			{
				Key = new EntityKeyData(model.Key.Type, model.Id, model.Name),
				Name = model.Name,
				Description = model.Description,
				Parent = model.ParentModel == null ? null : GetModelData((KBModel)model.ParentModel)
			};
		}

		public IEnumerable<EntityHistoryData> GetChangesStartingAt(string kbName, int modelId, DateTime date)
		{
			try
			{
				KBModel model = GetModel(kbName, modelId);
				List<EntityHistoryData> changes = new List<EntityHistoryData>();
				foreach (EntityHistory history in model.GetChangesStartingAt(date))
				{
					// A history entry whose key the model no longer resolves still yields a
					// change, with Object set to null.
					KBObject obj = model.Objects.Get(history.Key);
					changes.Add(new EntityHistoryData()
					{
						Object = obj == null ? null : new KBObjectData(obj),
						LastChange = history.LastChange,
						Operation = history.Operation.ToString(),
						Version = history.Version,
						Username = history.Username
					});
				}
				return changes;
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}
	}
}
