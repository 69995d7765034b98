/*
 * Represents a knowledge base's "NONE" model. It has no ancestors, never creates new versions and
 * reports no history support. Saving or deleting a Model entity through it records a history entry
 * under that model's key. Deleting any other entity removes the entity, its versions, and its
 * cross-references and properties in every model of the knowledge base.
 */
using System.Collections.Generic;
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Factories;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Managers;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Framework
{
	public class ModelNone : Model
	{
		public ModelNone(UdmKnowledgeBase kb)
			: base(kb, kb.ModelNone, "NONE")
		{
		}

		/// <summary>
		/// Yields an empty sequence, so this model inherits from no other model.
		/// </summary>
		public override IEnumerable<Model> GetAncestorsModels()
		{
			yield break;
		}

		public override bool ShouldCreateNewVersion(Entity entity)
		{
			return false;
		}

		/// <summary>
		/// Non-Model entities are ignored here; only models get a history entry, with the operation
		/// mapped from the entity's mode.
		/// </summary>
		protected internal override void SaveEntity(Entity entity, SavePreferences preferences)
		{
			if (entity is Model)
			{
				UpdateEntityHistory(entity as Model, ToHistoryOperation(entity.Mode));
			}
		}

		private void UpdateEntityHistory(Model model, HistoryOperation operation)
		{
			// A child model's history is filed under its parent: a model with Id 7 and ParentId 3
			// is recorded against model key 3.
			int modelId = model.ParentModel != null ? model.ParentId : model.Id;

			UdmModelKey key = new UdmModelKey(KB.Location, modelId);
			// The key is set on a newly created model object instead of a loaded one, only to say
			// where the history entry belongs.
			IUdmModel udmModel = Factories.UdmModelFactory.CreateUdmModel(KB.Location);
			udmModel.Key = key;

			IModelEntityHistory modelEntityHistory = Factories.ModelEntityHistoryFactory.CreateModelEntityHistory(udmModel, model.UdmEntity);
			UpdateEntityHistory(modelEntityHistory, model, operation);
		}

		/// <summary>
		/// Public entry point to the protected delete logic.
		/// </summary>
		public void InternalDeleteEntity(Entity entity)
		{
			DeleteEntity(entity);
		}

		protected internal override void DeleteEntity(Entity entity)
		{
			if (entity is Model)
			{
				UpdateEntityHistory(entity as Model, HistoryOperation.Delete);
			}
			else
			{
				Managers.UdmEntityManager.Delete(entity.UdmEntity);
				Managers.EntityVersionManager.DeleteByUdmEntity(entity.UdmEntity.Key);
				// Cross-references and properties are stored per model, so each model is cleared,
				// covering references both from and to the entity.
				foreach (Model model in KB.Models)
				{
					Managers.ModelCrossReferenceManager.DeleteByUdmModel_FromEntity(model.UdmModel.Key, entity.UdmEntity.Key);
					Managers.ModelCrossReferenceManager.DeleteByUdmModel_ToEntity(model.UdmModel.Key, entity.UdmEntity.Key);
					Managers.EntityPropertyManager.DeleteByUdmModel_UdmEntity(model.UdmModel.Key, entity.UdmEntity.Key);
				}
			}
		}

		protected internal override bool SupportHistory()
		{
			return false;
		}
	}
}
