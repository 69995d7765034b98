/*
 * Declares the read-side contract for model entity versions. Lookups return either one
 * IModelEntityVersion or a sequence of them, keyed by combinations of model, entity type, entity,
 * parent ids, timestamp, name or KB string. Most lookups have a HasRows twin that takes the same
 * arguments and returns only a bool, so a caller can test for matches without fetching the rows.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Objects;
namespace Jalnora.Udm.Architecture.Common.Loaders
{
	public interface IModelEntityVersionLoader
	{
		IModelEntityVersion Get(ModelEntityVersionKey modelEntityVersionKey);
		/// <summary>
		/// GetByUdmModel has no HasRows counterpart in this interface.
		/// </summary>
		IEnumerable<IModelEntityVersion> GetByUdmModel(UdmModelKey udmModel);
		/// <summary>
		/// Returns a single object rather than a sequence, and is paired with
		/// HasRowsStartModelEntityVersion below.
		/// </summary>
		IModelEntityVersion GetByStartModelEntityVersion(ModelEntityVersionKey startModelEntityVersion);
		bool HasRowsStartModelEntityVersion(ModelEntityVersionKey startModelEntityVersion);
		IEnumerable<IModelEntityVersion> GetByUdmModel_EntityType(UdmModelKey udmModel, EntityTypeKey entityType);
		bool HasRowsUdmModel_EntityType(UdmModelKey udmModel, EntityTypeKey entityType);
		IEnumerable<IModelEntityVersion> GetByUdmEntity_EntityVersionId(UdmEntityKey udmEntity, int entityVersionId);
		bool HasRowsUdmEntity_EntityVersionId(UdmEntityKey udmEntity, int entityVersionId);
		IEnumerable<IModelEntityVersion> GetByUdmModel_ModelParentEntityTypeId_ModelParentEntityId(UdmModelKey udmModel, Int32 modelParentEntityTypeId, Int32 modelParentEntityId);
		bool HasRowsUdmModel_ModelParentEntityTypeId_ModelParentEntityId(UdmModelKey udmModel, Int32 modelParentEntityTypeId, Int32 modelParentEntityId);
		IEnumerable<IModelEntityVersion> GetByUdmModel_ModelEntityVersionTimestamp(UdmModelKey udmModel, DateTime modelEntityVersionTimestamp);
		bool HasRowsUdmModel_ModelEntityVersionTimestamp(UdmModelKey udmModel, DateTime modelEntityVersionTimestamp);
		/// <summary>
		/// The ascending and descending variants share the single HasRowsStartUdmModel_Timestamp
		/// check, since order does not affect whether rows exist.
		/// </summary>
		IEnumerable<IModelEntityVersion> GetByStartUdmModel_Timestamp(UdmModelKey startUdmModel, DateTime timestamp);
		IEnumerable<IModelEntityVersion> GetByDescendingStartUdmModel_Timestamp(UdmModelKey startUdmModel, DateTime timestamp);
		bool HasRowsStartUdmModel_Timestamp(UdmModelKey startUdmModel, DateTime timestamp);
		IEnumerable<IModelEntityVersion> GetByUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName);
		/// <summary>
		/// Takes the same arguments as the exact-name lookup above, and each of the two has its own
		/// HasRows method.
		/// </summary>
		IEnumerable<IModelEntityVersion> GetByPartialUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName);
		bool HasRowsUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName);
		bool HasRowsPartialUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName);
		IEnumerable<IModelEntityVersion> GetByUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName);
		IEnumerable<IModelEntityVersion> GetByPartialUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName);
		bool HasRowsUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName);
		bool HasRowsPartialUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName);
		/// <summary>
		/// Filters by the KB string alone, with HasRowsKB as its existence check.
		/// </summary>
		IEnumerable<IModelEntityVersion> GetByKB(string kB);
		bool HasRowsKB(string kB);
		/// <summary>
		/// Has the same parameters as GetByUdmModel_EntityType; the signature alone does not show
		/// how the two differ beyond the name.
		/// </summary>
		IEnumerable<IModelEntityVersion> GetByUdmModelEntityTypeOrderByName(UdmModelKey udmModel, EntityTypeKey entityType);
		bool HasRowsUdmModelEntityTypeOrderByName(UdmModelKey udmModel, EntityTypeKey entityType);
	}
}
