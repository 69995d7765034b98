/*
 * Wraps IEntityVersionProvider lookups from BLProviders and turns each EntityVersionData into an
 * IEntityVersion through Create. Lookups cover owning entity, compound entity version, entity type
 * with exact or partial version name, KB, descending version order and version timestamp. Sequence
 * results come from a deferred Select over the provider's rows. Each HasRows method calls the
 * matching provider method and answers with Any, so it creates no objects.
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
	/// Reads EntityVersion objects through the storage layer's EntityVersion provider; each comes back unchanged.
	/// </summary>
	public class EntityVersionLoader : IEntityVersionLoader
	{
		/// <summary>
		/// Every object this loader returns passes through here, so a change to creation or mode
		/// applies to all lookups at once.
		/// </summary>
		static IEntityVersion Create(EntityVersionData data)
		{
			if (data == null)
				return null;
			IEntityVersion result = BLFactories.EntityVersionFactory.CreateEntityVersion(data);
			result.SetModeUnchanged();
			return result;
		}

		public IEntityVersion Get(EntityVersionKey entityVersionKey)
		{
			// Returns null when the provider returns null data, rather than throwing.
			return Create(BLProviders.EntityVersionProvider.Get(entityVersionKey));
		}

		public IEnumerable<IEntityVersion> GetByUdmEntity(UdmEntityKey udmEntity)
		{
			return BLProviders.EntityVersionProvider.GetByUdmEntity(udmEntity).Select(Create);
		}

		public IEnumerable<IEntityVersion> GetByCompoundEntityVersion(EntityVersionKey compoundEntityVersion)
		{
			return BLProviders.EntityVersionProvider.GetByCompoundEntityVersion(compoundEntityVersion).Select(Create);
		}

		public bool HasRowsCompoundEntityVersion(EntityVersionKey compoundEntityVersion)
		{
			return BLProviders.EntityVersionProvider.GetByCompoundEntityVersion(compoundEntityVersion).Any();
		}

		public IEnumerable<IEntityVersion> GetByEntityType_EntityVersionName(EntityTypeKey entityType, string entityVersionName)
		{
			return BLProviders.EntityVersionProvider.GetByEntityType_EntityVersionName(entityType, entityVersionName).Select(Create);
		}

		public IEnumerable<IEntityVersion> GetByPartialEntityType_EntityVersionName(EntityTypeKey entityType, string entityVersionName)
		{
			// The partial form goes to the provider's partial lookup; any matching is done there,
			// not in this loader.
			return BLProviders.EntityVersionProvider.GetByPartialEntityType_EntityVersionName(entityType, entityVersionName).Select(Create);
		}

		public bool HasRowsEntityType_EntityVersionName(EntityTypeKey entityType, string entityVersionName)
		{
			return BLProviders.EntityVersionProvider.GetByEntityType_EntityVersionName(entityType, entityVersionName).Any();
		}

		public bool HasRowsPartialEntityType_EntityVersionName(EntityTypeKey entityType, string entityVersionName)
		{
			// Mirrors GetByPartialEntityType_EntityVersionName: true exactly when that method
			// would yield at least one item.
			return BLProviders.EntityVersionProvider.GetByPartialEntityType_EntityVersionName(entityType, entityVersionName).Any();
		}

		public IEnumerable<IEntityVersion> GetByKB(string kB)
		{
			return BLProviders.EntityVersionProvider.GetByKB(kB).Select(Create);
		}

		public bool HasRowsKB(string kB)
		{
			return BLProviders.EntityVersionProvider.GetByKB(kB).Any();
		}

		public IEnumerable<IEntityVersion> GetByUdmEntityVersionOrderByVersionDesc(UdmEntityKey udmEntity)
		{
			// Select keeps the provider's order, so the descending version order reaches the
			// caller unchanged. The first item is the one the provider put first.
			return BLProviders.EntityVersionProvider.GetByUdmEntityVersionOrderByVersionDesc(udmEntity).Select(Create);
		}

		public bool HasRowsUdmEntityVersionOrderByVersionDesc(UdmEntityKey udmEntity)
		{
			return BLProviders.EntityVersionProvider.GetByUdmEntityVersionOrderByVersionDesc(udmEntity).Any();
		}

		public IEnumerable<IEntityVersion> GetByUdmEntity_VersionTimestamp(UdmEntityKey udmEntity, System.DateTime versionTimestamp)
		{
			// The timestamp is passed through as given; any comparison against it happens in the
			// provider.
			return BLProviders.EntityVersionProvider.GetByUdmEntity_VersionTimestamp(udmEntity, versionTimestamp).Select(Create);
		}

		public bool HasRowsUdmEntity_VersionTimestamp(UdmEntityKey udmEntity, System.DateTime versionTimestamp)
		{
			return BLProviders.EntityVersionProvider.GetByUdmEntity_VersionTimestamp(udmEntity, versionTimestamp).Any();
		}
	}
}
