/*
 * Maps rows of the ModelEntityToTable table, each linking a model, an entity type, an entity, a
 * table id and a table primary-key string, to and from ModelEntityToTableData objects whose key
 * also carries the knowledge base name. Reads open a data reader from the knowledge base's reader
 * factory, and ReadData turns each row into a data object. Single-row writes load a typed data set
 * and push it through the knowledge base's data adapter. Bulk insert goes through a
 * SqlGxDataAdapter, and the copy methods run an INSERT ... SELECT on the source knowledge base.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;

using gxioSQL;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Layers.Mappers;
using Jalnora.Udm.Architecture.Layers.Providers;

using Jalnora.Common.Diagnostics;

namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// This class is used internally (not intended to be called from code).
	/// </summary>
	internal class ModelEntityToTableMapper : MarshalByRefObject, IModelEntityToTableMapper, IModelEntityToTableProvider
	{
		#region internal functions

		private ModelEntityToTableData GetData(string kb, ModelEntityToTableDataSet.ModelEntityToTableRow row)
		{
			ModelEntityToTableData data = ModelEntityToTableData.CreateModelEntityToTableData();
			// Builds the key from the typed row's five columns, with kb passed in because the row
			// itself holds no knowledge base.
			data.Key = ModelEntityToTableData.CreateKey(kb, row.ModelId, row.EntityTypeId, row.EntityId, row.TableId, row.TablePK);
			return data;
		}

		private ModelEntityToTableData GetData(string kb, IDataReader reader)
		{
			ModelEntityToTableData data = ModelEntityToTableData.CreateModelEntityToTableData();
			ReadData(kb, data, reader);
			return data;
		}

		internal static void ReadData(string kb, ModelEntityToTableData data, IDataReader reader)
		{
			// The key comes from the five named columns plus the caller's kb; ReadData is internal
			// static so other code can fill a data object it already holds.
			data.Key = ModelEntityToTableData.CreateKey(kb, reader.GetInt32("ModelId"), reader.GetInt32("EntityTypeId"), reader.GetInt32("EntityId"), reader.GetInt32("TableId"), reader.GetString("TablePK"));
		}
		#endregion

		#region public functions
		public void Insert(List<ModelEntityToTableData> datas)
		{
            SqlGxDataAdapter adapter = new SqlGxDataAdapter();
			adapter.TableName = "ModelEntityToTable";
			using (ModelEntityToTableDataSet set = new ModelEntityToTableDataSet())
			{
				// Turns off the data set's constraint checks while rows are added.
				set.EnforceConstraints = false;
				foreach (ModelEntityToTableData data in datas)
				{
					set.ModelEntityToTable.AddModelEntityToTableRow(data.ModelId, data.EntityTypeId, data.EntityId, data.TableId, data.TablePK);
				}
				adapter.DataTable = set.ModelEntityToTable;
				// An empty list sends nothing, which also keeps the datas[0] lookups below from
				// running on an empty list. Every row goes through the first item's knowledge base
				// connection, whatever KB the later items carry.
				if (datas.Count > 0)
				{
					try
					{														
                        adapter.Connection = datas[0].Key.KB;
                        adapter.ExecuteInsert(KnowledgeBaseData.GetConnection(datas[0].Key.KB));
					}
					catch
					{
						throw;
					}
				}	
			}
		}

		public ModelEntityToTableData Insert(ModelEntityToTableData data)
		{
			IModelEntityToTableDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityToTableDataAdapter();
			using (ModelEntityToTableDataSet set = new ModelEntityToTableDataSet())
			{
				set.EnforceConstraints = false;
				set.ModelEntityToTable.AddModelEntityToTableRow(data.ModelId, data.EntityTypeId, data.EntityId, data.TableId, data.TablePK);
				adapter.Update(set);
				// Rebuilds the result from the first row of the set after Update, using data.KB
				// for the knowledge base part of the key.
				return GetData(data.KB, set.ModelEntityToTable[0]);
			}
		}

		public void Delete(ModelEntityToTableData data)
		{
			IModelEntityToTableDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityToTableDataAdapter();
			using (ModelEntityToTableDataSet set = new ModelEntityToTableDataSet())
			{
				set.EnforceConstraints = false;
				set.ModelEntityToTable.BeginLoadData();
				// The fill filters on all five columns, so at most the rows matching the full key
				// are loaded.
				adapter.Fill(set, data.ModelId, data.EntityTypeId, data.EntityId, data.TableId, data.TablePK);
				set.ModelEntityToTable.EndLoadData();
				// Only the first loaded row is marked deleted; if the fill found no row, this
				// indexer has nothing to return and throws.
				set.ModelEntityToTable[0].Delete();
				adapter.Update(set);
			}
		}

		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			using (ModelEntityToTableDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityToTableDataReader())
			{
				helper.DeleteByModelId(udmModel.Id);
			}
		}

		public void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
            string fields = "ModelId, EntityTypeId, EntityId, TableId, TablePK";
			// Replace swaps the ModelId column name in the select list for the destination id
			// literal. With destination id 7 the list becomes "7, EntityTypeId, EntityId, TableId,
			// TablePK", so each copied row gets model 7 and keeps its other four values.
			fields= fields.Replace("ModelId", destUdmModel.Id.ToString());										  
			string sqlText = string.Format("INSERT INTO ModelEntityToTable (ModelId, EntityTypeId, EntityId, TableId, TablePK) SELECT {0} FROM ModelEntityToTable WHERE (ModelId={1})", fields, srcUdmModel.Id);
			// The command runs on the source knowledge base, so the copied rows land in the same
			// table as their source.
			using (IDbCommand command= Factories.GetFactory(srcUdmModel.KB).GetCommandFromSelect(sqlText))
			{
				// CommandTimeout is in seconds, so the copy may run for up to five minutes.
				command.CommandTimeout = 300;
				command.ExecuteNonQuery();
			}
		}	
	
		public void DeleteByUdmModel_UdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			using (ModelEntityToTableDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityToTableDataReader())
			{
				helper.DeleteByModelIdEntityTypeIdEntityId(udmModel.Id, udmEntity.EntityTypeId, udmEntity.Id);
			}
		}

		public void CopyByUdmModel_UdmEntity(UdmModelKey srcUdmModel, UdmEntityKey srcUdmEntity, UdmModelKey destUdmModel, UdmEntityKey destUdmEntity)
		{
            string fields = "ModelId, EntityTypeId, EntityId, TableId, TablePK";
			// Same substitution as the model copy, extended to the entity columns: ModelId,
			// EntityTypeId and EntityId take the destination values; the rows are picked by the
			// source model and source entity.
			fields= fields.Replace("ModelId", destUdmModel.Id.ToString());										  
			fields= fields.Replace("EntityTypeId", destUdmEntity.EntityTypeId.ToString());
			// With destination model 7, entity type 3 and entity 12, the list becomes "7, 3, 12,
			// TableId, TablePK".
			fields= fields.Replace("EntityId", destUdmEntity.Id.ToString());
			string sqlText = string.Format("INSERT INTO ModelEntityToTable (ModelId, EntityTypeId, EntityId, TableId, TablePK) SELECT {0} FROM ModelEntityToTable WHERE (ModelId={1} and EntityTypeId={2} and EntityId={3})", fields, srcUdmModel.Id, srcUdmEntity.EntityTypeId, srcUdmEntity.Id);
			using (IDbCommand command= Factories.GetFactory(srcUdmModel.KB).GetCommandFromSelect(sqlText))
			{
				command.CommandTimeout = 300;
				command.ExecuteNonQuery();
			}
		}	

		public void Update(ModelEntityToTableData data)
		{
			IModelEntityToTableDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityToTableDataAdapter();
			using (ModelEntityToTableDataSet set = new ModelEntityToTableDataSet())
			{
				set.EnforceConstraints = false;
				set.ModelEntityToTable.BeginLoadData();
				// The row is looked up by the same five values that make up the key.
				adapter.Fill(set, data.ModelId, data.EntityTypeId, data.EntityId, data.TableId, data.TablePK);
				set.ModelEntityToTable.EndLoadData();
				adapter.Update(set);
			}
		}

		public bool Validate(ModelEntityToTableData data)
		{
			OutputMessages messages = new OutputMessages();
			// The messages filled by the two-argument overload are dropped here; only the boolean
			// reaches the caller.
			return Validate(data, messages);
		}
		public bool Validate(ModelEntityToTableData data, OutputMessages output)
		{
			// Returns true for any input, so both Validate overloads accept every data object.
			return true;
		}
		public ModelEntityToTableData Get(ModelEntityToTableKey key)
		{
			using (ModelEntityToTableDataReader helper = Factories.GetDataReaderFactory(key.KB).GetModelEntityToTableDataReader())
			{
				using (IDataReader reader = helper.OpenByModelIdEntityTypeIdEntityIdTableIdTablePK(key.ModelId, key.EntityTypeId, key.EntityId, key.TableId, key.TablePK))
				{
					// Returns the first matching row only; if the reader finds none, the method
					// falls through to null.
					if (reader.Read())
					{
						return GetData(key.KB, reader);
					}
				}
			}
			return null;
		}

		public IEnumerable<ModelEntityToTableData> GetByKB(string kB)
		{
			using (ModelEntityToTableDataReader helper = Factories.GetDataReaderFactory(kB).GetModelEntityToTableDataReader())
			{
				// The method is an iterator, so the helper and reader open on the first MoveNext
				// and stay open until the enumeration ends or the enumerator is disposed.
				using (IDataReader reader = helper.Open())
				{
					while (reader.Read())
					{
						yield return GetData(kB, reader);
					}
				}
			}
		}

		public IEnumerable<ModelEntityToTableData> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			using (ModelEntityToTableDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityToTableDataReader())
			{
				// Yields every table row mapped to this entity within the model.
				using (IDataReader reader = helper.OpenByModelIdEntityTypeIdEntityId(udmModel.Id, udmEntity.EntityTypeId, udmEntity.Id))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}

		public IEnumerable<ModelEntityToTableData> GetByUdmModel_TableId_TablePK(UdmModelKey udmModel, int tableId, string tablePK)
		{
			using (ModelEntityToTableDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityToTableDataReader())
			{
				// Works in the reverse direction: starting from a table id and primary-key string,
				// it yields the model's entities mapped to that table row.
				using (IDataReader reader = helper.OpenByModelIdTableIdTablePK(udmModel.Id, tableId, tablePK))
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
