/*
 * Read-side contract for IModelEntityHistory. It offers lookup by key and list queries by model,
 * by model with a timestamp, by model, entity and timestamp, and by entity with a version id.
 * Other queries combine a kB with a model id, output type and check-out date, or with an operation
 * source and a timestamp. Each list query except GetByUdmModelUdmEntity has a HasRows partner with
 * identical arguments, which reports whether the query would return anything.
 */
using System;
using System.Collections.Generic;
using Jalnora.Udm.Architecture.Common.Objects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Common.Loaders
{
    public interface IModelEntityHistoryLoader
    {
        //Get functions by key
	    IModelEntityHistory Get(ModelEntityHistoryKey modelEntityHistoryKey);

        //Get Functions by index
	    IEnumerable<IModelEntityHistory> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity);
	    IEnumerable<IModelEntityHistory> GetByUdmModel(UdmModelKey udmModel);
	    bool HasRowsUdmModel(UdmModelKey udmModel);
	    IEnumerable<IModelEntityHistory> GetByUdmModel_HistoryTimestamp(UdmModelKey udmModel, System.DateTime historyTimestamp);
	    bool HasRowsUdmModel_HistoryTimestamp(UdmModelKey udmModel, System.DateTime historyTimestamp);
	    /// <summary>
	    /// These two name the model by a raw Int32 modelId next to the kB string rather than by a
	    /// UdmModelKey, so callers supply the pieces separately. The second variant adds a
	    /// UdmEntityKey to narrow the result to one entity.
	    /// </summary>
	    IEnumerable<IModelEntityHistory> GetByKB_ModelId_OutputTypeId_CheckOutDate(System.String kB, System.Int32 modelId, System.Int32 outputTypeId, System.DateTime checkOutDate);
	    bool HasRowsKB_ModelId_OutputTypeId_CheckOutDate(System.String kB, System.Int32 modelId, System.Int32 outputTypeId, System.DateTime checkOutDate);
	    IEnumerable<IModelEntityHistory> GetByKB_ModelId_OutputTypeId_CheckOutDate_UdmEntity(System.String kB, System.Int32 modelId, System.Int32 outputTypeId, System.DateTime checkOutDate, UdmEntityKey udmEntity);
	    bool HasRowsKB_ModelId_OutputTypeId_CheckOutDate_UdmEntity(System.String kB, System.Int32 modelId, System.Int32 outputTypeId, System.DateTime checkOutDate, UdmEntityKey udmEntity);
	    /// <summary>
	    /// historyOperationSource is a plain string that is matched together with kB and
	    /// historyTimestamp.
	    /// </summary>
	    IEnumerable<IModelEntityHistory> GetByKB_HistoryOperationSource_HistoryTimestamp(System.String kB, System.String historyOperationSource, System.DateTime historyTimestamp);
	    bool HasRowsKB_HistoryOperationSource_HistoryTimestamp(System.String kB, System.String historyOperationSource, System.DateTime historyTimestamp);
	    IEnumerable<IModelEntityHistory> GetByKB(System.String kB);
	    bool HasRowsKB(System.String kB);
	    /// <summary>
	    /// entityVersionId is a bare Int32 here, not an EntityVersionKey, and is paired with the
	    /// entity key.
	    /// </summary>
	    IEnumerable<IModelEntityHistory> GetByUdmEntity_EntityVersionId(UdmEntityKey udmEntity, System.Int32 entityVersionId);
	    bool HasRowsUdmEntity_EntityVersionId(UdmEntityKey udmEntity, System.Int32 entityVersionId);
	    IEnumerable<IModelEntityHistory> GetByUdmModel_UdmEntity_HistoryTimestamp(UdmModelKey udmModel, UdmEntityKey udmEntity, System.DateTime historyTimestamp);
	    bool HasRowsUdmModel_UdmEntity_HistoryTimestamp(UdmModelKey udmModel, UdmEntityKey udmEntity, System.DateTime historyTimestamp);}
}
