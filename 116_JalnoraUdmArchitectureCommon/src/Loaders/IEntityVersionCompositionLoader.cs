/*
 * Read-side contract for IEntityVersionComposition records, which have a compound side and a
 * component side. Queries select by either side at version level or entity level, or by kB. Each
 * has a HasRows partner except GetByComponentEntityVersion.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Loaders
{
    public interface IEntityVersionCompositionLoader
    {
        //Get functions by key
	    IEntityVersionComposition Get(EntityVersionCompositionKey entityVersionCompositionKey);

        //Get Functions by index
	    IEnumerable<IEntityVersionComposition> GetByComponentEntityVersion(EntityVersionKey componentEntityVersion);
	    IEnumerable<IEntityVersionComposition> GetByCompoundEntityVersion(EntityVersionKey compoundEntityVersion);
	    bool HasRowsCompoundEntityVersion(EntityVersionKey compoundEntityVersion);
	    /// <summary>
	    /// These take UdmEntityKey rather than EntityVersionKey, so they filter by entity instead
	    /// of by one specific version.
	    /// </summary>
	    IEnumerable<IEntityVersionComposition> GetByComponentEntity(UdmEntityKey componentEntity);
	    bool HasRowsComponentEntity(UdmEntityKey componentEntity);
	    IEnumerable<IEntityVersionComposition> GetByCompoundEntity(UdmEntityKey compoundEntity);
	    bool HasRowsCompoundEntity(UdmEntityKey compoundEntity);
	    IEnumerable<IEntityVersionComposition> GetByKB(System.String kB);
	    bool HasRowsKB(System.String kB);}
}
