/*
 * Maps UdmModel records between UdmModelData objects and SQL storage, one knowledge base (KB) at a
 * time. Writes build a typed UdmModelDataSet, add rows or fill them by model id, change them, and
 * send them back through an adapter taken from Factories for the key's KB. Reads open a data
 * reader from the same factory and turn each row into UdmModelData through ReadData. Both paths
 * build the same key, name, type and parent key, and a parent id of 0 gives a null ParentIdKey.
 */
using System;
using System.Collections.Generic;
using System.Text;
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
    internal class UdmModelMapper : MarshalByRefObject, IUdmModelMapper, IUdmModelProvider
    {
        #region GetData
        /// <summary>
        /// Builds the object from a typed dataset row. The single-item Insert uses it to return the
        /// row as it stands after the adapter update.
        /// </summary>
        private UdmModelData GetData(string kb, gxioSQL.UdmModelDataSet.UdmModelRow row)
        {
            UdmModelData result = UdmModelData.CreateUdmModelData();
            result.Key = UdmModelData.CreateKey(kb, row.ModelId);
            result.Name = row.ModelName;
            result.Type = row.ModelType;
			result.ParentIdKey = row.ModelParentId != 0 ? UdmModelData.CreateKey(kb, row.ModelParentId) : null;
			
            
            return result;
        }

        private UdmModelData GetData(string kb, IDataReader reader)
        {
            UdmModelData result = UdmModelData.CreateUdmModelData();
            ReadData(kb, result, reader);
            return result;
        }

        /// <summary>
        /// Reads the current reader row by column name into an existing object, so the reader must
        /// expose ModelId, ModelName, ModelType and ModelParentId. For example, ModelParentId 7
        /// gives the key (kb, 7), and 0 gives null.
        /// </summary>
        internal static void ReadData(string kb, UdmModelData data, IDataReader reader)
        {
            data.Key = UdmModelData.CreateKey(kb, gxioSQL.DataReaderExtensions.GetInt32(reader, "ModelId"));
            data.Name = gxioSQL.DataReaderExtensions.GetString(reader, "ModelName");
            data.Type = gxioSQL.DataReaderExtensions.GetInt32(reader, "ModelType");
			int parentId = gxioSQL.DataReaderExtensions.GetInt32(reader, "ModelParentId");
			data.ParentIdKey = parentId != 0 ? UdmModelData.CreateKey(kb, parentId) : null;
			
        }
        #endregion

        #region Mapper members

        /// <summary>
        /// Bulk insert through one adapter call. An empty list still builds the dataset but sends
        /// nothing to the database.
        /// </summary>
        public void Insert(List<UdmModelData> datas)
        {
            SqlGxDataAdapter adapter = new SqlGxDataAdapter();
            adapter.TableName = "UdmModel";

            using (gxioSQL.UdmModelDataSet dataSet = new gxioSQL.UdmModelDataSet())
            {
                // Constraint checks are off, so the rows are added without the dataset validating
                // them.
                dataSet.EnforceConstraints = false;

                foreach (UdmModelData data in datas)
                {
                    dataSet.UdmModel.AddUdmModelRow(data.Id, data.Name, data.Type, data.ParentId);
                }

                adapter.DataTable = dataSet.UdmModel;
                if(datas.Count > 0)
                {
                    try
                    {
                        // Each row goes to the first item's KB, even if later items carry another
                        // KB.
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
        
        /// <summary>
        /// The returned object is rebuilt from the dataset row after Update, not copied from the
        /// input.
        /// </summary>
        public UdmModelData Insert(UdmModelData data)
        {
			gxioSQL.IUdmModelDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetUdmModelDataAdapter();

            using (gxioSQL.UdmModelDataSet dataSet = new gxioSQL.UdmModelDataSet())
            {
                dataSet.EnforceConstraints = false;

                dataSet.UdmModel.AddUdmModelRow(data.Id, data.Name, data.Type, data.ParentId);
                adapter.Update(dataSet);

                return GetData(data.KB, dataSet.UdmModel[0]);
            }
        }

        /// <summary>
        /// Loads the row by id, marks it deleted and lets Update send the delete. If no row has
        /// that id, indexing [0] throws.
        /// </summary>
        public void Delete(UdmModelData data)
        {
			gxioSQL.IUdmModelDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetUdmModelDataAdapter();

            using (gxioSQL.UdmModelDataSet dataSet = new gxioSQL.UdmModelDataSet())
            {
                dataSet.EnforceConstraints = false;

                // BeginLoadData suspends notifications, index upkeep and constraints while Fill
                // loads. EndLoadData turns them back on.
                dataSet.UdmModel.BeginLoadData();
                adapter.Fill(dataSet, data.Id);
                dataSet.UdmModel.EndLoadData();

                dataSet.UdmModel[0].Delete();
                adapter.Update(dataSet);
            }
        }

        /// <summary>
        /// Loads the stored row, overwrites only name, type and parent id, and writes it back. If
        /// no row matches the id, [0] throws.
        /// </summary>
        public void Update(UdmModelData data)
        {
			gxioSQL.IUdmModelDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetUdmModelDataAdapter();

            using (gxioSQL.UdmModelDataSet dataSet = new gxioSQL.UdmModelDataSet())
            {
                dataSet.EnforceConstraints = false;

                dataSet.UdmModel.BeginLoadData();
                adapter.Fill(dataSet, data.Id);
                dataSet.UdmModel.EndLoadData();

                
                dataSet.UdmModel[0].ModelName = data.Name;
                dataSet.UdmModel[0].ModelType = data.Type;
				dataSet.UdmModel[0].ModelParentId = data.ParentId;
				
                adapter.Update(dataSet);
            }
        }

        /// <summary>
        /// Validates with a fresh message list that is then discarded, so only the boolean result
        /// reaches the caller.
        /// </summary>
        public bool Validate(UdmModelData data)
        {
            OutputMessages messages = new OutputMessages();
            return this.Validate(data, messages);
        }
        
        /// <summary>
        /// Returns true for any data and adds no messages to output.
        /// </summary>
        public bool Validate(UdmModelData data, OutputMessages output)
        {
            bool retValue = true;
            

            return retValue;
        }

        /// <summary>
        /// Returns null when the reader has no row for the key's id. Otherwise it maps only the
        /// first row.
        /// </summary>
        public UdmModelData Get(UdmModelKey key)
        {
            using (gxioSQL.UdmModelDataReader helper = Factories.GetDataReaderFactory(key.KB).GetUdmModelDataReader())
            using (IDataReader reader = helper.OpenByModelId(key.Id))
            {
                if (reader.Read())
                {
                    return GetData(key.KB, reader);
                }
            }
            return null;
        }
       
             /// <summary>
             /// The iterator runs deferred. The helper and reader stay open until enumeration ends
             /// or the enumerator is disposed.
             /// </summary>
             public IEnumerable<UdmModelData> GetByKB(string kB)
        {
            using (gxioSQL.UdmModelDataReader helper = Factories.GetDataReaderFactory(kB).GetUdmModelDataReader())
            using (IDataReader reader = helper.Open())
            {
                while (reader.Read())
                {
                    yield return GetData(kB, reader);
                }
            }
        }

        /// <summary>
        /// Same deferred pattern, filtered by model name. It may yield zero or several models.
        /// </summary>
        public IEnumerable<UdmModelData> GetByKB_ModelName(string kB, string modelName)
        {
            using (gxioSQL.UdmModelDataReader helper = Factories.GetDataReaderFactory(kB).GetUdmModelDataReader())
            using (IDataReader reader = helper.OpenByModelName(modelName))
            {
                while (reader.Read())
                {
                    yield return GetData(kB, reader);
                }
            }
        }

        #endregion
    }
}
