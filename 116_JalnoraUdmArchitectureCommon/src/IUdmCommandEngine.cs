/*
 * Declares the database-level commands available through a connection. They cover copying and
 * deleting model data, statistics and revision queries, and repair members split into Get… queries
 * and Fix… commands. Results come back as EntityValue rows, entity keys or a multi-dictionary of
 * keys. The enums alongside give history operation codes, combinable copy options and bit flags
 * for filtering key comparisons between two models.
 */
using System;
using System.Collections.Generic;

using Jalnora.Udm.Framework;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Events;
using Jalnora.Common.Helpers;
using Jalnora.Common.Collections;

using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Managers;
using Jalnora.Udm.Architecture.Common.Statistics;
using Jalnora.Udm.Architecture.Common.DataCollections;

namespace Jalnora.Udm.Architecture.Common
{
	/// <summary>
	/// The codes start at 1, so no member has the default value 0, and an uninitialized
	/// HistoryOperation matches none of them.
	/// </summary>
	public enum HistoryOperation
	{ 
		Insert = 1,
		Update = 2,
		Delete = 3
	}

	/// <summary>
	/// These are bit flags that combine with the | operator: for example, UpdateHistory |
	/// UpdateVersion is 1 + 8 = 9, and None (0) selects no option.
	/// </summary>
	[Flags]
	public enum CopyModelOptions
	{
		None = 0,
		UpdateHistory = 1,
		NotifyWeakDeletes = 2,
		UpdateUpdatesTable = 4,
		UpdateVersion = 8,
		StripRequirements = 16
	}

	[Flags]
	public enum KeyStatus
	{
		Added = 1,
		Deleted = 2,
		Changed = 4,
		AddedOrDeleted = Added | Deleted,
		NotEqual = Added | Deleted | Changed,
		Equal = ~NotEqual,
		Any = -1,
		// Names the callers also use (values of their own).
		AddedOrChanged = 1 << 3,
		ChangedOrSame = 1 << 4,
		LeftOrphan = 1 << 5,
		Modified = 1 << 6,
		New = 1 << 7,
		Removed = 1 << 8,
		RenamedInNewer = 1 << 9,
		RightOrphan = 1 << 10,
		Same = 1 << 11,
		_ALL = 1 << 12,
	}

	public interface IUdmCommandEngine
	{
		void DeleteModelEntityOutput(int modelId, int outputTypeId);

		void DeleteExternalReferences(int modelId, int fromEntityTypeId, int fromEntityId);

		void DeleteExternalReferences(int modelId, int fromEntityTypeId, int fromEntityId, IEnumerable<int> referenceTypes);

		void CopyModel(int modelIdSource, int modelIdTarget, CopyModelOptions options, DateTime timestamp, int lowerWeakExternalReferenceType, IEnumerable<int> objectTypesIds);

		void UpdateCopyModelHistory(int modelIdSource, int modelIdTarget, string operationSource, DateTime historyTimestamp);

		void CopyModelOutput(int modelIdSource, int modelIdTarget, IEnumerable<int> outputTypeIds);

		bool CopyEntities(int modelIdSource, int modelIdTarget, IEnumerable<UdmEntityKey> entities, DateTime timestamp);

		#region Stats

		IEnumerable<EntityValue> GetEntitiesByDate(int modelId, int typeId, int count);

		IEnumerable<EntityValue> GetEntitiesByDate(int modelId, int typeId, string name, int count);

		IEnumerable<EntityValue> GetEntitiesTypeCount(int modelId, List<Guid> types);

		int GetEntitiesCount(int modelId);

		IEnumerable<EntityValue> GetMostReferencedEntities(int modelId);

		IEnumerable<EntityValue> GetLessReferencedEntities(int modelId);

		IEnumerable<EntityValue> GetNoReferencedEntities(int modelId);

		/// <summary>
		/// status is a KeyStatus mask, so a single call can name a combination such as
		/// AddedOrDeleted instead of one state.
		/// </summary>
		IEnumerable<EntityValue> GetKeysVersionInModels(int modelIdSource, int modelIdTarget, IEnumerable<int> entityTypeIds, KeyStatus status);

		IEnumerable<EntityValue> GetModelCrossReference(int modelId, IEnumerable<int> fromEntityTypeIds, IEnumerable<int> toEntityTypeIds);

		IEnumerable<int> GetTypesInUse();

		#region Revisions

		/// <summary>
		/// after and before are nullable, so either date may be passed as null. pageSize and
		/// pageNumber pick one page of keys.
		/// </summary>
		IEnumerable<UdmEntityKey> GetRevisionsBy(int modelId, int revisionTypeId, int userTypeId, DateTime ? after, DateTime? before, int pageSize, int pageNumber, IEnumerable<RevisionsQuery> queries);

		IEnumerable<UdmEntityKey> GetRevisionsBy(int modelId, int revisionTypeId, int entityTypeId, int entityId, int pageSize, int pageNumber, IEnumerable<Guid> operations);

		#endregion

		UdmEntityKey GetRootCompoundKey(int modelId, int entityTypeId, int entityId, int rootTypeId);

		#endregion

		#region Repair

		IEnumerable<UdmEntityKey> GetEntitiesWithWrongComponentVersionInModelEntityVersion(int modelId, IEnumerable<int> types);

		IEnumerable<UdmEntityKey> GetEntitiesWithInvalidModelEntityProperties(int modelId, IEnumerable<int> types);

		IEnumerable<EntityVersionKey> GetEntitiesWithCompositionIntegrityIssues();

		IEnumerable<UdmEntityKey> GetEntitiesWithInvalidLastVersionId();

		/// <summary>
		/// The result maps each entity version key to entity type keys, and one version key can
		/// hold several of them.
		/// </summary>
		MultiDictionary<EntityVersionKey, EntityTypeKey> GetEntitiesWithDuplicateComponents(IEnumerable<int> types);

		IEnumerable<int> GetEntityTypesWithInvalidLastObjectId();

		IEnumerable<EntityValue> CheckIndexesFragmentation(int minReorganize, int minRebuild);
        
        void FixCompositionThatFailsIntegrity();

		void FixEntitiesWithDuplicateComponents(IEnumerable<int> types);

		void FixHistoryTimestamp(DateTime referenceDate);

		void FixEntitiesWithInvalidLastVersionId();

		void FixEntityTypesWithInvalidLastObjectId();

		void FixIndexesFragmentation(int minReorganize, int minRebuild);

		DateTime MaximumStoredDate();

		#endregion
	}
}
