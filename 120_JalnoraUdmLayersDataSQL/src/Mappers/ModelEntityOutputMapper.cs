/*
 * Reads and writes rows of the ModelEntityOutput table, each tying a model, entity type, entity,
 * entity version, output type and output type version to a timestamp and a binary output. The bulk
 * methods build SQL text and run it on commands from Factories.GetFactory(connection). The
 * single-row methods use typed dataset adapters and data readers that Factories picks by knowledge
 * base. Every read goes through GetData, which turns a reader row or a dataset row into a
 * ModelEntityOutputData whose key also carries the knowledge base name. The enumerating getters
 * are iterators, so each opens its reader when enumeration starts and closes it when enumeration
 * ends or the enumerator is disposed.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Jalnora.Udm.Architecture.Common.Keys;
using gxioSQL;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Common.Diagnostics;
using Jalnora.Common;
using System.Globalization;

namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// Serves both as the mapper for set-based SQL work and as the provider for row-level work.
	/// Deriving from MarshalByRefObject lets code in another application domain call it through a
	/// proxy.
	/// </summary>
	internal class ModelEntityOutputMapper : MarshalByRefObject, 
			Jalnora.Udm.Architecture.Layers.Mappers.IModelEntityOutputMapper, 
			Jalnora.Udm.Architecture.Layers.Providers.IModelEntityOutputProvider
	{
		#region IModelEntityOutputMapper Members
		/// <summary>
		/// Copies every output row of outputTypeId in the model to a new row under newOutputTypeId,
		/// keeping the entity, output type version, timestamp and data. When toVersionIndependent
		/// is true, each copy's OutputEntityVersionId is the literal 1 rather than the source
		/// version, so a row stored for version 5 is copied as version 1.
		/// </summary>
		public void BulkInsertBasedOn(string connection, int modelId, int outputTypeId, int newOutputTypeId, bool toVersionIndependent)
		{
			string sEntityVersionId = "meo.[OutputEntityVersionId]";
			if (toVersionIndependent)
				sEntityVersionId = "1";

			// newOutputTypeId is written into the SQL text as an integer, while outputTypeId and
			// modelId are bound as parameters. The join on ModelEntityVersion keeps only outputs
			// whose entity version has a row there.
			string sqlselect = "insert into [ModelEntityOutput] ([ModelId],[EntityTypeId],[EntityId],[OutputEntityVersionId],[OutputTypeId],[OutputTypeVersion],[OutputTimestamp],[OutputData])\r\n" +
				"select meo.[ModelId],meo.[EntityTypeId],meo.[EntityId]," + sEntityVersionId + "," + newOutputTypeId.ToString() + ",meo.[OutputTypeVersion],meo.[OutputTimestamp],meo.[OutputData]\r\n" +
				"from ModelEntityVersion mev, ModelEntityOutput meo\r\n" +
				"where mev.ModelId = meo.ModelId\r\n" +
				"and mev.EntityTypeId = meo.EntityTypeId\r\n" +
				"and mev.EntityId = meo.EntityId\r\n" +
				"and mev.EntityVersionId = meo.OutputEntityVersionId\r\n" +
				"and meo.OutputTypeId = @OutputTypeId\r\n" +
				"and meo.ModelId = @ModelId";

			using (IDbCommand cmd = Factories.GetFactory(connection).GetCommandFromSelect(sqlselect))
			{
				SQLCommands.AddParameter(cmd, "OutputTypeId", DbType.Int32, outputTypeId);
				SQLCommands.AddModelIdParameter(cmd, modelId);
				cmd.ExecuteNonQuery();
			};
		}

/// <summary>
/// Writes the same output blob for every entity of the listed types in the model. It first deletes
/// matching rows of this output type and version, then inserts new ones, so a repeated call
/// replaces the rows instead of adding more.
/// </summary>
public void BulkInsertModelEntityOutput(string connection, int modelId, IEnumerable<int> entityTypeIds, int outputTypeId, int outputTypeVersion, DateTime outputTimestamp, byte[] outputData, bool versionDependent)
{
	string strEntityTypes = GetStrEntityTypes(entityTypeIds);

	// {0} picks the version column of the subquery, and {1} is the comma list of type ids. For
	// example, ids {3,7} with versionDependent false give "1 as EntityVersionId" and "in (3,7)",
	// so the delete removes only rows stored at version 1.
	string deleteStat = string.Format(/* Culture= */CultureInfo.InvariantCulture,
		@"
