/*
 * Read-side contract for IEntityVersion. It offers lookup by key and list queries by owning
 * entity, by compound version, by entity type and version name, by kB, and by entity with a
 * timestamp. Every list query except GetByUdmEntity has a HasRows partner with identical
 * arguments. Two queries repeat a sibling's filters but differ in name matching or in ordering.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Loaders
{
    public interface IEntityVersionLoader
    {
        //Get functions by key
	    IEntityVersion Get(EntityVersionKey entityVersionKey);

        //Get Functions by index
	    IEnumerable<IEntityVersion> GetByUdmEntity(UdmEntityKey udmEntity);
	    IEnumerable<IEntityVersion> GetByCompoundEntityVersion(EntityVersionKey compoundEntityVersion);
	    bool HasRowsCompoundEntityVersion(EntityVersionKey compoundEntityVersion);
	    IEnumerable<IEntityVersion> GetByEntityType_EntityVersionName(EntityTypeKey entityType, System.String entityVersionName);
	    /// <summary>
	    /// Takes the same arguments as GetByEntityType_EntityVersionName, and the Partial name
	    /// marks a different way of matching entityVersionName. The two queries keep separate
	    /// HasRows partners.
	    /// </summary>
	    IEnumerable<IEntityVersion> GetByPartialEntityType_EntityVersionName(EntityTypeKey entityType, System.String entityVersionName);
	    bool HasRowsEntityType_EntityVersionName(EntityTypeKey entityType, System.String entityVersionName);
	    bool HasRowsPartialEntityType_EntityVersionName(EntityTypeKey entityType, System.String entityVersionName);
	    IEnumerable<IEntityVersion> GetByKB(System.String kB);
	    bool HasRowsKB(System.String kB);
	    /// <summary>
	    /// Uses the same single filter as GetByUdmEntity, with results ordered by version
	    /// descending as the name states. Unlike GetByUdmEntity, it has a HasRows partner.
	    /// </summary>
	    IEnumerable<IEntityVersion> GetByUdmEntityVersionOrderByVersionDesc(UdmEntityKey udmEntity);
	    bool HasRowsUdmEntityVersionOrderByVersionDesc(UdmEntityKey udmEntity);
	    IEnumerable<IEntityVersion> GetByUdmEntity_VersionTimestamp(UdmEntityKey udmEntity, System.DateTime versionTimestamp);
	    bool HasRowsUdmEntity_VersionTimestamp(UdmEntityKey udmEntity, System.DateTime versionTimestamp);}
}
