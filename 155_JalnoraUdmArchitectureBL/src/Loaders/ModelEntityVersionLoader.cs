/*
 * Reads model entity versions through BLProviders.ModelEntityVersionProvider and turns each row
 * into an IModelEntityVersion with the private Create helper, which also marks it unchanged. Most
 * queries come as a GetBy and HasRows pair that call the same provider method: the first maps rows
 * lazily with Select, and the second asks only whether any row exists. Lookups by a start version
 * return a single object, so their HasRows form compares the provider's answer with null instead
 * of calling Any. Exact and Partial name searches, and ascending and descending timestamp
 * searches, are separate provider methods chosen by the caller.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Udm.Architecture.BL.Factories;
using Jalnora.Udm.Architecture.BL.Providers;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.Loaders;
using Jalnora.Udm.Architecture.Common.Objects;

namespace Jalnora.Udm.Architecture.BL.Loaders
{
	/// <summary>
	/// Reads ModelEntityVersion objects through the storage layer's ModelEntityVersion provider; each comes back unchanged.
	/// </summary>
	public class ModelEntityVersionLoader : IModelEntityVersionLoader
	{
		/// <summary>
		/// Null data yields null, which is how Get and GetByStartModelEntityVersion report no
		/// match; other rows are built by the factory and set to unchanged.
		/// </summary>
		static IModelEntityVersion Create(ModelEntityVersionData data)
		{
			if (data == null)
				return null;
			IModelEntityVersion result = BLFactories.ModelEntityVersionFactory.CreateModelEntityVersion(data);
			result.SetModeUnchanged();
			return result;
		}

		public IModelEntityVersion Get(ModelEntityVersionKey modelEntityVersionKey)
		{
			return Create(BLProviders.ModelEntityVersionProvider.Get(modelEntityVersionKey));
		}

		public IEnumerable<IModelEntityVersion> GetByUdmModel(UdmModelKey udmModel)
		{
			// The provider is called now, but Create runs only as the caller enumerates, and each
			// new enumeration builds fresh objects, so objects from two passes are never the same
			// references.
			return BLProviders.ModelEntityVersionProvider.GetByUdmModel(udmModel).Select(Create);
		}

		public IModelEntityVersion GetByStartModelEntityVersion(ModelEntityVersionKey startModelEntityVersion)
		{
			// Returns one object, not a sequence: the provider hands back a single row or null for
			// the start version key.
			return Create(BLProviders.ModelEntityVersionProvider.GetByStartModelEntityVersion(startModelEntityVersion));
		}

		public bool HasRowsStartModelEntityVersion(ModelEntityVersionKey startModelEntityVersion)
		{
			// Compares with null because the provider returns one row here; no object is built,
			// only the provider call is made.
			return BLProviders.ModelEntityVersionProvider.GetByStartModelEntityVersion(startModelEntityVersion) != null;
		}

		public IEnumerable<IModelEntityVersion> GetByUdmModel_EntityType(UdmModelKey udmModel, EntityTypeKey entityType)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmModel_EntityType(udmModel, entityType).Select(Create);
		}

		public bool HasRowsUdmModel_EntityType(UdmModelKey udmModel, EntityTypeKey entityType)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmModel_EntityType(udmModel, entityType).Any();
		}

		public IEnumerable<IModelEntityVersion> GetByUdmEntity_EntityVersionId(UdmEntityKey udmEntity, int entityVersionId)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmEntity_EntityVersionId(udmEntity, entityVersionId).Select(Create);
		}

		public bool HasRowsUdmEntity_EntityVersionId(UdmEntityKey udmEntity, int entityVersionId)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmEntity_EntityVersionId(udmEntity, entityVersionId).Any();
		}

		public IEnumerable<IModelEntityVersion> GetByUdmModel_ModelParentEntityTypeId_ModelParentEntityId(UdmModelKey udmModel, Int32 modelParentEntityTypeId, Int32 modelParentEntityId)
		{
			// modelParentEntityTypeId and modelParentEntityId are both Int32, so passing them in
			// the wrong order still compiles and silently queries other rows.
			return BLProviders.ModelEntityVersionProvider.GetByUdmModel_ModelParentEntityTypeId_ModelParentEntityId(udmModel, modelParentEntityTypeId, modelParentEntityId).Select(Create);
		}

		public bool HasRowsUdmModel_ModelParentEntityTypeId_ModelParentEntityId(UdmModelKey udmModel, Int32 modelParentEntityTypeId, Int32 modelParentEntityId)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmModel_ModelParentEntityTypeId_ModelParentEntityId(udmModel, modelParentEntityTypeId, modelParentEntityId).Any();
		}

		public IEnumerable<IModelEntityVersion> GetByUdmModel_ModelEntityVersionTimestamp(UdmModelKey udmModel, DateTime modelEntityVersionTimestamp)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmModel_ModelEntityVersionTimestamp(udmModel, modelEntityVersionTimestamp).Select(Create);
		}

		public bool HasRowsUdmModel_ModelEntityVersionTimestamp(UdmModelKey udmModel, DateTime modelEntityVersionTimestamp)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmModel_ModelEntityVersionTimestamp(udmModel, modelEntityVersionTimestamp).Any();
		}

		/// <summary>
		/// Both timestamp lookups take a start model key rather than a plain model key and forward
		/// the DateTime unchanged, Kind included.
		/// </summary>
		public IEnumerable<IModelEntityVersion> GetByStartUdmModel_Timestamp(UdmModelKey startUdmModel, DateTime timestamp)
		{
			return BLProviders.ModelEntityVersionProvider.GetByStartUdmModel_Timestamp(startUdmModel, timestamp).Select(Create);
		}

		public IEnumerable<IModelEntityVersion> GetByDescendingStartUdmModel_Timestamp(UdmModelKey startUdmModel, DateTime timestamp)
		{
			// Differs from GetByStartUdmModel_Timestamp only in which provider method it calls;
			// row order is whatever that method returns, since Select keeps source order.
			return BLProviders.ModelEntityVersionProvider.GetByDescendingStartUdmModel_Timestamp(startUdmModel, timestamp).Select(Create);
		}

		public bool HasRowsStartUdmModel_Timestamp(UdmModelKey startUdmModel, DateTime timestamp)
		{
			// One HasRows method serves both timestamp lookups; it runs the
			// GetByStartUdmModel_Timestamp query, so it follows that method's filter.
			return BLProviders.ModelEntityVersionProvider.GetByStartUdmModel_Timestamp(startUdmModel, timestamp).Any();
		}

		public IEnumerable<IModelEntityVersion> GetByUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmModel_EntityType_ModelEntityVersionName(udmModel, entityType, modelEntityVersionName).Select(Create);
		}

		public IEnumerable<IModelEntityVersion> GetByPartialUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName)
		{
			// The Partial form calls a different provider method with the same arguments; that
			// method, not this one, decides how modelEntityVersionName is matched.
			return BLProviders.ModelEntityVersionProvider.GetByPartialUdmModel_EntityType_ModelEntityVersionName(udmModel, entityType, modelEntityVersionName).Select(Create);
		}

		public bool HasRowsUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmModel_EntityType_ModelEntityVersionName(udmModel, entityType, modelEntityVersionName).Any();
		}

		public bool HasRowsPartialUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName)
		{
			// Each HasRows form follows its own GetBy query, so an exact check and a Partial check
			// on the same name can disagree.
			return BLProviders.ModelEntityVersionProvider.GetByPartialUdmModel_EntityType_ModelEntityVersionName(udmModel, entityType, modelEntityVersionName).Any();
		}

		public IEnumerable<IModelEntityVersion> GetByUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmModel_ModelEntityVersionName(udmModel, modelEntityVersionName).Select(Create);
		}

		public IEnumerable<IModelEntityVersion> GetByPartialUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName)
		{
			return BLProviders.ModelEntityVersionProvider.GetByPartialUdmModel_ModelEntityVersionName(udmModel, modelEntityVersionName).Select(Create);
		}

		public bool HasRowsUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmModel_ModelEntityVersionName(udmModel, modelEntityVersionName).Any();
		}

		public bool HasRowsPartialUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName)
		{
			return BLProviders.ModelEntityVersionProvider.GetByPartialUdmModel_ModelEntityVersionName(udmModel, modelEntityVersionName).Any();
		}

		public IEnumerable<IModelEntityVersion> GetByKB(string kB)
		{
			return BLProviders.ModelEntityVersionProvider.GetByKB(kB).Select(Create);
		}

		public bool HasRowsKB(string kB)
		{
			return BLProviders.ModelEntityVersionProvider.GetByKB(kB).Any();
		}

		public IEnumerable<IModelEntityVersion> GetByUdmModelEntityTypeOrderByName(UdmModelKey udmModel, EntityTypeKey entityType)
		{
			// Row order comes from the provider; Select keeps it, so the sequence reaches the
			// caller in that same order.
			return BLProviders.ModelEntityVersionProvider.GetByUdmModelEntityTypeOrderByName(udmModel, entityType).Select(Create);
		}

		public bool HasRowsUdmModelEntityTypeOrderByName(UdmModelKey udmModel, EntityTypeKey entityType)
		{
			return BLProviders.ModelEntityVersionProvider.GetByUdmModelEntityTypeOrderByName(udmModel, entityType).Any();
		}
	}
}
