/*
 * Maps rows of the ModelCrossReference table, where each row links a from-entity to a to-entity
 * inside a model, to and from ModelCrossReferenceData objects. Reads open a data reader from the
 * factory for the key's KB, and ReadData turns each record into a data object. Single-row writes
 * fill or build a typed dataset and pass it to a data adapter's Update. Bulk insert uses an SQL
 * adapter, and model copies run one INSERT ... SELECT command. Each operation finds its database
 * through the KB string in the key or model key, and the mapper keeps no state between calls.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Layers.Mappers;
using Jalnora.Udm.Architecture.Layers.Providers;
using gxioSQL;
using System;
using System.Collections.Generic;
using System.Data;
namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// Derives from MarshalByRefObject, so across application domain boundaries callers reach an
	/// instance by reference rather than receiving a copy.
	/// </summary>
	internal class ModelCrossReferenceMapper : MarshalByRefObject, IModelCrossReferenceMapper, IModelCrossReferenceProvider
	{
		/// <summary>
		/// Builds a data object from a typed dataset row rather than a reader. Only the single-row
		/// Insert uses it, to return the row it just wrote.
		/// </summary>
		private ModelCrossReferenceData GetData(string kb, gxioSQL.ModelCrossReferenceDataSet.ModelCrossReferenceRow row)
		{
			ModelCrossReferenceData modelCrossReferenceData = ModelCrossReferenceData.CreateModelCrossReferenceData();
			// The key is the KB plus seven columns: ModelId, ToEntityTypeId, ToEntityId,
			// FromEntityTypeId, FromEntityId, LinkType and LinkTypeDetailId. LinkTypeInfo and
			// ReferenceType are payload and take no part in identity.
			modelCrossReferenceData.Key = ModelCrossReferenceData.CreateKey(kb, row.ModelId, row.ToEntityTypeId, row.ToEntityId, row.FromEntityTypeId, row.FromEntityId, row.LinkType, row.LinkTypeDetailId);
			modelCrossReferenceData.LinkTypeInfo = row.LinkTypeInfo;
			modelCrossReferenceData.ReferenceType = row.ReferenceType;
			return modelCrossReferenceData;
		}
		private ModelCrossReferenceData GetData(string kb, IDataReader reader)
		{
			ModelCrossReferenceData modelCrossReferenceData = ModelCrossReferenceData.CreateModelCrossReferenceData();
			ModelCrossReferenceMapper.ReadData(kb, modelCrossReferenceData, reader);
			return modelCrossReferenceData;
		}
		/// <summary>
		/// Every reader-based query goes through this method. Columns are read by name, so any
		/// result set passed in must expose all nine columns under these names. Being static, it
		/// can also fill an object created elsewhere.
		/// </summary>
		internal static void ReadData(string kb, ModelCrossReferenceData data, IDataReader reader)
		{
			data.Key = ModelCrossReferenceData.CreateKey(kb, reader.GetInt32("ModelId"), reader.GetInt32("ToEntityTypeId"), reader.GetInt32("ToEntityId"), reader.GetInt32("FromEntityTypeId"), reader.GetInt32("FromEntityId"), reader.GetInt32("LinkType"), reader.GetInt32("LinkTypeDetailId"));
			data.LinkTypeInfo = reader.GetString("LinkTypeInfo");
			data.ReferenceType = reader.GetInt32("ReferenceType");
		}
		/// <summary>
		/// Builds all rows in one in-memory table and sends them with a single ExecuteInsert. The
		/// whole batch goes to the database of the first element's KB, whatever KB the other
		/// elements carry.
		/// </summary>
		public void Insert(List<ModelCrossReferenceData> datas)
		{
			SqlGxDataAdapter sqlGxDataAdapter = new SqlGxDataAdapter();
			sqlGxDataAdapter.TableName = "ModelCrossReference";
			using (gxioSQL.ModelCrossReferenceDataSet modelCrossReferenceDataSet = new gxioSQL.ModelCrossReferenceDataSet())
			{
				// With constraint checking off, rows are added without key checks, so duplicate
				// keys in the list are not rejected while the table is built.
				modelCrossReferenceDataSet.EnforceConstraints = false;
				foreach (ModelCrossReferenceData current in datas)
				{
					modelCrossReferenceDataSet.ModelCrossReference.AddModelCrossReferenceRow(current.ModelId, current.ToEntityTypeId, current.ToEntityId, current.FromEntityTypeId, current.FromEntityId, current.LinkType, current.LinkTypeDetailId, current.LinkTypeInfo, current.ReferenceType);
				}
				sqlGxDataAdapter.DataTable = modelCrossReferenceDataSet.ModelCrossReference;
				// An empty list still builds an empty table, but no connection is made and nothing
				// is written.
				if (datas.Count > 0)
				{
					try
					{
						sqlGxDataAdapter.Connection = datas[0].Key.KB;
						sqlGxDataAdapter.ExecuteInsert(KnowledgeBaseData.GetConnection(datas[0].Key.KB));
					}
					catch
					{
						throw;
					}
				}
			}
		}
		/// <summary>
		/// Adds the row to a fresh dataset and writes it through the adapter. The result is rebuilt
		/// from that same row, index 0 being the only row, so any values the adapter writes back
		/// into the row during Update appear in the returned object.
		/// </summary>
		public ModelCrossReferenceData Insert(ModelCrossReferenceData data)
		{
			IModelCrossReferenceDataAdapter modelCrossReferenceDataAdapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelCrossReferenceDataAdapter();
			ModelCrossReferenceData result;
			using (gxioSQL.ModelCrossReferenceDataSet modelCrossReferenceDataSet = new gxioSQL.ModelCrossReferenceDataSet())
			{
				modelCrossReferenceDataSet.EnforceConstraints = false;
				modelCrossReferenceDataSet.ModelCrossReference.AddModelCrossReferenceRow(data.ModelId, data.ToEntityTypeId, data.ToEntityId, data.FromEntityTypeId, data.FromEntityId, data.LinkType, data.LinkTypeDetailId, data.LinkTypeInfo, data.ReferenceType);
				modelCrossReferenceDataAdapter.Update(modelCrossReferenceDataSet);
				result = this.GetData(data.KB, modelCrossReferenceDataSet.ModelCrossReference[0]);
			}
			return result;
		}
		/// <summary>
		/// Deletes by loading the row that matches the seven key columns, marking it deleted, and
		/// letting Update issue the delete. If no row matches, indexing row 0 throws instead of the
		/// call succeeding quietly.
		/// </summary>
		public void Delete(ModelCrossReferenceData data)
		{
			IModelCrossReferenceDataAdapter modelCrossReferenceDataAdapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelCrossReferenceDataAdapter();
			using (gxioSQL.ModelCrossReferenceDataSet modelCrossReferenceDataSet = new gxioSQL.ModelCrossReferenceDataSet())
			{
				modelCrossReferenceDataSet.EnforceConstraints = false;
				// BeginLoadData suspends notifications, index upkeep and constraints while Fill
				// loads. EndLoadData must run before the row is touched so the table is back in
				// its normal state.
				modelCrossReferenceDataSet.ModelCrossReference.BeginLoadData();
				modelCrossReferenceDataAdapter.Fill(modelCrossReferenceDataSet, data.ModelId, data.ToEntityTypeId, data.ToEntityId, data.FromEntityTypeId, data.FromEntityId, data.LinkType, data.LinkTypeDetailId);
				modelCrossReferenceDataSet.ModelCrossReference.EndLoadData();
				modelCrossReferenceDataSet.ModelCrossReference[0].Delete();
				modelCrossReferenceDataAdapter.Update(modelCrossReferenceDataSet);
			}
		}
		/// <summary>
		/// Removes every cross-reference of the model in one call, with no rows loaded into memory.
		/// </summary>
		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			using (gxioSQL.ModelCrossReferenceDataReader modelCrossReferenceDataReader = Factories.GetDataReaderFactory(udmModel.KB).GetModelCrossReferenceDataReader())
			{
				modelCrossReferenceDataReader.DeleteByModelId(udmModel.Id);
			}
		}
		/// <summary>
		/// Copies all rows of the source model as new rows of the destination model inside the
		/// database. The command runs on the source model's KB connection, and destUdmModel.KB is
		/// not used, so both models must live in that database.
		/// </summary>
		public void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
			string text = "ModelId, ToEntityTypeId, ToEntityId, FromEntityTypeId, FromEntityId, LinkType, LinkTypeDetailId, LinkTypeInfo, ReferenceType";
			// No other column name contains "ModelId", so only the first item changes. With
			// destination id 7 and source id 3 the statement reads SELECT 7, ToEntityTypeId, ...,
			// ReferenceType FROM ModelCrossReference WHERE (ModelId=3), and every copied row takes
			// ModelId 7 while keeping its other values.
			text = text.Replace("ModelId", destUdmModel.Id.ToString());
			string selectCommand = string.Format("INSERT INTO ModelCrossReference (ModelId, ToEntityTypeId, ToEntityId, FromEntityTypeId, FromEntityId, LinkType, LinkTypeDetailId, LinkTypeInfo, ReferenceType) SELECT {0} FROM ModelCrossReference WHERE (ModelId={1})", text, srcUdmModel.Id);
			using (IDbCommand commandFromSelect = Factories.GetFactory(srcUdmModel.KB).GetCommandFromSelect(selectCommand))
			{
				// Allows up to 300 seconds, since a large model can copy many rows in one
				// statement.
				commandFromSelect.CommandTimeout = 300;
				commandFromSelect.ExecuteNonQuery();
			}
		}
		/// <summary>
		/// Deletes every row of the model whose to-entity matches both the entity type id and the
		/// entity id.
		/// </summary>
		public void DeleteByUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity)
		{
			using (gxioSQL.ModelCrossReferenceDataReader modelCrossReferenceDataReader = Factories.GetDataReaderFactory(udmModel.KB).GetModelCrossReferenceDataReader())
			{
				modelCrossReferenceDataReader.DeleteByModelIdToEntityTypeIdToEntityId(udmModel.Id, toEntity.EntityTypeId, toEntity.Id);
			}
		}
		/// <summary>
		/// Mirror of the to-entity delete that matches on the from-entity columns instead.
		/// </summary>
		public void DeleteByUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity)
		{
			using (gxioSQL.ModelCrossReferenceDataReader modelCrossReferenceDataReader = Factories.GetDataReaderFactory(udmModel.KB).GetModelCrossReferenceDataReader())
			{
				modelCrossReferenceDataReader.DeleteByModelIdFromEntityTypeIdFromEntityId(udmModel.Id, fromEntity.EntityTypeId, fromEntity.Id);
			}
		}
		/// <summary>
		/// Same technique as CopyByUdmModel, but limited to the links whose From entity matches
		/// srcFromEntity in the source model. The ModelId column is replaced by the destination id
		/// in the same way, and the From entity columns by destFromEntity's.
		/// </summary>
		public void CopyByUdmModel_FromEntity(UdmModelKey srcUdmModel, UdmEntityKey srcFromEntity, UdmModelKey destUdmModel, UdmEntityKey destFromEntity)
		{
			string text = "ModelId, ToEntityTypeId, ToEntityId, FromEntityTypeId, FromEntityId, LinkType, LinkTypeDetailId, LinkTypeInfo, ReferenceType";
			text = text.Replace("ModelId", destUdmModel.Id.ToString());
			text = text.Replace("FromEntityTypeId", destFromEntity.EntityTypeId.ToString());
			// Neither From column name contains the other, so the order of these replacements does
			// not matter. With destination model 7 and destination from-entity type 2, id 15, the
			// select list starts 7, ToEntityTypeId, ToEntityId, 2, 15, and the to-entity and link
			// columns are copied unchanged.
			text = text.Replace("FromEntityId", destFromEntity.Id.ToString());
			string selectCommand = string.Format("INSERT INTO ModelCrossReference (ModelId, ToEntityTypeId, ToEntityId, FromEntityTypeId, FromEntityId, LinkType, LinkTypeDetailId, LinkTypeInfo, ReferenceType) SELECT {0} FROM ModelCrossReference WHERE (ModelId={1} and FromEntityTypeId={2} and FromEntityId={3})", new object[]
			{
				text,
				srcUdmModel.Id,
				srcFromEntity.EntityTypeId,
				srcFromEntity.Id
			});
			// As in CopyByUdmModel, only the source KB's connection is used.
			using (IDbCommand commandFromSelect = Factories.GetFactory(srcUdmModel.KB).GetCommandFromSelect(selectCommand))
			{
				commandFromSelect.CommandTimeout = 300;
				commandFromSelect.ExecuteNonQuery();
			}
		}
		/// <summary>
		/// Loads the existing row by its full key and overwrites only LinkTypeInfo and
		/// ReferenceType. Key columns cannot change here, so moving a link means a Delete followed
		/// by an Insert. If no row matches, indexing row 0 throws.
		/// </summary>
		public void Update(ModelCrossReferenceData data)
		{
			IModelCrossReferenceDataAdapter modelCrossReferenceDataAdapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelCrossReferenceDataAdapter();
			using (gxioSQL.ModelCrossReferenceDataSet modelCrossReferenceDataSet = new gxioSQL.ModelCrossReferenceDataSet())
			{
				modelCrossReferenceDataSet.EnforceConstraints = false;
				modelCrossReferenceDataSet.ModelCrossReference.BeginLoadData();
				modelCrossReferenceDataAdapter.Fill(modelCrossReferenceDataSet, data.ModelId, data.ToEntityTypeId, data.ToEntityId, data.FromEntityTypeId, data.FromEntityId, data.LinkType, data.LinkTypeDetailId);
				modelCrossReferenceDataSet.ModelCrossReference.EndLoadData();
				modelCrossReferenceDataSet.ModelCrossReference[0].LinkTypeInfo = data.LinkTypeInfo;
				modelCrossReferenceDataSet.ModelCrossReference[0].ReferenceType = data.ReferenceType;
				modelCrossReferenceDataAdapter.Update(modelCrossReferenceDataSet);
			}
		}
		/// <summary>
		/// Passes a fresh OutputMessages that the caller never sees, so only the boolean result
		/// comes back.
		/// </summary>
		public bool Validate(ModelCrossReferenceData data)
		{
			OutputMessages output = new OutputMessages();
			return this.Validate(data, output);
		}
		public bool Validate(ModelCrossReferenceData data, OutputMessages output)
		{
			return true;
		}
		/// <summary>
		/// Reads only the first record the keyed reader returns. The method returns null when there
		/// is none.
		/// </summary>
		public ModelCrossReferenceData Get(ModelCrossReferenceKey key)
		{
			using (gxioSQL.ModelCrossReferenceDataReader modelCrossReferenceDataReader = Factories.GetDataReaderFactory(key.KB).GetModelCrossReferenceDataReader())
			{
				using (IDataReader dataReader = modelCrossReferenceDataReader.OpenByModelIdToEntityTypeIdToEntityIdFromEntityTypeIdFromEntityIdLinkTypeLinkTypeDetailId(key.ModelId, key.ToEntityTypeId, key.ToEntityId, key.FromEntityTypeId, key.FromEntityId, key.LinkType, key.LinkTypeDetailId))
				{
					if (dataReader.Read())
					{
						return this.GetData(key.KB, dataReader);
					}
				}
			}
			return null;
		}
		/// <summary>
		/// Like the other enumerating queries, this is a lazy iterator. The reader opens on the
		/// first MoveNext and stays open until enumeration finishes or the enumerator is disposed,
		/// so a caller that stops early should dispose it, as foreach does.
		/// </summary>
		public IEnumerable<ModelCrossReferenceData> GetByKB(string kB)
		{
			using (gxioSQL.ModelCrossReferenceDataReader modelCrossReferenceDataReader = Factories.GetDataReaderFactory(kB).GetModelCrossReferenceDataReader())
			{
				using (IDataReader dataReader = modelCrossReferenceDataReader.Open())
				{
					while (dataReader.Read())
					{
						yield return this.GetData(kB, dataReader);
					}
				}
			}
		}
		/// <summary>
		/// Filters on the model, the to-entity and the from-entity, and returns every link type and
		/// detail between that pair.
		/// </summary>
		public IEnumerable<ModelCrossReferenceData> GetByUdmModelToEntityFromEntity(UdmModelKey udmModel, UdmEntityKey toEntity, UdmEntityKey fromEntity)
		{
			using (gxioSQL.ModelCrossReferenceDataReader modelCrossReferenceDataReader = Factories.GetDataReaderFactory(udmModel.KB).GetModelCrossReferenceDataReader())
			{
				using (IDataReader dataReader = modelCrossReferenceDataReader.OpenByModelIdToEntityTypeIdToEntityIdFromEntityTypeIdFromEntityId(udmModel.Id, toEntity.EntityTypeId, toEntity.Id, fromEntity.EntityTypeId, fromEntity.Id))
				{
					while (dataReader.Read())
					{
						yield return this.GetData(udmModel.KB, dataReader);
					}
				}
			}
		}
		/// <summary>
		/// Returns every cross-reference of the model, in whatever order the reader yields them.
		/// </summary>
		public IEnumerable<ModelCrossReferenceData> GetByUdmModel(UdmModelKey udmModel)
		{
			using (gxioSQL.ModelCrossReferenceDataReader modelCrossReferenceDataReader = Factories.GetDataReaderFactory(udmModel.KB).GetModelCrossReferenceDataReader())
			{
				using (IDataReader dataReader = modelCrossReferenceDataReader.OpenByModelId(udmModel.Id))
				{
					while (dataReader.Read())
					{
						yield return this.GetData(udmModel.KB, dataReader);
					}
				}
			}
		}
		/// <summary>
		/// Returns the links of the model that point to the given to-entity.
		/// </summary>
		public IEnumerable<ModelCrossReferenceData> GetByUdmModel_ToEntity(UdmModelKey udmModel, UdmEntityKey toEntity)
		{
			using (gxioSQL.ModelCrossReferenceDataReader modelCrossReferenceDataReader = Factories.GetDataReaderFactory(udmModel.KB).GetModelCrossReferenceDataReader())
			{
				using (IDataReader dataReader = modelCrossReferenceDataReader.OpenByModelIdToEntityTypeIdToEntityId(udmModel.Id, toEntity.EntityTypeId, toEntity.Id))
				{
					while (dataReader.Read())
					{
						yield return this.GetData(udmModel.KB, dataReader);
					}
				}
			}
		}
		/// <summary>
		/// Returns the links of the model that start at the given from-entity.
		/// </summary>
		public IEnumerable<ModelCrossReferenceData> GetByUdmModel_FromEntity(UdmModelKey udmModel, UdmEntityKey fromEntity)
		{
			using (gxioSQL.ModelCrossReferenceDataReader modelCrossReferenceDataReader = Factories.GetDataReaderFactory(udmModel.KB).GetModelCrossReferenceDataReader())
			{
				using (IDataReader dataReader = modelCrossReferenceDataReader.OpenByModelIdFromEntityTypeIdFromEntityId(udmModel.Id, fromEntity.EntityTypeId, fromEntity.Id))
				{
					while (dataReader.Read())
					{
						yield return this.GetData(udmModel.KB, dataReader);
					}
				}
			}
		}
		/// <summary>
		/// Uses its own reader type and also filters on link type. The records still go through
		/// ReadData, so this reader must return all nine columns.
		/// </summary>
		public IEnumerable<ModelCrossReferenceData> GetByUdmModel_FromEntity_LinkType(UdmModelKey udmModel, UdmEntityKey fromEntity, int linkType)
		{
			using (GetByUdmModelFromUdmEntityLinkTypeDataReader getByUdmModelFromUdmEntityLinkTypeDataReader = Factories.GetDataReaderFactory(udmModel.KB).GetGetByUdmModelFromUdmEntityLinkTypeDataReader())
			{
				using (IDataReader dataReader = getByUdmModelFromUdmEntityLinkTypeDataReader.Open(udmModel.Id, fromEntity.EntityTypeId, fromEntity.Id, linkType))
				{
					while (dataReader.Read())
					{
						yield return this.GetData(udmModel.KB, dataReader);
					}
				}
			}
		}
	}
}
