/*
 * Read-side contract for IEntityProperty. It offers a single lookup by EntityPropertyKey and list
 * queries that narrow a model's properties by property id and short value, or that select
 * everything under a kB. Each list query except GetByUdmModelUdmEntity has a HasRows partner
 * taking the same arguments, which reports whether that query would find anything.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Loaders
{
    public interface IEntityPropertyLoader
    {
        //Get functions by key
	    IEntityProperty Get(EntityPropertyKey entityPropertyKey);

        //Get Functions by index
	    IEnumerable<IEntityProperty> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity);
	    IEnumerable<IEntityProperty> GetByUdmModel(UdmModelKey udmModel);
	    bool HasRowsUdmModel(UdmModelKey udmModel);
	    IEnumerable<IEntityProperty> GetByUdmModel_ModelEntityPropertyId(UdmModelKey udmModel, System.Int32 modelEntityPropertyId);
	    bool HasRowsUdmModel_ModelEntityPropertyId(UdmModelKey udmModel, System.Int32 modelEntityPropertyId);
	    /// <summary>
	    /// Narrows GetByUdmModel_ModelEntityPropertyId further by the short value. Each index
	    /// method's name lists its filter arguments in order.
	    /// </summary>
	    IEnumerable<IEntityProperty> GetByUdmModel_ModelEntityPropertyId_ModelEntityPropertyValueShort(UdmModelKey udmModel, System.Int32 modelEntityPropertyId, System.String modelEntityPropertyValueShort);
	    bool HasRowsUdmModel_ModelEntityPropertyId_ModelEntityPropertyValueShort(UdmModelKey udmModel, System.Int32 modelEntityPropertyId, System.String modelEntityPropertyValueShort);
	    IEnumerable<IEntityProperty> GetByKB(System.String kB);
	    bool HasRowsKB(System.String kB);}
}
