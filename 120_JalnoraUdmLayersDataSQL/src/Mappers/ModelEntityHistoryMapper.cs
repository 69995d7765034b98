/*
 * Moves history entries between the SQL store and ModelEntityHistoryData. Writes go through a
 * typed data set and its adapter, one row at a time. Reads go through a data reader whose rows
 * ReadData turns into data objects. Every query method hands its filter to Read as a lambda, so
 * all of them share one lazy loop. That loop selects the KB connection, opens the reader and
 * closes it when enumeration ends.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Layers.Mappers;
using Jalnora.Udm.Architecture.Layers.Providers;
using gxioSQL;

namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// History rows of the SQL store, as SQLMappers and SQLProviders hand them out; the command
	/// engine also writes them (SQLCommands.UpdateCopyModelHistory). An entry inserted takes the next
	/// entry number of its entity in its model.
	/// </summary>
	internal class ModelEntityHistoryMapper : System.MarshalByRefObject, IModelEntityHistoryMapper, IModelEntityHistoryProvider
	{
		/// <summary>
		/// Builds the result of Insert from the row just added, so the caller gets the values as
		/// they stand in the row, with the timestamp after EnsureRange and ToDateTime.
		/// </summary>
		private ModelEntityHistoryData GetData(string kb, ModelEntityHistoryDataSet.ModelEntityHistoryRow row)
		{
			ModelEntityHistoryData data = ModelEntityHistoryData.CreateModelEntityHistoryData();
			data.Key = ModelEntityHistoryData.CreateKey(kb, row.ModelId, row.EntityTypeId, row.EntityId, row.HistoryEntryId);
			data.Operation = (HistoryOperation)row.HistoryOperation;
			data.Timestamp = DateTimeHelper.ToDateTime(row.HistoryTimestamp);
			data.EntityVersionId = row.HistoryEntityVersionId;
			data.HistoryOperationSource = row.HistoryOperationSource;
			data.HistoryUserId = row.HistoryUserId;
			return data;
		}

		private ModelEntityHistoryData GetData(string kb, IDataReader reader)
		{
			ModelEntityHistoryData data = ModelEntityHistoryData.CreateModelEntityHistoryData();
			ReadData(kb, data, reader);
			return data;
		}

		/// <summary>
		/// Static and internal so that other mappers can read the history columns from a row of a
		/// reader they opened themselves. It reads columns by name and never advances the reader.
		/// </summary>
		internal static void ReadData(string kb, ModelEntityHistoryData data, IDataReader reader)
		{
			data.Key = ModelEntityHistoryData.CreateKey(kb, reader.GetInt32("ModelId"), reader.GetInt32("EntityTypeId"), reader.GetInt32("EntityId"), reader.GetInt32("HistoryEntryId"));
			data.Operation = (HistoryOperation)reader.GetInt32("HistoryOperation");
			data.Timestamp = DateTimeHelper.ToDateTime(reader.GetDateTime("HistoryTimestamp"));
			data.EntityVersionId = reader.GetInt32("HistoryEntityVersionId");
			data.HistoryOperationSource = reader.GetString("HistoryOperationSource");
			data.HistoryUserId = reader.GetInt32("HistoryUserId");
		}

		/// <summary>
		/// An iterator: nothing here runs until the first MoveNext, so the connection is set and
		/// the query opened only then. The helper and the reader are disposed when the loop
		/// finishes or when the enumerator is disposed.
		/// </summary>
		private IEnumerable<ModelEntityHistoryData> Read(string kb, Func<ModelEntityHistoryDataReader, IDataReader> open)
		{
			GxConnectionProvider.SetCurrentConnection(kb);
			using (ModelEntityHistoryDataReader helper = new ModelEntityHistoryDataReader())
			using (IDataReader reader = open(helper))
			{
				while (reader.Read())
					yield return GetData(kb, reader);
			}
		}

		#region IModelEntityHistoryMapper Members

		/// <summary>
		/// Inserts one by one, each with its own data set and its own read of the last entry
		/// number, so a later entry of the same entity in the list is numbered after the earlier
		/// ones.
		/// </summary>
		public void Insert(List<ModelEntityHistoryData> datas)
		{
			foreach (ModelEntityHistoryData data in datas)
				Insert(data);
		}

		public ModelEntityHistoryData Insert(ModelEntityHistoryData data)
		{
			ModelEntityHistoryDataAdapter adapter = new ModelEntityHistoryDataAdapter();
			// The number is also written onto the caller's object. If the last entry stored for
			// model 2, type 5, entity 9 is 4, the new entry becomes 5.
			using (ModelEntityHistoryDataReader helper = new ModelEntityHistoryDataReader())
				data.HistoryEntryId = helper.GetLastHistoryEntryId(data.ModelId, data.EntityTypeId, data.EntityId) + 1;
			using (ModelEntityHistoryDataSet ds = new ModelEntityHistoryDataSet())
			{
				ds.EnforceConstraints = false;
				ds.ModelEntityHistory.AddModelEntityHistoryRow(data.ModelId, data.EntityTypeId, data.EntityId, data.HistoryEntryId, (int)data.Operation,
					DateTimeHelper.EnsureRange(data.Timestamp), data.EntityVersionId, data.HistoryOperationSource, data.HistoryUserId);
				adapter.Update(ds);
				// The added row is the only row in the set, hence index 0. The KB of the result
				// comes from the data, not from the current connection.
				return GetData(data.KB, ds.ModelEntityHistory[0]);
			}
		}

		public void Update(ModelEntityHistoryData data)
		{
			ModelEntityHistoryDataAdapter adapter = new ModelEntityHistoryDataAdapter();
			using (ModelEntityHistoryDataSet ds = new ModelEntityHistoryDataSet())
			{
				ds.EnforceConstraints = false;
				// Loads the one row of the full key with notifications, index upkeep and
				// constraints suspended until EndLoadData. Row 0 is then used without checking
				// that the key matched anything.
				ds.ModelEntityHistory.BeginLoadData();
				adapter.Fill(ds, data.ModelId, data.EntityTypeId, data.EntityId, data.HistoryEntryId);
				ds.ModelEntityHistory.EndLoadData();
				// Only the operation, timestamp, version, source and user are changed. The four
				// key columns stay as loaded, so an entry cannot be moved to another entity here.
				ds.ModelEntityHistory[0].HistoryOperation = (int)data.Operation;
				ds.ModelEntityHistory[0].HistoryTimestamp = DateTimeHelper.EnsureRange(data.Timestamp);
				ds.ModelEntityHistory[0].HistoryEntityVersionId = data.EntityVersionId;
				ds.ModelEntityHistory[0].HistoryOperationSource = data.HistoryOperationSource;
				ds.ModelEntityHistory[0].HistoryUserId = data.HistoryUserId;
				adapter.Update(ds);
			}
		}

		public void Delete(ModelEntityHistoryData data)
		{
			ModelEntityHistoryDataAdapter adapter = new ModelEntityHistoryDataAdapter();
			using (ModelEntityHistoryDataSet ds = new ModelEntityHistoryDataSet())
			{
				ds.EnforceConstraints = false;
				ds.ModelEntityHistory.BeginLoadData();
				adapter.Fill(ds, data.ModelId, data.EntityTypeId, data.EntityId, data.HistoryEntryId);
				ds.ModelEntityHistory.EndLoadData();
				// Delete only marks the row; the adapter's Update sends the removal to the store.
				ds.ModelEntityHistory[0].Delete();
				adapter.Update(ds);
			}
		}

		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			// Removes every history entry of the model in one call through the reader helper,
			// whatever the entity.
			using (ModelEntityHistoryDataReader helper = new ModelEntityHistoryDataReader())
				helper.DeleteByModelId(udmModel.Id);
		}

		public bool Validate(ModelEntityHistoryData data)
		{
			return Validate(data, new OutputMessages());
		}

		/// <summary>
		/// Accepts every entry and leaves output untouched.
		/// </summary>
		public bool Validate(ModelEntityHistoryData data, OutputMessages output)
		{
			return true;
		}

		#endregion

		#region IModelEntityHistoryProvider Members

		/// <summary>
		/// Returns the first row of the full key, or null when none matches. Unlike the query
		/// methods, it runs at once rather than on enumeration.
		/// </summary>
		public ModelEntityHistoryData Get(ModelEntityHistoryKey key)
		{
			GxConnectionProvider.SetCurrentConnection(key.KB);
			using (ModelEntityHistoryDataReader helper = new ModelEntityHistoryDataReader())
			using (IDataReader reader = helper.OpenByModelIdEntityTypeIdEntityIdHistoryEntryId(key.UdmModelKey.Id, key.UdmEntityKey.TypeId, key.UdmEntityKey.Id, key.HistoryEntryId))
			{
				if (reader.Read())
					return GetData(key.UdmModelKey.KB, reader);
			}
			return null;
		}

		public IEnumerable<ModelEntityHistoryData> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			// The lambda captures udmModel and udmEntity, and Read calls it only when enumeration
			// begins, so their ids are read at that moment.
			return Read(udmModel.KB, helper => helper.OpenByModelIdEntityTypeIdEntityId(udmModel.Id, udmEntity.TypeId, udmEntity.Id));
		}

		public IEnumerable<ModelEntityHistoryData> GetByUdmModel(UdmModelKey udmModel)
		{
			return Read(udmModel.KB, helper => helper.OpenByModelId(udmModel.Id));
		}

		public IEnumerable<ModelEntityHistoryData> GetByUdmModel_HistoryTimestamp(UdmModelKey udmModel, DateTime historyTimestamp)
		{
			return Read(udmModel.KB, helper => helper.OpenByStartModelIdHistoryTimestamp(udmModel.Id, historyTimestamp));
		}

		public IEnumerable<ModelEntityHistoryData> GetByKB_ModelId_OutputTypeId_CheckOutDate(string kB, int modelId, int outputTypeId, DateTime checkOutDate)
		{
			return Read(kB, helper => helper.OpenByModelIdOutputTypeIdCheckOutDate(modelId, outputTypeId, checkOutDate));
		}

		public IEnumerable<ModelEntityHistoryData> GetByKB_ModelId_OutputTypeId_CheckOutDate_UdmEntity(string kB, int modelId, int outputTypeId, DateTime checkOutDate, UdmEntityKey udmEntity)
		{
			return Read(kB, helper => helper.OpenByModelIdOutputTypeIdCheckOutDateEntityTypeIdEntityId(modelId, outputTypeId, checkOutDate, udmEntity.TypeId, udmEntity.Id));
		}

		public IEnumerable<ModelEntityHistoryData> GetByKB_HistoryOperationSource_HistoryTimestamp(string kB, string historyOperationSource, DateTime historyTimestamp)
		{
			// Filters by source and timestamp over the whole KB, with no model or entity.
			return Read(kB, helper => helper.OpenByOtherHistoryOperationSourceStartHistoryTimestamp(historyOperationSource, historyTimestamp));
		}

		/// <summary>
		/// Every history entry of the KB, read lazily in one pass.
		/// </summary>
		public IEnumerable<ModelEntityHistoryData> GetByKB(string kB)
		{
			return Read(kB, helper => helper.Open());
		}

		public IEnumerable<ModelEntityHistoryData> GetByUdmEntity_EntityVersionId(UdmEntityKey udmEntity, int entityVersionId)
		{
			return Read(udmEntity.KB, helper => helper.OpenByEntityTypeIdEntityIdHistoryEntityVersionId(udmEntity.TypeId, udmEntity.Id, entityVersionId));
		}

		public IEnumerable<ModelEntityHistoryData> GetByUdmModel_UdmEntity_HistoryTimestamp(UdmModelKey udmModel, UdmEntityKey udmEntity, DateTime historyTimestamp)
		{
			return Read(udmModel.KB, helper => helper.OpenByStartModelIdEntityTypeIdEntityIdHistoryTimestamp(udmModel.Id, udmEntity.TypeId, udmEntity.Id, historyTimestamp));
		}

		#endregion
	}
}
