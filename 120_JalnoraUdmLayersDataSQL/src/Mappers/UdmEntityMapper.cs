/*
 * Moves entities between the SQL store and UdmEntityData. Inserts, updates and deletes go through
 * the Entity data set and its adapter. Lookups go through an EntityDataReader whose rows become
 * data objects. Insert depends on SetId running first against the entity type row. The lookups
 * that return many rows are iterators and reach the database only once they are enumerated.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Jalnora.Common.Diagnostics;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Layers.Mappers;
using Jalnora.Udm.Architecture.Layers.Providers;
using gxioSQL;

namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// Entity rows of the SQL store: ReadData fills an entity from the Entity columns of a reader row
	/// (EntityVersionMapper reads them joined to each version). An entity inserted without an id takes
	/// the next one of its type (EntityTypeLastObjectId, raised to every id stored).
	/// </summary>
	internal class UdmEntityMapper : System.MarshalByRefObject, IUdmEntityMapper, IUdmEntityProvider
	{
		internal static void ReadData(string kb, UdmEntityData data, IDataReader reader)
		{
			data.Key = UdmEntityData.CreateKey(kb, reader.GetInt32("EntityTypeId"), reader.GetInt32("EntityId"));
			data.LastVersionId = reader.GetInt32("EntityLastVersionId");
			data.GUID = reader.GetString("EntityGuid");
		}

		private UdmEntityData GetData(string kb, IDataReader reader)
		{
			UdmEntityData data = UdmEntityData.CreateUdmEntityData();
			ReadData(kb, data, reader);
			return data;
		}

		/// <summary>
		/// Builds the result of Insert from the row just added, so it carries the id that SetId
		/// chose.
		/// </summary>
		private UdmEntityData GetData(string kb, EntityDataSet.EntityRow row)
		{
			UdmEntityData data = UdmEntityData.CreateUdmEntityData();
			data.Key = UdmEntityData.CreateKey(kb, row.EntityTypeId, row.EntityId);
			data.LastVersionId = row.EntityLastVersionId;
			data.GUID = row.EntityGuid;
			return data;
		}

		/// <summary>
		/// Gives the entity the next id of its type when it has none, and keeps the type's last
		/// object id at or above the entity's id.
		/// </summary>
		internal static void SetId(UdmEntityData data)
		{
			// Worked case with a last object id of 41. An entity with id 0 gets 42 and the counter
			// becomes 42. One with id 50 keeps 50 and raises the counter to 50. One with id 30
			// keeps 30, and the counter stays 41.
			EntityTypeDataAdapter adapter = new EntityTypeDataAdapter();
			using (EntityTypeDataSet ds = new EntityTypeDataSet())
			{
				ds.EnforceConstraints = false;
				ds.EntityType.BeginLoadData();
				adapter.Fill(ds, data.TypeId);
				ds.EntityType.EndLoadData();
				// With no row for the type, the id is left as it is, 0 included, and no counter is
				// written.
				if (ds.EntityType.Count == 0)
					return;
				int lastObjectId = ds.EntityType[0].EntityTypeLastObjectId;
				if (data.Id == 0)
					data.Id = lastObjectId + 1;
				if (data.Id > lastObjectId)
				{
					ds.EntityType[0].EntityTypeLastObjectId = data.Id;
					adapter.Update(ds);
				}
			}
		}

		#region IUdmEntityMapper Members

		public void Insert(List<UdmEntityData> datas)
		{
			foreach (UdmEntityData data in datas)
				Insert(data);
		}

		public UdmEntityData Insert(UdmEntityData data)
		{
			// Must come first: the row is built from data.Id, which SetId may have just set on the
			// caller's object.
			SetId(data);
			EntityDataAdapter adapter = new EntityDataAdapter();
			using (EntityDataSet ds = new EntityDataSet())
			{
				ds.EnforceConstraints = false;
				ds.Entity.AddEntityRow(data.TypeId, data.Id, data.GUID, data.LastVersionId);
				adapter.Update(ds);
				return GetData(data.KB, ds.Entity[0]);
			}
		}

		public void Delete(UdmEntityData data)
		{
			EntityDataAdapter adapter = new EntityDataAdapter();
			using (EntityDataSet ds = new EntityDataSet())
			{
				ds.EnforceConstraints = false;
				ds.Entity.BeginLoadData();
				adapter.Fill(ds, data.TypeId, data.Id);
				ds.Entity.EndLoadData();
				// Expects the key to have matched a row. Row 0 is marked deleted and the adapter's
				// Update removes it.
				ds.Entity[0].Delete();
				adapter.Update(ds);
			}
		}

		/// <summary>
		/// The guid and the last version id are written; the key is how the row is found.
		/// </summary>
		public void Update(UdmEntityData data)
		{
			EntityDataAdapter adapter = new EntityDataAdapter();
			using (EntityDataSet ds = new EntityDataSet())
			{
				ds.EnforceConstraints = false;
				ds.Entity.BeginLoadData();
				adapter.Fill(ds, data.TypeId, data.Id);
				ds.Entity.EndLoadData();
				ds.Entity[0].EntityGuid = data.GUID;
				ds.Entity[0].EntityLastVersionId = data.LastVersionId;
				adapter.Update(ds);
			}
		}

		public bool Validate(UdmEntityData data)
		{
			return Validate(data, new OutputMessages());
		}

		public bool Validate(UdmEntityData data, OutputMessages output)
		{
			return true;
		}

		#endregion

		#region IUdmEntityProvider Members

		public UdmEntityData Get(UdmEntityKey key)
		{
			// Selects the KB's connection before the reader opens, and returns null when no row
			// has this key.
			GxConnectionProvider.SetCurrentConnection(key.KB);
			using (EntityDataReader helper = new EntityDataReader())
			using (IDataReader reader = helper.OpenByEntityTypeIdEntityId(key.TypeId, key.Id))
			{
				if (reader.Read())
					return GetData(key.KB, reader);
			}
			return null;
		}

		public IEnumerable<UdmEntityData> GetByType(EntityTypeKey type)
		{
			// Because this is an iterator, the connection is set only when enumeration starts, not
			// when GetByType is called.
			GxConnectionProvider.SetCurrentConnection(type.KB);
			using (EntityDataReader helper = new EntityDataReader())
			using (IDataReader reader = helper.OpenByEntityTypeId(type.Id))
			{
				while (reader.Read())
					yield return GetData(type.KB, reader);
			}
		}

		/// <summary>
		/// Returns the first entity at or after the key in type-then-id order. From (3, 10) it
		/// gives (3, 10) if stored, else the next id of type 3, else the first entity of a higher
		/// type, and null past the end.
		/// </summary>
		public UdmEntityData GetByStartEntity(UdmEntityKey startEntity)
		{
			GxConnectionProvider.SetCurrentConnection(startEntity.KB);
			using (EntityDataReader helper = new EntityDataReader())
			using (IDataReader reader = helper.OpenByStartEntityTypeIdEntityId(startEntity.TypeId, startEntity.Id))
			{
				if (reader.Read())
					return GetData(startEntity.KB, reader);
			}
			return null;
		}

		/// <summary>
		/// Only the first row with this guid is returned; the table's key does not make guids
		/// unique.
		/// </summary>
		public UdmEntityData GetByKB_EntityGuid(string kB, string entityGuid)
		{
			GxConnectionProvider.SetCurrentConnection(kB);
			using (EntityDataReader helper = new EntityDataReader())
			using (IDataReader reader = helper.OpenByEntityGuid(entityGuid))
			{
				if (reader.Read())
					return GetData(kB, reader);
			}
			return null;
		}

		public IEnumerable<UdmEntityData> GetByKB(string kB)
		{
			// All entities of the KB, read lazily, with the connection set when enumeration
			// begins.
			GxConnectionProvider.SetCurrentConnection(kB);
			using (EntityDataReader helper = new EntityDataReader())
			using (IDataReader reader = helper.Open())
			{
				while (reader.Read())
					yield return GetData(kB, reader);
			}
		}

		#endregion
	}
}