delete from ModelEntityOutput from ModelEntityOutput as meo inner join
(select ModelId, EntityTypeId, EntityId, {0} from ModelEntityVersion where ModelId = @ModelId and EntityTypeId in ({1})) mev
on meo.ModelId = mev.ModelId and meo.EntityTypeId = mev.EntityTypeId and meo.EntityId = mev.EntityId and meo.OutputEntityVersionId = mev.EntityVersionId
where meo.ModelId = @ModelId and meo.EntityTypeId in ({1}) and meo.OutputTypeId = @OutputTypeId and meo.OutputTypeVersion = @OutputTypeVersion;
"
		, versionDependent ? "EntityVersionId" : "1 as EntityVersionId", strEntityTypes);


	// Inserts one row for each ModelEntityVersion row of the listed types. When versionDependent
	// is false, the version column is the literal 1, matching the rows the delete step targets.
	string insertStat = string.Format(/* Culture= */CultureInfo.InvariantCulture,
		@"
insert into ModelEntityOutput (ModelId, EntityTypeId, EntityId, OutputEntityVersionId, OutputTypeId, OutputTypeVersion, OutputTimestamp, OutputData)
select @ModelId, mev.EntityTypeId, mev.EntityId, {0}, @OutputTypeId, @OutputTypeVersion, @OutputTimestamp, @OutputData from
ModelEntityVersion mev where ModelId = @ModelId and EntityTypeId in ({1})
"
		, versionDependent ? "mev.EntityVersionId" : "1", strEntityTypes);

	// The delete must run before the insert. It binds only the model, output type and output type
	// version, because the timestamp and data are needed only by the insert.
	using (IDbCommand cmd = Factories.GetFactory(connection).GetCommandFromSelect(deleteStat))
	{
		SQLCommands.AddModelIdParameter(cmd, modelId);
		SQLCommands.AddParameter(cmd, "OutputTypeId", DbType.Int32, outputTypeId);
		SQLCommands.AddParameter(cmd, "OutputTypeVersion", DbType.Int32, outputTypeVersion);
		cmd.ExecuteNonQuery();
	}

	using (IDbCommand cmd = Factories.GetFactory(connection).GetCommandFromSelect(insertStat))
	{
		SQLCommands.AddModelIdParameter(cmd, modelId);
		SQLCommands.AddParameter(cmd, "OutputTypeId", DbType.Int32, outputTypeId);
		SQLCommands.AddParameter(cmd, "OutputTypeVersion", DbType.Int32, outputTypeVersion);
		SQLCommands.AddParameter(cmd, "OutputTimestamp", DbType.DateTime, outputTimestamp);
		SQLCommands.AddParameter(cmd, "OutputData", DbType.Binary, outputData);
		cmd.ExecuteNonQuery();
	}
}

/// <summary>
/// Joins the ids with commas and no spaces: {3,7} gives "3,7" and {3} gives "3". The separator
/// stays empty until after the first id is appended. An empty sequence returns an empty string,
/// which leaves the IN list empty.
/// </summary>
private static string GetStrEntityTypes(IEnumerable<int> entityTypeIds)
{
	StringBuilder strEntityTypes = new StringBuilder();
	string sep = "";
	foreach (int entityTypeId in entityTypeIds)
	{
		strEntityTypes.Append(sep).Append(entityTypeId);
		sep = ",";
	}
	return strEntityTypes.ToString();
}
		
/// <summary>
/// Returns the row with the newest OutputTimestamp for this entity and output type, across all
/// entity versions and output type versions. Returns null when no row matches.
/// </summary>
public ModelEntityOutputData GetLastEntityOutput(string connection, int modelId, int outputTypeId, UdmEntityKey key)
{
	string sqlSelect = "select top 1 * from ModelEntityOutput" +
				" where ModelId = @ModelId and EntitytypeId = @EntityTypeId and EntityId = @EntityId and OutputTypeId = @OutputTypeId" +
				" order by OutputTimestamp DESC";

	using (IDbCommand cmd = Factories.GetFactory(connection).GetCommandFromSelect(sqlSelect))
	{
		SQLCommands.AddParameter(cmd, "EntityTypeId", DbType.Int32, key.TypeId);
		SQLCommands.AddParameter(cmd, "EntityId", DbType.Int32, key.Id);
		SQLCommands.AddParameter(cmd, "OutputTypeId", DbType.Int32, outputTypeId);
		SQLCommands.AddModelIdParameter(cmd, modelId);
		using (IDataReader reader = cmd.ExecuteReader())
		{
			if (reader.Read())
				return GetData(key.KB, reader);
		}
	}
	return null;
}

