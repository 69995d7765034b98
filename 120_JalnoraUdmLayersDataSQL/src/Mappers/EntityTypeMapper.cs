/*
 * Maps entity-type records between the SQL store and EntityTypeData objects. Writes go through a
 * typed EntityTypeDataSet: inserts stage new rows, while update and delete first fill the one row
 * for an id, change or mark it, then hand the dataset to the knowledge base's data adapter. Reads
 * open a reader from the same knowledge base's reader factory and turn each row into an object
 * through ReadData, which reads columns by name. The knowledge base string given to each call
 * picks both factories and is stamped into every key built from the results.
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
	internal class EntityTypeMapper : MarshalByRefObject, IEntityTypeMapper, IEntityTypeProvider
	{
		/// <summary>
		/// Builds an object from a typed dataset row; the single insert uses it so the result shows
		/// the row as the adapter left it.
		/// </summary>
		private EntityTypeData GetData(string kb, EntityTypeDataSet.EntityTypeRow row)
		{
			EntityTypeData data = EntityTypeData.CreateEntityTypeData();
			data.Key = EntityTypeData.CreateKey(kb, row.EntityTypeId);
			data.Name = row.EntityTypeName;
			data.Namespace = row.EntityTypeNamespace;
			data.LastObjectId = row.EntityTypeLastObjectId;
			data.IsModelable = row.EntityTypeIsModelable;
			data.IsInternalNode = row.EntityTypeIsInternalNode;
			return data;
		}

		private EntityTypeData GetData(string kb, IDataReader reader)
		{
			EntityTypeData data = EntityTypeData.CreateEntityTypeData();
			ReadData(kb, data, reader);
			return data;
		}
		
		/// <summary>
		/// Fills an existing object from the reader's current row by column name, so any query
		/// returning these column names works; the caller must already have moved the reader onto a
		/// row with Read. The kb argument is only copied into the key.
		/// </summary>
		internal static void ReadData(string kb, EntityTypeData data, IDataReader reader)
		{
			data.Key = EntityTypeData.CreateKey(kb, reader.GetInt32("EntityTypeId"));
			data.Name = reader.GetString("EntityTypeName");
			data.Namespace = reader.GetString("EntityTypeNamespace");
			data.LastObjectId = reader.GetInt32("EntityTypeLastObjectId");
			data.IsModelable = reader.GetInt32("EntityTypeIsModelable");
			data.IsInternalNode = reader.GetInt32("EntityTypeIsInternalNode");
		}
		
		/// <summary>
		/// Bulk insert written to the first item's knowledge base; the EntityTypeId is not staged,
		/// so ids are assigned by the database, and any failure is passed on to the caller.
		/// </summary>
		public void Insert(List<EntityTypeData> datas)
		{
			SqlGxDataAdapter da = new SqlGxDataAdapter();
			da.TableName = "EntityType";
			using (EntityTypeDataSet ds = new EntityTypeDataSet())
			{
				// Turned off so that rows staged without an EntityTypeId, which AddEntityTypeRow
				// does not take, are not checked against the dataset's constraints.
				ds.EnforceConstraints = false;
				foreach (EntityTypeData data in datas)
				{
					ds.EntityType.AddEntityTypeRow(data.Name, data.Namespace, data.LastObjectId, data.IsModelable, data.IsInternalNode);
				}
				da.DataTable = ds.EntityType;
				// An empty list makes no database call; otherwise every row goes to the connection
				// of the first item's knowledge base, whatever knowledge base the other items
				// carry.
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

		public EntityTypeData Insert(EntityTypeData data)
		{
			IEntityTypeDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetEntityTypeDataAdapter();
			using (EntityTypeDataSet ds = new EntityTypeDataSet())
			{
				ds.EnforceConstraints = false;
				ds.EntityType.AddEntityTypeRow(data.Name, data.Namespace, data.LastObjectId, data.IsModelable, data.IsInternalNode);
				adapter.Update(ds);
				// Reads the staged row back after Update, so the returned key is built from the
				// row's EntityTypeId rather than from the caller's key.
				return GetData(data.KB, ds.EntityType[0]);
			}
		}

		public void Delete(EntityTypeData data)
		{
			IEntityTypeDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetEntityTypeDataAdapter();
			using (EntityTypeDataSet ds = new EntityTypeDataSet())
			{
				ds.EnforceConstraints = false;
				// BeginLoadData suspends notifications, index upkeep and constraints while the
				// fill runs; EndLoadData turns them back on.
				ds.EntityType.BeginLoadData();
				adapter.Fill(ds, data.Id);
				ds.EntityType.EndLoadData();
				// Expects the fill to have found the row, since index 0 is taken without a check;
				// Delete only marks the row, and the adapter's Update sends the delete.
				ds.EntityType[0].Delete();
				adapter.Update(ds);
			}
		}

		public void Update(EntityTypeData data)
		{
			IEntityTypeDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetEntityTypeDataAdapter();
			using (EntityTypeDataSet ds = new EntityTypeDataSet())
			{
				ds.EnforceConstraints = false;
				ds.EntityType.BeginLoadData();
				// Filling the stored row first means Update sees a modified existing row and
				// writes an update rather than an insert.
				adapter.Fill(ds, data.Id);
				ds.EntityType.EndLoadData();
				ds.EntityType[0].EntityTypeName = data.Name;
				ds.EntityType[0].EntityTypeNamespace = data.Namespace;
				ds.EntityType[0].EntityTypeLastObjectId = data.LastObjectId;
				ds.EntityType[0].EntityTypeIsModelable = data.IsModelable;
				ds.EntityType[0].EntityTypeIsInternalNode = data.IsInternalNode;
				adapter.Update(ds);
			}
		}

		public bool Validate(EntityTypeData data)
		{
			OutputMessages output = new OutputMessages();
			return Validate(data, output);
		}

		public bool Validate(EntityTypeData data, OutputMessages output)
		{
			return true;
		}

		public EntityTypeData Get(EntityTypeKey key)
		{
			using (EntityTypeDataReader helper = Factories.GetDataReaderFactory(key.KB).GetEntityTypeDataReader())
			{
				using (IDataReader reader = helper.OpenByEntityTypeId(key.Id))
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
		/// open until the loop ends or the enumerator is disposed.
		/// </summary>
		public IEnumerable<EntityTypeData> GetByKB(string kB)
		{
			using (EntityTypeDataReader helper = Factories.GetDataReaderFactory(kB).GetEntityTypeDataReader())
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
		public IEnumerable<EntityTypeData> GetByKB_EntityTypeName(string kB, string entityTypeName)
		{
			using (EntityTypeDataReader helper = Factories.GetDataReaderFactory(kB).GetEntityTypeDataReader())
			{
				using (IDataReader reader = helper.OpenByEntityTypeName(entityTypeName))
				{
					while (reader.Read())
					{
						yield return GetData(kB, reader);
					}
				}
			}
		}
		
		public IEnumerable<EntityTypeData> GetByKB_EntityTypeIsModelable(string kB, System.Int32 entityTypeIsModelable)
		{
			using (EntityTypeDataReader helper = Factories.GetDataReaderFactory(kB).GetEntityTypeDataReader())
			{
				using (IDataReader reader = helper.OpenByEntityTypeIsModelable(entityTypeIsModelable))
				{
					while (reader.Read())
					{
						yield return GetData(kB, reader);
					}
				}
			}
		}
	}
}
