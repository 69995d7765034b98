/*
 * Read-side contract for IEntityType. It offers lookup by EntityTypeKey, all types in a kB, or the
 * types in a kB that match a name or a modelable flag. The name and flag queries have HasRows
 * partners, but GetByKB does not.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Loaders
{
    public interface IEntityTypeLoader
    {
        //Get functions by key
	    IEntityType Get(EntityTypeKey entityTypeKey);

        //Get Functions by index
	    IEnumerable<IEntityType> GetByKB(System.String kB);
	    IEnumerable<IEntityType> GetByKB_EntityTypeName(System.String kB, System.String entityTypeName);
	    bool HasRowsKB_EntityTypeName(System.String kB, System.String entityTypeName);
	    /// <summary>
	    /// entityTypeIsModelable is an Int32, not a bool, so callers pass the flag as a number.
	    /// </summary>
	    IEnumerable<IEntityType> GetByKB_EntityTypeIsModelable(System.String kB, System.Int32 entityTypeIsModelable);
	    bool HasRowsKB_EntityTypeIsModelable(System.String kB, System.Int32 entityTypeIsModelable);}
}
