/*
 * Maps the model entity version records, keyed by model id, entity type id and entity id within a
 * knowledge base, between the SQL store and ModelEntityVersionData objects. Single-row writes go
 * through a typed dataset and the knowledge base's data adapter, filling the stored row first for
 * update and delete; bulk inserts send one staged table, deletes by model or by model and entity
 * type go to reader helper methods, and copying a model runs one INSERT ... SELECT. Every read
 * turns a reader row into an object through GetData, which also fills an attached UdmEntityData
 * from the same row, so each query behind these readers must return the UDM entity columns too.
 * Timestamps pass through DateTimeHelper.EnsureRange on the way in and DateTimeHelper.ToDateTime
 * on the way out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Layers.Mappers;
using Jalnora.Udm.Architecture.Layers.Providers;
using Jalnora.Common.Diagnostics;
using gxioSQL;

namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// Derives from MarshalByRefObject, so callers in another application domain hold a proxy to
	/// one instance rather than a copy.
	/// </summary>
	internal class ModelEntityVersionMapper : MarshalByRefObject, IModelEntityVersionMapper, IModelEntityVersionProvider
	{
		/// <summary>
		/// Used after a single insert; the UDM entity is not part of this table's row, so the
		/// object passed in is attached as it is.
		/// </summary>
		private ModelEntityVersionData GetData(string kb, ModelEntityVersionDataSet.ModelEntityVersionRow row, UdmEntityData udmEntity)
		{
			ModelEntityVersionData data = ModelEntityVersionData.CreateModelEntityVersionData();
			data.Key = ModelEntityVersionData.CreateKey(kb, row.ModelId, row.EntityTypeId, row.EntityId);
			data.EntityVersionId = row.EntityVersionId;
			data.Timestamp = DateTimeHelper.ToDateTime(row.ModelEntityVersionTimestamp);
			data.Name = row.ModelEntityVersionName;
			data.Description = row.ModelEntityVersionDescription;
			data.ModelParentEntityTypeId = row.ModelParentEntityTypeId;
			data.ModelParentEntityId = row.ModelParentEntityId;
			data.ModelUserId = row.ModelUserId;
			data.UdmEntity = udmEntity;
			return data;
		}

		/// <summary>
		/// Reads two objects from one reader row: this table's columns through ReadData and the UDM
		/// entity's through UdmEntityMapper.ReadData, so each reader used here has to expose both
		/// sets of columns.
		/// </summary>
		private ModelEntityVersionData GetData(string kb, IDataReader reader)
		{
			ModelEntityVersionData data = ModelEntityVersionData.CreateModelEntityVersionData();
			ReadData(kb, data, reader);
			data.UdmEntity = UdmEntityData.CreateUdmEntityData();
			UdmEntityMapper.ReadData(kb, data.UdmEntity, reader); 
			return data;
		}
		
		/// <summary>
		/// Reads by column name from the reader's current row; the caller must already have called
		/// Read. The timestamp is converted with DateTimeHelper.ToDateTime, as on the typed-row
		/// path.
		/// </summary>
		internal static void ReadData(string kb, ModelEntityVersionData data, IDataReader reader)
		{
			data.Key = ModelEntityVersionData.CreateKey(kb, reader.GetInt32("ModelId"), reader.GetInt32("EntityTypeId"), reader.GetInt32("EntityId"));
			data.EntityVersionId = reader.GetInt32("EntityVersionId");
			data.Timestamp = DateTimeHelper.ToDateTime(reader.GetDateTime("ModelEntityVersionTimestamp"));
			data.Name = reader.GetString("ModelEntityVersionName");
			data.Description = reader.GetString("ModelEntityVersionDescription");
			data.ModelParentEntityTypeId = reader.GetInt32("ModelParentEntityTypeId");
			data.ModelParentEntityId = reader.GetInt32("ModelParentEntityId");
			data.ModelUserId = reader.GetInt32("ModelUserId");
		}
		
		public void Insert(List<ModelEntityVersionData> datas)
		{
			SqlGxDataAdapter da = new SqlGxDataAdapter();
			da.TableName = "ModelEntityVersion";
			using (ModelEntityVersionDataSet ds = new ModelEntityVersionDataSet())
			{
				ds.EnforceConstraints = false;
				foreach (ModelEntityVersionData data in datas)
				{
					// Each row is staged with its full three-part key plus the version id; the
					// timestamp passes through DateTimeHelper.EnsureRange before staging.
					ds.ModelEntityVersion.AddModelEntityVersionRow(data.ModelId, data.EntityTypeId, data.EntityId, data.EntityVersionId, DateTimeHelper.EnsureRange(data.Timestamp), data.Name, data.Description, data.ModelParentEntityTypeId, data.ModelParentEntityId, data.ModelUserId);
				}
				da.DataTable = ds.ModelEntityVersion;
				// An empty list sends nothing; otherwise every row is written to the first item's
				// knowledge base, whatever knowledge base the other items carry.
				if (datas.Count > 0)
				{
					// Any failure of the bulk insert is passed on, so callers learn that rows
					// were not written.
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

		public ModelEntityVersionData Insert(ModelEntityVersionData data)
		{
			IModelEntityVersionDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityVersionDataAdapter();
			using (ModelEntityVersionDataSet ds = new ModelEntityVersionDataSet())
			{
				ds.EnforceConstraints = false;
				ds.ModelEntityVersion.AddModelEntityVersionRow(data.ModelId, data.EntityTypeId, data.EntityId, data.EntityVersionId, DateTimeHelper.EnsureRange(data.Timestamp), data.Name, data.Description, data.ModelParentEntityTypeId, data.ModelParentEntityId, data.ModelUserId);
				adapter.Update(ds);
				// The result is rebuilt from the staged row after Update and carries the caller's
				// UdmEntity through unchanged.
				return GetData(data.KB, ds.ModelEntityVersion[0], data.UdmEntity);
			}
		}

		public void Delete(ModelEntityVersionData data)
		{
			IModelEntityVersionDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityVersionDataAdapter();
			using (ModelEntityVersionDataSet ds = new ModelEntityVersionDataSet())
			{
				ds.EnforceConstraints = false;
				ds.ModelEntityVersion.BeginLoadData();
				// Fills by the full three-part key; the row must exist, since index 0 is taken
				// without a check, and Delete only marks it until Update sends it.
				adapter.Fill(ds, data.ModelId, data.EntityTypeId, data.EntityId);
				ds.ModelEntityVersion.EndLoadData();
				ds.ModelEntityVersion[0].Delete();
				adapter.Update(ds);
			}
		}

		/// <summary>
		/// Hands the model id to the helper's DeleteByModelId; no rows are loaded into a dataset
		/// first.
		/// </summary>
		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			using (ModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityVersionDataReader())
			{
				helper.DeleteByModelId(udmModel.Id);
			}
		}
		
		/// <summary>
		/// Copies every record of the source model to the destination model with one INSERT ...
		/// SELECT on the source knowledge base's connection; destUdmModel.KB is not read, so both
		/// models are taken to be in that knowledge base.
		/// </summary>
		public void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
			string fields = "ModelId, EntityTypeId, EntityId, EntityVersionId, ModelEntityVersionTimestamp, ModelEntityVersionName, ModelEntityVersionDescription, ModelParentEntityTypeId, ModelParentEntityId, ModelUserId";
			// Swaps the leading ModelId column for the destination id as a literal, so the SELECT
			// emits that constant in its place. No other name in the list contains the text
			// ModelId, so the rest stay as columns. Example: destination id 7 gives "7,
			// EntityTypeId, EntityId, ..." while the INSERT column list still names ModelId.
			fields = fields.Replace("ModelId", destUdmModel.Id.ToString());
			// {0} takes the rewritten field list and {1} the source model id, both written into
			// the command text itself.
			string cmdConImport = string.Format("INSERT INTO ModelEntityVersion (ModelId, EntityTypeId, EntityId, EntityVersionId, ModelEntityVersionTimestamp, ModelEntityVersionName, ModelEntityVersionDescription, ModelParentEntityTypeId, ModelParentEntityId, ModelUserId) SELECT {0} FROM ModelEntityVersion WHERE (ModelId={1})", fields, srcUdmModel.Id);

			using (IDbCommand cmd = Factories.GetFactory(srcUdmModel.KB).GetCommandFromSelect(cmdConImport))
			{
				// CommandTimeout is in seconds, so the copy of a whole model gets five minutes
				// before the command gives up.
				cmd.CommandTimeout = 300;
				cmd.ExecuteNonQuery();
			}
		}

		public void DeleteByUdmModel_EntityType(UdmModelKey udmModel, EntityTypeKey entityType)
		{
			using (ModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityVersionDataReader())
			{
				// Passes both ids to the helper's DeleteByModelIdEntityTypeId, removing the
				// model's records of that entity type without loading them first.
				helper.DeleteByModelIdEntityTypeId(udmModel.Id, entityType.Id);
			}
		}

		public void Update(ModelEntityVersionData data)
		{
			IModelEntityVersionDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityVersionDataAdapter();
			using (ModelEntityVersionDataSet ds = new ModelEntityVersionDataSet())
			{
				ds.EnforceConstraints = false;
				ds.ModelEntityVersion.BeginLoadData();
				// Filling the stored row first means Update sees a modified existing row and
				// writes an update rather than an insert.
				adapter.Fill(ds, data.ModelId, data.EntityTypeId, data.EntityId);
				ds.ModelEntityVersion.EndLoadData();
				ds.ModelEntityVersion[0].EntityVersionId = data.EntityVersionId;
				// As on the insert paths, the timestamp passes through EnsureRange.
				ds.ModelEntityVersion[0].ModelEntityVersionTimestamp = DateTimeHelper.EnsureRange(data.Timestamp);
				ds.ModelEntityVersion[0].ModelEntityVersionName = data.Name;
				ds.ModelEntityVersion[0].ModelEntityVersionDescription = data.Description;
				ds.ModelEntityVersion[0].ModelParentEntityTypeId = data.ModelParentEntityTypeId;
				ds.ModelEntityVersion[0].ModelParentEntityId = data.ModelParentEntityId;
				ds.ModelEntityVersion[0].ModelUserId = data.ModelUserId;
				adapter.Update(ds);
			}
		}

		public bool Validate(ModelEntityVersionData data)
		{
			OutputMessages output = new OutputMessages();
			return Validate(data, output);
		}

		public bool Validate(ModelEntityVersionData data, OutputMessages output)
		{
			return true;
		}

		public ModelEntityVersionData Get(ModelEntityVersionKey key)
		{
			using (ModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(key.KB).GetModelEntityVersionDataReader())
			{
				using (IDataReader reader = helper.OpenByModelIdEntityTypeIdEntityId(key.ModelId, key.EntityTypeId, key.EntityId))
				{
					// Only the first matching row is read; no match gives null.
					if (reader.Read())
						return GetData(key.KB, reader);
				}
			}
			return null;
		}
		
		/// <summary>
		/// An iterator: nothing is queried until enumeration starts, and the helper and reader stay
		/// open until the loop ends or the enumerator is disposed; the other IEnumerable lookups
		/// below behave the same way.
		/// </summary>
		public IEnumerable<ModelEntityVersionData> GetByKB(string kB)
		{
			using (ModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(kB).GetModelEntityVersionDataReader())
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
		public IEnumerable<ModelEntityVersionData> GetByUdmModel(UdmModelKey udmModel)
		{
			using (ModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityVersionDataReader())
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
		/// Opens a dedicated reader with the start record's three key parts; only its first row is
		/// used, and null comes back when it returns none.
		/// </summary>
		public ModelEntityVersionData GetByStartModelEntityVersion(ModelEntityVersionKey startModelEntityVersion)
		{
			using (GetByStartModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(startModelEntityVersion.KB).GetGetByStartModelEntityVersionDataReader())
			{
				using (IDataReader reader = helper.Open(startModelEntityVersion.ModelId, startModelEntityVersion.EntityTypeId, startModelEntityVersion.EntityId))
				{
					if (reader.Read())
						return GetData(startModelEntityVersion.KB, reader);
				}
			}
			return null;
		}
		
		public IEnumerable<ModelEntityVersionData> GetByUdmModel_EntityType(UdmModelKey udmModel, EntityTypeKey entityType)
		{
			using (ModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityVersionDataReader())
			{
				using (IDataReader reader = helper.OpenByModelIdEntityTypeId(udmModel.Id, entityType.Id))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}
		
		/// <summary>
		/// Searches across models: the filter is the entity's type id, its id and a version id,
		/// with no model id.
		/// </summary>
		public IEnumerable<ModelEntityVersionData> GetByUdmEntity_EntityVersionId(UdmEntityKey udmEntity, int entityVersionId)
		{
			using (ModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(udmEntity.KB).GetModelEntityVersionDataReader())
			{
				using (IDataReader reader = helper.OpenByEntityTypeIdEntityIdEntityVersionId(udmEntity.EntityTypeId, udmEntity.Id, entityVersionId))
				{
					while (reader.Read())
					{
						yield return GetData(udmEntity.KB, reader);
					}
				}
			}
		} 

		/// <summary>
		/// Returns the model's records whose parent columns match the given entity type id and
		/// entity id.
		/// </summary>
		public IEnumerable<ModelEntityVersionData> GetByUdmModel_ModelParentEntityTypeId_ModelParentEntityId(UdmModelKey udmModel, int modelParentEntityTypeId, int modelParentEntityId)
		{
			using (ModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityVersionDataReader())
			{
				using (IDataReader reader = helper.OpenByModelIdModelParentEntityTypeIdModelParentEntityId(udmModel.Id, modelParentEntityTypeId, modelParentEntityId))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}
		
		public IEnumerable<ModelEntityVersionData> GetByUdmModel_ModelEntityVersionTimestamp(UdmModelKey udmModel, System.DateTime modelEntityVersionTimestamp)
		{
			using (ModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityVersionDataReader())
			{
				// The timestamp goes to the reader as given, without the EnsureRange step used on
				// writes.
				using (IDataReader reader = helper.OpenByModelIdModelEntityVersionTimestamp(udmModel.Id, modelEntityVersionTimestamp))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}
		public IEnumerable<ModelEntityVersionData> GetByStartUdmModel_Timestamp(UdmModelKey startUdmModel, System.DateTime timestamp)
		{
			using (GetByStartUdmModel_TimestampDataReader helper = Factories.GetDataReaderFactory(startUdmModel.KB).GetGetByStartUdmModel_TimestampDataReader())
			{
				using (IDataReader reader = helper.Open(startUdmModel.Id, timestamp))
				{
					while (reader.Read())
					{
						yield return GetData(startUdmModel.KB, reader);
					}
				}
			}
		}
        /// <summary>
        /// Differs from GetByStartUdmModel_Timestamp only in the reader it opens; which rows come
        /// back and their order come from that reader's query.
        /// </summary>
        public IEnumerable<ModelEntityVersionData> GetByDescendingStartUdmModel_Timestamp(UdmModelKey startUdmModel, System.DateTime timestamp)
        {
            using (GetByDescendingStartUdmModel_TimestampDataReader helper = Factories.GetDataReaderFactory(startUdmModel.KB).GetGetByDescendingStartUdmModel_TimestampDataReader())
            {
                using (IDataReader reader = helper.Open(startUdmModel.Id, timestamp))
                {
                    while (reader.Read())
                    {
                        yield return GetData(startUdmModel.KB, reader);
                    }
                }
            }
        }

		public IEnumerable<ModelEntityVersionData> GetByUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName)
		{
			using (ModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityVersionDataReader())
			{
				using (IDataReader reader = helper.OpenByModelIdEntityTypeIdModelEntityVersionName(udmModel.Id, entityType.Id, modelEntityVersionName))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}
		
		public IEnumerable<ModelEntityVersionData> GetByPartialUdmModel_EntityType_ModelEntityVersionName(UdmModelKey udmModel, EntityTypeKey entityType, string modelEntityVersionName)
		{
			// In a SQL Server LIKE pattern an underscore matches any single character; rewriting
			// it as [_] makes it literal, e.g. "a_b" becomes "a[_]b". Other pattern characters
			// such as % pass through unchanged. Because this is an iterator, this line, and a null
			// name failing on Replace, only run when enumeration begins.
			modelEntityVersionName = modelEntityVersionName.Replace("_", "[_]");
			using (GetByPartialUdmModel_EntityType_ModelEntityVersionNameDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetGetByPartialUdmModel_EntityType_ModelEntityVersionNameDataReader())
			{
				using (IDataReader reader = helper.Open(udmModel.Id, entityType.Id, modelEntityVersionName))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}

		public IEnumerable<ModelEntityVersionData> GetByUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName)
		{
			using (ModelEntityVersionDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityVersionDataReader())
			{
				using (IDataReader reader = helper.OpenByModelIdModelEntityVersionName(udmModel.Id, modelEntityVersionName))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		} 
		
		public IEnumerable<ModelEntityVersionData> GetByPartialUdmModel_ModelEntityVersionName(UdmModelKey udmModel, string modelEntityVersionName)
		{
			// Escapes underscores as [_] for the same reason as the partial lookup by entity type
			// above; it likewise runs only once enumeration begins.
			modelEntityVersionName = modelEntityVersionName.Replace("_", "[_]");
			using (GetByPartialUdmModel_ModelEntityVersionNameDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetGetByPartialUdmModel_ModelEntityVersionNameDataReader())
			{
				using (IDataReader reader = helper.Open(udmModel.Id, modelEntityVersionName))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}
		
		/// <summary>
		/// The ordering by name comes from the dedicated reader's query, not from this method,
		/// which yields rows as they arrive.
		/// </summary>
		public IEnumerable<ModelEntityVersionData> GetByUdmModelEntityTypeOrderByName(UdmModelKey udmModel, EntityTypeKey entityType)
		{
			using (GetModelEntityVersionOrderByNameDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetGetModelEntityVersionOrderByNameDataReader())
			{
				using (IDataReader reader = helper.Open(udmModel.Id, entityType.Id))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}

	}
}
