/*
 * Declares the read side for ModelEntityHistory rows. Lookups key on a UdmModel, a UdmEntity or a
 * KB. These are combined with a history timestamp, an entity version id, or a set of model id,
 * output type id and check-out date, which can be narrowed to one entity. One lookup pairs a KB
 * with an operation source string and a timestamp.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;

namespace Jalnora.Udm.Architecture.Layers.Providers
{
	/// <summary>
	/// Reads ModelEntityHistory rows of a storage layer.
	/// </summary>
	public interface IModelEntityHistoryProvider
	{
		ModelEntityHistoryData Get(ModelEntityHistoryKey modelEntityHistoryKey);
		IEnumerable<ModelEntityHistoryData> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity);
		IEnumerable<ModelEntityHistoryData> GetByUdmModel(UdmModelKey udmModel);
		IEnumerable<ModelEntityHistoryData> GetByUdmModel_HistoryTimestamp(UdmModelKey udmModel, System.DateTime historyTimestamp);
		/// <summary>
		/// Takes the model as a plain int id next to the KB string, not as a UdmModelKey, unlike
		/// most lookups here.
		/// </summary>
		IEnumerable<ModelEntityHistoryData> GetByKB_ModelId_OutputTypeId_CheckOutDate(string kB, int modelId, int outputTypeId, System.DateTime checkOutDate);
		IEnumerable<ModelEntityHistoryData> GetByKB_ModelId_OutputTypeId_CheckOutDate_UdmEntity(string kB, int modelId, int outputTypeId, System.DateTime checkOutDate, UdmEntityKey udmEntity);
		IEnumerable<ModelEntityHistoryData> GetByKB_HistoryOperationSource_HistoryTimestamp(string kB, string historyOperationSource, System.DateTime historyTimestamp);
		IEnumerable<ModelEntityHistoryData> GetByKB(string kB);
		IEnumerable<ModelEntityHistoryData> GetByUdmEntity_EntityVersionId(UdmEntityKey udmEntity, int entityVersionId);
		IEnumerable<ModelEntityHistoryData> GetByUdmModel_UdmEntity_HistoryTimestamp(UdmModelKey udmModel, UdmEntityKey udmEntity, System.DateTime historyTimestamp);
	}
}
