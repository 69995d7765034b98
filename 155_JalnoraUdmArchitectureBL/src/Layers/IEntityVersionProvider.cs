/*
 * Declares the read side for EntityVersion rows. Lookups go by key, by owning entity, or by
 * compound entity version. They also go by entity type and version name in exact and partial
 * forms, by KB, and by entity with a timestamp.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads EntityVersion rows of a storage layer.
	/// </summary>
	public interface IEntityVersionProvider
	{
		EntityVersionData Get(EntityVersionKey entityVersionKey);
		IEnumerable<EntityVersionData> GetByUdmEntity(UdmEntityKey udmEntity);
		IEnumerable<EntityVersionData> GetByCompoundEntityVersion(EntityVersionKey compoundEntityVersion);
		IEnumerable<EntityVersionData> GetByEntityType_EntityVersionName(EntityTypeKey entityType, string entityVersionName);
		IEnumerable<EntityVersionData> GetByPartialEntityType_EntityVersionName(EntityTypeKey entityType, string entityVersionName);
		IEnumerable<EntityVersionData> GetByKB(string kB);
		/// <summary>
		/// Its name promises descending version order; EntityVersionLoader passes this sequence on
		/// without re-sorting it.
		/// </summary>
		IEnumerable<EntityVersionData> GetByUdmEntityVersionOrderByVersionDesc(UdmEntityKey udmEntity);
		IEnumerable<EntityVersionData> GetByUdmEntity_VersionTimestamp(UdmEntityKey udmEntity, System.DateTime versionTimestamp);
	}
}