/// <summary>
/// Uses the same filter as GetLastEntityOutput but orders by OutputEntityVersionId, so it returns a
/// row for the highest entity version. Among rows sharing that version, the query gives no order.
/// </summary>
public ModelEntityOutputData GetLastEntityOutputByEntityVersionId(string connection, int modelId, int outputTypeId, UdmEntityKey key)
{
	string sqlSelect = "select top 1 * from ModelEntityOutput" +
				" where ModelId = @ModelId and EntitytypeId = @EntityTypeId and EntityId = @EntityId and OutputTypeId = @OutputTypeId" +
				" order by OutputEntityVersionId DESC";

	using (IDbCommand cmd = Factories.GetFactory(connection).GetCommandFromSelect(sqlSelect))
	{
		SQLCommands.AddParameter(cmd, "EntityTypeId", DbType.Int32, key.TypeId);
		SQLCommands.AddParameter(cmd, "EntityId", DbType.Int32, key.Id);
		SQLCommands.AddParameter(cmd, "OutputTypeId", DbType.Int32, outputTypeId);
		SQLCommands.AddModelIdParameter(cmd, modelId);
		using (IDataReader reader = cmd.ExecuteReader())
		{
			if (reader.Read())
				return GetData(key.KB, reader);
		}
	}
	return null;
}

