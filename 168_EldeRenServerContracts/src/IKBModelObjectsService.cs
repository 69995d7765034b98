/*
 * Declares a contract for reading the models and model objects of a named knowledge base. All
 * operations except GetModels also take a model id. They fetch one object by type guid and id,
 * list keys, filter by a property value, list the children of a given object, and list entity
 * changes from a date onward.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace EldeRen.Server.Contracts
{
	[ServiceContract]
    public interface IKBModelObjectsService
    {
		[OperationContract]
        KBObjectData Get(string kbName, int modelId, Guid type, int id);

		[OperationContract]
        IEnumerable<EntityKeyData> GetKeys(string kbName, int modelId);

		[OperationContract]
        IEnumerable<KBObjectData> GetByPropertyValue(string kbName, int modelId, string propName, object propValue);
		
		[OperationContract]
        IEnumerable<KBObjectData> GetChildren(string kbName, int modelId, KBObjectData parent);

		[OperationContract]
        IEnumerable<KBModelData> GetModels(string kbName);

		[OperationContract]
        IEnumerable<EntityHistoryData> GetChangesStartingAt(string kbName, int modelId, DateTime date);
		
	}
}
