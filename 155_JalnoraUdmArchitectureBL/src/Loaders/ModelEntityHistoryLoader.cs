/*
 * Reads model entity history rows through BLProviders.ModelEntityHistoryProvider and hands each
 * back as an IModelEntityHistory built by BLFactories and marked unchanged. Most queries have a
 * GetBy form, which returns a deferred sequence of wrapped objects. The matching HasRows form runs
 * the identical provider query and reports only whether it yielded a row. The filters combine the
 * model, entity, kB string, output type, check-out date and history timestamp in fixed sets. No
 * method here filters or sorts beyond what the provider returns.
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
	/// Reads ModelEntityHistory objects through the storage layer's ModelEntityHistory provider; each comes back unchanged.
	/// </summary>
	public class ModelEntityHistoryLoader : IModelEntityHistoryLoader
	{
		/// <summary>
		/// Null data returns null, so Get for a missing key yields null rather than throwing; a
		/// non-null row is built by the factory and set to unchanged before the caller sees it.
		/// </summary>
		static IModelEntityHistory Create(ModelEntityHistoryData data)
		{
			if (data == null)
				return null;
			IModelEntityHistory result = BLFactories.ModelEntityHistoryFactory.CreateModelEntityHistory(data);
			result.SetModeUnchanged();
			return result;
		}

		public IModelEntityHistory Get(ModelEntityHistoryKey modelEntityHistoryKey)
		{
			// This is a single-row lookup, so Create runs at once here, unlike the list methods,
			// where it waits for enumeration.
			return Create(BLProviders.ModelEntityHistoryProvider.Get(modelEntityHistoryKey));
		}

		public IEnumerable<IModelEntityHistory> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			// GetByUdmModelUdmEntity has no HasRows partner; to test for rows, call Any on this
			// result, which builds at most one object through Create.
			return BLProviders.ModelEntityHistoryProvider.GetByUdmModelUdmEntity(udmModel, udmEntity).Select(Create);
		}

		public IEnumerable<IModelEntityHistory> GetByUdmModel(UdmModelKey udmModel)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByUdmModel(udmModel).Select(Create);
		}

		public bool HasRowsUdmModel(UdmModelKey udmModel)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByUdmModel(udmModel).Any();
		}

		public IEnumerable<IModelEntityHistory> GetByUdmModel_HistoryTimestamp(UdmModelKey udmModel, System.DateTime historyTimestamp)
		{
			// historyTimestamp is forwarded as given, including its Kind; the provider decides
			// whether it matches exactly or as a bound.
			return BLProviders.ModelEntityHistoryProvider.GetByUdmModel_HistoryTimestamp(udmModel, historyTimestamp).Select(Create);
		}

		public bool HasRowsUdmModel_HistoryTimestamp(UdmModelKey udmModel, System.DateTime historyTimestamp)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByUdmModel_HistoryTimestamp(udmModel, historyTimestamp).Any();
		}

		public IEnumerable<IModelEntityHistory> GetByKB_ModelId_OutputTypeId_CheckOutDate(string kB, int modelId, int outputTypeId, System.DateTime checkOutDate)
		{
			// modelId and outputTypeId are plain ints next to the kB string rather than keys, so a
			// caller needs no UdmModelKey for this query.
			return BLProviders.ModelEntityHistoryProvider.GetByKB_ModelId_OutputTypeId_CheckOutDate(kB, modelId, outputTypeId, checkOutDate).Select(Create);
		}

		public bool HasRowsKB_ModelId_OutputTypeId_CheckOutDate(string kB, int modelId, int outputTypeId, System.DateTime checkOutDate)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByKB_ModelId_OutputTypeId_CheckOutDate(kB, modelId, outputTypeId, checkOutDate).Any();
		}

		public IEnumerable<IModelEntityHistory> GetByKB_ModelId_OutputTypeId_CheckOutDate_UdmEntity(string kB, int modelId, int outputTypeId, System.DateTime checkOutDate, UdmEntityKey udmEntity)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByKB_ModelId_OutputTypeId_CheckOutDate_UdmEntity(kB, modelId, outputTypeId, checkOutDate, udmEntity).Select(Create);
		}

		public bool HasRowsKB_ModelId_OutputTypeId_CheckOutDate_UdmEntity(string kB, int modelId, int outputTypeId, System.DateTime checkOutDate, UdmEntityKey udmEntity)
		{
			// Like every HasRows method here, this builds no IModelEntityHistory objects; it
			// enumerates only until the first row.
			return BLProviders.ModelEntityHistoryProvider.GetByKB_ModelId_OutputTypeId_CheckOutDate_UdmEntity(kB, modelId, outputTypeId, checkOutDate, udmEntity).Any();
		}

		public IEnumerable<IModelEntityHistory> GetByKB_HistoryOperationSource_HistoryTimestamp(string kB, string historyOperationSource, System.DateTime historyTimestamp)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByKB_HistoryOperationSource_HistoryTimestamp(kB, historyOperationSource, historyTimestamp).Select(Create);
		}

		public bool HasRowsKB_HistoryOperationSource_HistoryTimestamp(string kB, string historyOperationSource, System.DateTime historyTimestamp)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByKB_HistoryOperationSource_HistoryTimestamp(kB, historyOperationSource, historyTimestamp).Any();
		}

		public IEnumerable<IModelEntityHistory> GetByKB(string kB)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByKB(kB).Select(Create);
		}

		public bool HasRowsKB(string kB)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByKB(kB).Any();
		}

		public IEnumerable<IModelEntityHistory> GetByUdmEntity_EntityVersionId(UdmEntityKey udmEntity, int entityVersionId)
		{
			// Filters by entity key plus a numeric version id and, unlike the methods above, takes
			// no model key.
			return BLProviders.ModelEntityHistoryProvider.GetByUdmEntity_EntityVersionId(udmEntity, entityVersionId).Select(Create);
		}

		public bool HasRowsUdmEntity_EntityVersionId(UdmEntityKey udmEntity, int entityVersionId)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByUdmEntity_EntityVersionId(udmEntity, entityVersionId).Any();
		}

		public IEnumerable<IModelEntityHistory> GetByUdmModel_UdmEntity_HistoryTimestamp(UdmModelKey udmModel, UdmEntityKey udmEntity, System.DateTime historyTimestamp)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByUdmModel_UdmEntity_HistoryTimestamp(udmModel, udmEntity, historyTimestamp).Select(Create);
		}

		public bool HasRowsUdmModel_UdmEntity_HistoryTimestamp(UdmModelKey udmModel, UdmEntityKey udmEntity, System.DateTime historyTimestamp)
		{
			return BLProviders.ModelEntityHistoryProvider.GetByUdmModel_UdmEntity_HistoryTimestamp(udmModel, udmEntity, historyTimestamp).Any();
		}
	}
}