/// <summary>
/// Runs the same query as GetLastEntityOutputByEntityVersionId but hands back only the version id.
/// It returns true with that id, or false with entityVersionId left at -1 when no row matches.
/// </summary>
public bool GetMaxEntityVersionId(string connection, int modelId, int outputTypeId, UdmEntityKey key, out int entityVersionId)
{
	string sqlSelect = "select top 1 * from ModelEntityOutput" +
				" where ModelId = @ModelId and EntitytypeId = @EntityTypeId and EntityId = @EntityId and OutputTypeId = @OutputTypeId" +
				" order by OutputEntityVersionId DESC";

	entityVersionId = -1;
	using (IDbCommand cmd = Factories.GetFactory(connection).GetCommandFromSelect(sqlSelect))
	{
		SQLCommands.AddParameter(cmd, "EntityTypeId", DbType.Int32, key.TypeId);
		SQLCommands.AddParameter(cmd, "EntityId", DbType.Int32, key.Id);
		SQLCommands.AddParameter(cmd, "OutputTypeId", DbType.Int32, outputTypeId);
		SQLCommands.AddModelIdParameter(cmd, modelId);
		using (IDataReader reader = cmd.ExecuteReader())
		{
			if (reader.Read())
			{
				entityVersionId = GetData(key.KB, reader).OutputEntityVersionId;
				return true;
			}
		}
	}
	return false;
}
		#endregion

		#region data aux functions
		/// <summary>
		/// Builds the result from a typed dataset row. Insert uses this overload to return the row
		/// as it stands after the adapter update.
		/// </summary>
		private ModelEntityOutputData GetData(string kb, ModelEntityOutputDataSet.ModelEntityOutputRow row)
		{
			ModelEntityOutputData data = ModelEntityOutputData.CreateModelEntityOutputData();
			data.Key = ModelEntityOutputData.CreateKey(kb, row.ModelId, row.EntityTypeId, row.EntityId, row.OutputEntityVersionId, row.OutputTypeId, row.OutputTypeVersion);
			data.OutputTimestamp = DateTimeHelper.ToDateTime(row.OutputTimestamp);
			data.Data = BinaryStream.FromBytes(row.OutputData);
			return data;
		}
		private ModelEntityOutputData GetData(string kb, IDataReader reader)
		{
			ModelEntityOutputData data = ModelEntityOutputData.CreateModelEntityOutputData();
			ReadData(kb, data, reader);
			return data;
		}
		/// <summary>
		/// Fills an existing object from the current reader row, reading each column by name.
		/// Because of that, the "select *" queries here work whatever the table's column order. The
		/// caller must already have called Read and got true.
		/// </summary>
		internal static void ReadData(string kb, ModelEntityOutputData data, IDataReader reader)
		{
			data.Key = ModelEntityOutputData.CreateKey(kb, reader.GetInt32("ModelId"), reader.GetInt32("EntityTypeId"), reader.GetInt32("EntityId"), reader.GetInt32("OutputEntityVersionId"), reader.GetInt32("OutputTypeId"), reader.GetInt32("OutputTypeVersion"));
			data.OutputTimestamp = DateTimeHelper.ToDateTime(reader.GetDateTime("OutputTimestamp"));
			data.Data = reader.GetBlob("OutputData");
		}
		#endregion

		#region IModelEntityOutputProvider Members
		/// <summary>
		/// Adds every item as a row of one dataset table and sends them all in a single
		/// ExecuteInsert. The connection comes from the first item's knowledge base, so every row
		/// is written there.
		/// </summary>
		public void Insert(List<ModelEntityOutputData> datas)
		{
			SqlGxDataAdapter da = new SqlGxDataAdapter();
			da.TableName = "ModelEntityOutput";
			using (ModelEntityOutputDataSet dataSet = new ModelEntityOutputDataSet())
			{
				// Turning off constraint checks lets rows be added to the typed table without the
				// dataset validating them first.
				dataSet.EnforceConstraints = false;
				foreach (ModelEntityOutputData data in datas)
				{
					dataSet.ModelEntityOutput.AddModelEntityOutputRow(
						data.ModelId,
						data.EntityTypeId,
						data.EntityId,
						data.OutputEntityVersionId,
						data.OutputTypeId,
						data.OutputTypeVersion,
						DateTimeHelper.EnsureRange(data.OutputTimestamp),
						data.Data.GetBytes()
						);
				}
				da.DataTable = dataSet.ModelEntityOutput;
				// The guard is needed because datas[0] supplies the connection. With an empty
				// list, nothing is sent to the database.
				if (datas.Count > 0)
				{
					try
					{
						da.Connection = datas[0].Key.KB;
						da.ExecuteInsert(KnowledgeBaseData.GetConnection(datas[0].Key.KB));
					}
					catch
					{
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Writes one row through the knowledge base's adapter. It returns a new object built from
		/// the dataset row after Update, not the object passed in.
		/// </summary>
		public ModelEntityOutputData Insert(ModelEntityOutputData data)
		{
			IModelEntityOutputDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityOutputDataAdapter();
			using (ModelEntityOutputDataSet dataSet = new ModelEntityOutputDataSet())
			{
				dataSet.EnforceConstraints = false;
				dataSet.ModelEntityOutput.AddModelEntityOutputRow(
					data.ModelId,
					data.EntityTypeId,
					data.EntityId,
					data.OutputEntityVersionId,
					data.OutputTypeId,
					data.OutputTypeVersion,
					DateTimeHelper.EnsureRange(data.OutputTimestamp),
					data.Data.GetBytes()
					);
				adapter.Update(dataSet);
				return GetData(data.KB, dataSet.ModelEntityOutput[0]);
			}
		}

		/// <summary>
		/// Loads the row by its full six-part key, marks it deleted, and lets Update send the
		/// delete. The row must exist: when Fill finds none, indexing row 0 throws.
		/// </summary>
		public void Delete(ModelEntityOutputData data)
		{
			IModelEntityOutputDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityOutputDataAdapter();
			using (ModelEntityOutputDataSet dataSet = new ModelEntityOutputDataSet())
			{
				dataSet.EnforceConstraints = false;
				// BeginLoadData and EndLoadData wrap Fill so the table suspends notifications and
				// index upkeep while loading.
				dataSet.ModelEntityOutput.BeginLoadData();
				adapter.Fill(dataSet, data.ModelId, data.EntityTypeId, data.EntityId, data.OutputEntityVersionId, data.OutputTypeId, data.OutputTypeVersion);
				dataSet.ModelEntityOutput.EndLoadData();
				dataSet.ModelEntityOutput[0].Delete();
				adapter.Update(dataSet);
			}
		}

		/// <summary>
		/// Removes every output row of the model through the reader's DeleteByModelId. The using
		/// block disposes the reader afterwards.
		/// </summary>
		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			ModelEntityOutputDataReader reader = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityOutputDataReader();
			using (reader)
			{
				reader.DeleteByModelId(udmModel.Id);
			}
		}

		/// <summary>
		/// Loads the row by its full key and changes only the timestamp and data, so the key
		/// columns are never altered. As with Delete, a missing row makes indexing row 0 throw.
		/// </summary>
		public void Update(ModelEntityOutputData data)
		{
			IModelEntityOutputDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityOutputDataAdapter();
			using (ModelEntityOutputDataSet dataSet = new ModelEntityOutputDataSet())
			{
				dataSet.EnforceConstraints = false;
				dataSet.ModelEntityOutput.BeginLoadData();
				adapter.Fill(dataSet, data.ModelId, data.EntityTypeId, data.EntityId, data.OutputEntityVersionId, data.OutputTypeId, data.OutputTypeVersion);
				dataSet.ModelEntityOutput.EndLoadData();
				// EnsureRange is applied to the timestamp before storing, as on both insert paths.
				dataSet.ModelEntityOutput[0].OutputTimestamp = DateTimeHelper.EnsureRange(data.OutputTimestamp);
				dataSet.ModelEntityOutput[0].OutputData = data.Data.GetBytes();
				adapter.Update(dataSet);
			}
		}

		/// <summary>
		/// Supplies an empty message collection to the two-argument overload. Since that overload
		/// returns true without adding messages, any data passes.
		/// </summary>
		public bool Validate(ModelEntityOutputData data)
		{
			OutputMessages output = new OutputMessages();
			return Validate(data, output);
		}

		public bool Validate(ModelEntityOutputData data, OutputMessages output)
		{
			return true;
		}

		/// <summary>
		/// Looks up the single row matching all six key parts and returns null when there is none.
		/// </summary>
		public ModelEntityOutputData Get(ModelEntityOutputKey key)
		{
			using (gxioSQL.ModelEntityOutputDataReader reader = Factories.GetDataReaderFactory(key.KB).GetModelEntityOutputDataReader())
			{
				using (IDataReader modelEntityOutputReader = reader.OpenByModelIdEntityTypeIdEntityIdOutputEntityVersionIdOutputTypeIdOutputTypeVersion(key.ModelId, key.EntityTypeId, key.EntityId, key.OutputEntityVersionId, key.OutputTypeId, key.OutputTypeVersion))
				{
					if (modelEntityOutputReader.Read())
					{
						return GetData(key.KB, modelEntityOutputReader);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Yields every output row in the knowledge base, one per step of the enumeration.
		/// </summary>
		public IEnumerable<ModelEntityOutputData> GetByKB(string kB)
		{
			using (gxioSQL.ModelEntityOutputDataReader helper = Factories.GetDataReaderFactory(kB).GetModelEntityOutputDataReader())
			{
				using (IDataReader reader = helper.Open())
				{
					while (reader.Read())
					{
						yield return GetData(kB, reader);
					}
				}
			}
		}

		/// <summary>
		/// Yields the model's rows for one entity at one entity version, across all output types
		/// and output type versions.
		/// </summary>
		public IEnumerable<ModelEntityOutputData> GetByUdmModelEntityVersion(UdmModelKey udmModel, EntityVersionKey entityVersion)
		{
			using (gxioSQL.ModelEntityOutputDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityOutputDataReader())
			{
				using (IDataReader reader = helper.OpenByModelIdEntityTypeIdEntityIdOutputEntityVersionId(udmModel.Id, entityVersion.EntityTypeId, entityVersion.EntityId, entityVersion.Id))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}

		/// <summary>
		/// Yields every output row of the model.
		/// </summary>
		public IEnumerable<ModelEntityOutputData> GetByUdmModel(UdmModelKey udmModel)
		{
			using (gxioSQL.ModelEntityOutputDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityOutputDataReader())
			{
				using (IDataReader reader = helper.OpenByModelId(udmModel.Id))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}

		/// <summary>
		/// Yields the model's rows of one output type, using a dedicated reader for that filter.
		/// </summary>
		public IEnumerable<ModelEntityOutputData> GetByUdmModel_OutputTypeId(UdmModelKey udmModel, int outputTypeId)
		{
			using (gxioSQL.GetModelEntityOutputByModel_OutputTypeDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetGetModelEntityOutputByModel_OutputTypeDataReader())
			{
				using (IDataReader reader = helper.Open(udmModel.Id, outputTypeId))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}

		/// <summary>
		/// Yields the model's rows of one output type, filtered by the dedicated reader using
		/// outputTimestamp.
		/// </summary>
		public IEnumerable<ModelEntityOutputData> GetByUdmModel_OutputTypeId_OutputTimestamp(UdmModelKey udmModel, int outputTypeId, DateTime outputTimestamp)
		{
			using (gxioSQL.GetModelEntityOutputByModel_OutputType_TimestampDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetGetModelEntityOutputByModel_OutputType_TimestampDataReader())
			{
				using (IDataReader reader = helper.Open(udmModel.Id, outputTypeId, outputTimestamp))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}

		/// <summary>
		/// Narrows the previous filter to one entity. The helper's Open takes entityTypeId and
		/// entityId before outputTimestamp, in the order passed here.
		/// </summary>
		public IEnumerable<ModelEntityOutputData> GetByUdmModel_OutputTypeId_EntityTypeId_EntityId_OutputTimestamp(UdmModelKey udmModel, int outputTypeId, int entityTypeId, int entityId, DateTime outputTimestamp)
		{
			using (gxioSQL.GetModelEntityOutputByModel_OutputType_Timestamp_EntityTypeId_EntityIdDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetGetModelEntityOutputByModel_OutputType_Timestamp_EntityTypeId_EntityIdDataReader())
			{
				using (IDataReader reader = helper.Open(udmModel.Id, outputTypeId, entityTypeId, entityId, outputTimestamp))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}

		#endregion
	}
}
