/*
 * Read-side contract for IModelEntityToTable records, which pair a model's entity with a table id
 * and a string table key. Lookups go by key, by model and entity, by model with tableId and
 * tablePK, or by kB. Only the last two have HasRows partners.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Loaders
{
    public interface IModelEntityToTableLoader
    {
        //Get functions by key
	    IModelEntityToTable Get(ModelEntityToTableKey modelEntityToTableKey);

        //Get Functions by index
	    IEnumerable<IModelEntityToTable> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity);
	    /// <summary>
	    /// Runs in the reverse direction of GetByUdmModelUdmEntity: it starts from a table row,
	    /// given as tableId and tablePK, and returns the records for it within one model.
	    /// </summary>
	    IEnumerable<IModelEntityToTable> GetByUdmModel_TableId_TablePK(UdmModelKey udmModel, System.Int32 tableId, System.String tablePK);
	    bool HasRowsUdmModel_TableId_TablePK(UdmModelKey udmModel, System.Int32 tableId, System.String tablePK);
	    IEnumerable<IModelEntityToTable> GetByKB(System.String kB);
	    bool HasRowsKB(System.String kB);}
}
