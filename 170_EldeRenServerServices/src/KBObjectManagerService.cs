/*
 * Renames an existing object of a hosted knowledge base's model and saves it. The model comes from
 * KBModelObjectsService.GetModel and the object is found by the Guid the client sends; only the
 * Name is copied from the client's data. An unknown Guid raises an InvalidObjectType error, and
 * every exception reaches the client as a fault.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Activation;
using EldeRen.Server.Contracts;
using EldeRen.Server.Services.Managers;
using Jalnora.Architecture.Common.Objects;
using NormeTra.Common;

namespace EldeRen.Server.Services
{
	/// <summary>
	/// KBObjectManagerService: saves an object of a hosted knowledge base's model under the name the client sends.
	/// </summary>
	[AspNetCompatibilityRequirements(RequirementsMode = AspNetCompatibilityRequirementsMode.Allowed)]
	[ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
	public class KBObjectManagerService : IKBObjectManager
	{
		public void Save(string kbName, int modelId, KBObjectData obj)
		{
			try
			{
				KBModel model = KBModelObjectsService.GetModel(kbName, modelId);
				KBObject kbObject = model.Objects.Get(obj.Guid);
				if (kbObject == null)
					throw MessageManager.GXserverException(ErrorCode.InvalidObjectType, obj.Name);
				kbObject.Name = obj.Name;
				kbObject.Save();
			}
			catch (Exception e)
			{
				throw FaultManager.Throw(e);
			}
		}
	}
}
