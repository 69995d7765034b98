/*
 * Declares the read side for ModelEntityVersion rows. Beyond lookups by key and by model, it
 * filters by entity type and by parent entity type and id. It also filters by version name in
 * exact and partial forms, with or without an entity type, by timestamp, and by a start model or
 * start row.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads ModelEntityVersion rows of a storage layer.
	/// </summary>
	public interface IModelEntityVersionProvider
	{
		ModelEntityVersionData Get(ModelEntityVersionKey modelEntityVersionKey);
		IEnumerable<ModelEntityVersionData> GetByUdmModel(UdmModelKey udmModel);
		/// <summary>
		/// Returns a single ModelEntityVersionData, not a sequence, for a given start row key.
		/// </summary>
		ModelEntityVersionData GetByStartModelEntityVersion(ModelEntityVersionKey startModelEntityVersion);
		IEnumerable<ModelEntityVersionData> GetByUdmModel_EntityType(UdmModelKey udmModel, EntityTypeKey entityType);
		/// <summary>
		/// Takes no model key, only an entity and an int version id.
		/// </summary>
		IEnumerable<ModelEntityVersionData> GetByUdmEntity_EntityVersionId(UdmEntityKey udmEntity, int entityVersionId);
		IEnumerable<ModelEntityVersionData> GetByUdmModel_ModelParentEntityTypeId_ModelParentEntityId(UdmModelKey udmModel, Int32 modelParentEntityTypeId, Int32 modelParentEntityId);
		IEnumerable<ModelEntityVersionData> GetByUdmModel_ModelEntityVersionTimestamp(UdmModelKey udmModel, DateTime modelEntityVersionTimestamp);
		/// <summary>
		/// The next method takes the same arguments and its name adds a descending order, so choose
		/// between the two by the order the caller needs.
		/// </summary>
		IEnumerable<ModelEntityVersionData> GetByStartUdmModel_Timestamp(UdmModelKey startUdmModel, DateTime timestamp);
		IEnumerable<ModelEntityVersionData> GetByDescendingStartUdmModel_Timestamp(UdmModelKey startUdmModel, DateTime timestamp);
		IEnumerable<ModelEntityVersionData> GetByUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName);
		IEnumerable<ModelEntityVersionData> GetByPartialUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName);
		IEnumerable<ModelEntityVersionData> GetByUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName);
		IEnumerable<ModelEntityVersionData> GetByPartialUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName);
		IEnumerable<ModelEntityVersionData> GetByKB(string kB);
		/// <summary>
		/// Its name promises ordering by name within the given model and entity type.
		/// </summary>
		IEnumerable<ModelEntityVersionData> GetByUdmModelEntityTypeOrderByName(UdmModelKey udmModel, EntityTypeKey entityType);
	}
}
