/*
 * Stores and reads rows of the ModelEntityProperty table as EntityPropertyData objects, each
 * routed to the database of the KB string in its key. Reads open a reader helper from Factories
 * and turn each row into an object through ReadData. Single-row writes fill or build a typed
 * dataset and save it with the adapter's Update, while the list Insert sends all rows through
 * SqlGxDataAdapter. Copies run one INSERT…SELECT statement on the server. The sequence-returning
 * getters are lazy iterators, so their connection stays open until enumeration ends or the
 * enumerator is disposed.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Jalnora.Common.Framework.Storage;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Layers;
using Jalnora.Udm.Architecture.Layers.Mappers;
using Jalnora.Udm.Architecture.Layers.Providers;
using Jalnora.Common.Diagnostics;

using gxioSQL;
using gxioSQL.Design;

namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// Deriving from MarshalByRefObject lets callers in another application domain use an instance
	/// by reference instead of a serialized copy.
	/// </summary>
	internal class EntityPropertyMapper : MarshalByRefObject, IEntityPropertyMapper, IEntityPropertyProvider
	{
		#region Private

		/// <summary>
		/// Builds the object from a typed dataset row; the single-row Insert uses it to return what
		/// was written.
		/// </summary>
		EntityPropertyData GetData(string kb, ModelEntityPropertyDataSet.ModelEntityPropertyRow row)
		{
			EntityPropertyData data = EntityPropertyData.CreateEntityPropertyData();

			data.Key = EntityPropertyData.CreateKey(kb, row.ModelId, row.EntityTypeId, row.EntityId, row.ModelEntityPropertyId);
			data.PropertyValueShort = row.ModelEntityPropertyValueShort;
			data.PropertyValue = row.ModelEntityPropertyValue;

			return data;
		}

		EntityPropertyData GetData(string kb, IDataReader reader)
		{
			EntityPropertyData data = EntityPropertyData.CreateEntityPropertyData();
			ReadData(kb, data, reader);
			return data;
		}
		/// <summary>
		/// Internal and static so other code in the assembly can fill an existing object; the
		/// column names must match those returned by the reader helper's queries.
		/// </summary>
		internal static void ReadData(string kb, EntityPropertyData data, IDataReader reader)
		{
			data.Key = EntityPropertyData.CreateKey(kb, reader.GetInt32("ModelId"), reader.GetInt32("EntityTypeId"), reader.GetInt32("EntityId"), reader.GetInt32("ModelEntityPropertyId"));
			data.PropertyValueShort = reader.GetString("ModelEntityPropertyValueShort");
			data.PropertyValue = reader.GetString("ModelEntityPropertyValue");
		}
		#endregion

		#region IEntityPropertyMapper Members

		/// <summary>
		/// Writes every item over the connection of the first item's KB, so all items should share
		/// one KB. Each item's PropertyValueShort is overwritten as a side effect.
		/// </summary>
		public void Insert(List<EntityPropertyData> datas)
		{
			SqlGxDataAdapter dataAdapter = new SqlGxDataAdapter();
			dataAdapter.TableName = "ModelEntityProperty";

			using (ModelEntityPropertyDataSet classVsknowledgeBase = new ModelEntityPropertyDataSet())
			{
				// Turns off the dataset's own constraint checks while rows are added, leaving key
				// checks to the database.
				classVsknowledgeBase.EnforceConstraints = false;
				foreach (EntityPropertyData data in datas)
				{
					// Only values of 25 characters or fewer are kept as the short value: "abc"
					// stays "abc", a 30-character value gets an empty short value. A null
					// PropertyValue throws here.
					data.PropertyValueShort = data.PropertyValue.Length > 25 ? string.Empty : data.PropertyValue;
					classVsknowledgeBase.ModelEntityProperty.AddModelEntityPropertyRow(data.ModelId, data.EntityTypeId, data.EntityId, data.PropertyId, data.PropertyValueShort, data.PropertyValue);
				}
				dataAdapter.DataTable = classVsknowledgeBase.ModelEntityProperty;
				// An empty list adds no rows and makes no database call; the guard also protects
				// the datas[0] access.
				if (datas.Count > 0)
				{
					try
					{
						dataAdapter.Connection = datas[0].Key.KB;
						dataAdapter.ExecuteInsert(KnowledgeBaseData.GetConnection(datas[0].Key.KB));
					}
					catch
					{
						throw;
					}
				}
			}
		}

		/// <summary>
		/// Applies the same 25-character rule as the list Insert, then returns a new object built
		/// from the saved dataset row rather than the argument.
		/// </summary>
		public EntityPropertyData Insert(EntityPropertyData data)
		{
			IModelEntityPropertyDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityPropertyDataAdapter();
			using (ModelEntityPropertyDataSet classVsknowledgeBase = new ModelEntityPropertyDataSet())
			{

				classVsknowledgeBase.EnforceConstraints = false;
				data.PropertyValueShort = data.PropertyValue.Length > 25 ? string.Empty : data.PropertyValue;
				classVsknowledgeBase.ModelEntityProperty.AddModelEntityPropertyRow(data.ModelId, data.EntityTypeId, data.EntityId, data.PropertyId, data.PropertyValueShort, data.PropertyValue);
				adapter.Update(classVsknowledgeBase);

				return GetData(data.KB, classVsknowledgeBase.ModelEntityProperty[0]);
			}
		}

		/// <summary>
		/// Loads the single row matching the full key and marks it deleted before Update. If no row
		/// matches, indexing [0] throws instead of doing nothing.
		/// </summary>
		public void Delete(EntityPropertyData data)
		{
			IModelEntityPropertyDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityPropertyDataAdapter();
			using (ModelEntityPropertyDataSet classVsknowledgeBase = new ModelEntityPropertyDataSet())
			{

				classVsknowledgeBase.EnforceConstraints = false;

				// BeginLoadData suspends notifications and index upkeep while Fill adds rows;
				// EndLoadData turns them back on before the row is touched.
				classVsknowledgeBase.ModelEntityProperty.BeginLoadData();
				adapter.Fill(classVsknowledgeBase, data.ModelId, data.EntityTypeId, data.EntityId, data.PropertyId);
				classVsknowledgeBase.ModelEntityProperty.EndLoadData();
				classVsknowledgeBase.ModelEntityProperty[0].Delete();

				adapter.Update(classVsknowledgeBase);
			}
		}

		/// <summary>
		/// Removes every property row of the model in one call through the reader helper.
		/// </summary>
		public void DeleteByUdmModel(UdmModelKey udmModel)
		{
			using (ModelEntityPropertyDataReader reader = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityPropertyDataReader())
			{
				reader.DeleteByModelId(udmModel.Id);
			}
		}

		public void CopyByUdmModel(UdmModelKey srcUdmModel, UdmModelKey destUdmModel)
		{
			string fields = "ModelId, EntityTypeId, EntityId, ModelEntityPropertyId, ModelEntityPropertyValueShort, ModelEntityPropertyValue";
			// Replaces the ModelId column with the destination id as a literal in the select list,
			// so each copied row gets the new model id. Other column names do not contain
			// "ModelId" and stay untouched.
			fields = fields.Replace("ModelId", destUdmModel.Id.ToString());
			// With source 3 and destination 7 this gives "… SELECT 7, EntityTypeId, EntityId,
			// ModelEntityPropertyId, … FROM ModelEntityProperty WHERE (ModelId=3)".
			string strSelect = string.Format("INSERT INTO ModelEntityProperty (ModelId, EntityTypeId, EntityId, ModelEntityPropertyId, ModelEntityPropertyValueShort, ModelEntityPropertyValue) SELECT {0} FROM ModelEntityProperty WHERE (ModelId={1})",
				fields, srcUdmModel.Id);

			// Runs on the source KB's connection only, so both models must be in the same
			// database.
			IDbCommand dbCommand = Factories.GetFactory(srcUdmModel.KB).GetCommandFromSelect(strSelect);
			try
			{
				// Allows up to 300 seconds for the copy. The finally block disposes the command
				// whether or not it fails.
				dbCommand.CommandTimeout = 300;
				dbCommand.ExecuteNonQuery();
			}
			finally
			{
				if (dbCommand != null)
				{
					dbCommand.Dispose();
				}
			}
		}

		public void DeleteByUdmModel_UdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			using (ModelEntityPropertyDataReader reader = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityPropertyDataReader())
			{
				reader.DeleteByModelIdEntityTypeIdEntityId(udmModel.Id, udmEntity.EntityTypeId, udmEntity.Id);
			}
		}

		/// <summary>
		/// Copies every property of one entity onto another entity, which may be in another model.
		/// The command uses the source KB.
		/// </summary>
		public void CopyByUdmModel_UdmEntity(UdmModelKey srcUdmModel, Architecture.Common.Keys.UdmEntityKey srcUdmEntity, UdmModelKey destUdmModel, Architecture.Common.Keys.UdmEntityKey destUdmEntity)
		{
			string fields = "ModelId, EntityTypeId, EntityId, ModelEntityPropertyId, ModelEntityPropertyValueShort, ModelEntityPropertyValue";
			// As in CopyByUdmModel, ModelId is swapped for the destination id, and EntityTypeId and
			// EntityId for those of destUdmEntity.
			fields = fields.Replace("ModelId", destUdmModel.Id.ToString());
			fields = fields.Replace("EntityTypeId", destUdmEntity.EntityTypeId.ToString());
			fields = fields.Replace("EntityId", destUdmEntity.Id.ToString());
			// For destination model 7, entity type 2 and entity 40 the select list becomes "7, 2,
			// 40, ModelEntityPropertyId, …", filtered by the source model, type and id.
			string strSelect = string.Format("INSERT INTO ModelEntityProperty (ModelId, EntityTypeId, EntityId, ModelEntityPropertyId, ModelEntityPropertyValueShort, ModelEntityPropertyValue) SELECT {0} FROM ModelEntityProperty WHERE (ModelId={1} and EntityTypeId={2} and EntityId={3})",
				fields, srcUdmModel.Id, srcUdmEntity.EntityTypeId, srcUdmEntity.Id);

			IDbCommand dbCommand = Factories.GetFactory(srcUdmModel.KB).GetCommandFromSelect(strSelect);
			try
			{
				dbCommand.CommandTimeout = 300;
				dbCommand.ExecuteNonQuery();
			}
			finally
			{
				if (dbCommand != null)
				{
					dbCommand.Dispose();
				}
			}
		}

		/// <summary>
		/// Loads the existing row and overwrites both value columns with the caller's values as
		/// given. Unlike the inserts, PropertyValueShort is not recomputed. A missing row makes the
		/// [0] access throw.
		/// </summary>
		public void Update(EntityPropertyData data)
		{
			IModelEntityPropertyDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetModelEntityPropertyDataAdapter();
			using (ModelEntityPropertyDataSet classVsknowledgeBase = new ModelEntityPropertyDataSet())
			{
				classVsknowledgeBase.EnforceConstraints = false;
				classVsknowledgeBase.ModelEntityProperty.BeginLoadData();

				adapter.Fill(classVsknowledgeBase, data.ModelId, data.EntityTypeId, data.EntityId, data.PropertyId);

				classVsknowledgeBase.ModelEntityProperty.EndLoadData();

				classVsknowledgeBase.ModelEntityProperty[0].ModelEntityPropertyValueShort = data.PropertyValueShort;
				classVsknowledgeBase.ModelEntityProperty[0].ModelEntityPropertyValue = data.PropertyValue;

				adapter.Update(classVsknowledgeBase);
			}
		}

		#endregion

		#region IEntityPropertyValidator Members

		/// <summary>
		/// Uses a throwaway message list, so callers get only the result of the two-argument
		/// overload.
		/// </summary>
		public bool Validate(EntityPropertyData data)
		{
			OutputMessages results = new OutputMessages();
			return Validate(data, results);
		}

		/// <summary>
		/// Returns true for every input and adds nothing to output.
		/// </summary>
		public bool Validate(EntityPropertyData data, OutputMessages output)
		{
			return true;
		}

		#endregion

		#region IEntityPropertyProvider Members

		/// <summary>
		/// Reads at most one row; returns null when nothing matches the key.
		/// </summary>
		public EntityPropertyData Get(EntityPropertyKey key)
		{
			using (ModelEntityPropertyDataReader helper = Factories.GetDataReaderFactory(key.KB).GetModelEntityPropertyDataReader())
			{
				using (IDataReader reader = helper.OpenByModelIdEntityTypeIdEntityIdModelEntityPropertyId(key.ModelId, key.EntityTypeId, key.EntityId, key.PropertyId))
				{
					if (reader.Read())
					{
						return GetData(key.KB, reader);
					}
				}
			}
			return null;
		}

		/// <summary>
		/// No connection is opened until enumeration starts. Stopping early still disposes the
		/// reader and helper when the enumerator is disposed.
		/// </summary>
		public IEnumerable<EntityPropertyData> GetByKB(string kB)
		{
			using (ModelEntityPropertyDataReader helper = Factories.GetDataReaderFactory(kB).GetModelEntityPropertyDataReader())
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
		/// Yields every property of one entity within the model.
		/// </summary>
		public IEnumerable<EntityPropertyData> GetByUdmModelUdmEntity(UdmModelKey udmModel, UdmEntityKey udmEntity)
		{
			using (ModelEntityPropertyDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityPropertyDataReader())
			{
				using (IDataReader reader = helper.OpenByModelIdEntityTypeIdEntityId(udmModel.Id, udmEntity.EntityTypeId, udmEntity.Id))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}

		/// <summary>
		/// Yields every property row of the model, across all entities.
		/// </summary>
		public IEnumerable<EntityPropertyData> GetByUdmModel(UdmModelKey udmModel)
		{
			using (ModelEntityPropertyDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityPropertyDataReader())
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
		/// Yields one property id's rows for all entities of the model.
		/// </summary>
		public IEnumerable<EntityPropertyData> GetByUdmModel_ModelEntityPropertyId(UdmModelKey udmModel, int modelEntityPropertyId)
		{
			using (ModelEntityPropertyDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityPropertyDataReader())
			{
				using (IDataReader reader = helper.OpenByModelIdModelEntityPropertyId(udmModel.Id, modelEntityPropertyId))
				{
					while (reader.Read())
					{
						yield return GetData(udmModel.KB, reader);
					}
				}
			}
		}

		/// <summary>
		/// Matches on the stored short value. Values longer than 25 characters are inserted with an
		/// empty short value, so searching for "" also returns those long-valued rows.
		/// </summary>
		public IEnumerable<EntityPropertyData> GetByUdmModel_ModelEntityPropertyId_ModelEntityPropertyValueShort(UdmModelKey udmModel, int modelEntityPropertyId, string modelEntityPropertyValueShort)
		{
			using (ModelEntityPropertyDataReader helper = Factories.GetDataReaderFactory(udmModel.KB).GetModelEntityPropertyDataReader())
			{
				using (IDataReader reader = helper.OpenByModelIdModelEntityPropertyIdModelEntityPropertyValueShort(udmModel.Id, modelEntityPropertyId, modelEntityPropertyValueShort))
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
