// Generated data classes of the KB table [Entity] (written from the mappers that use them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	public class EntityDataSet : DataSet
	{
		public EntityDataSet()
		{
			// A one-table set; the Entity property finds the table by the name it was added under.
			DataSetName = "EntityDataSet";
			Tables.Add(new EntityDataTable());
		}

		public EntityDataTable Entity
		{
			get { return (EntityDataTable)Tables["Entity"]; }
		}

		public class EntityDataTable : GxDataTable<EntityRow>
		{
			public EntityDataTable() : base("Entity")
			{
				Columns.Add("EntityTypeId", typeof(int));
				Columns.Add("EntityId", typeof(int));
				Columns.Add("EntityGuid", typeof(string));
				Columns.Add("EntityLastVersionId", typeof(int));
				// Type and id together are the table's key, so the guid is not unique by key, and
				// OpenByEntityGuid may return more than one row.
				PrimaryKey = new[] { Columns["EntityTypeId"], Columns["EntityId"] };
			}

			public EntityRow NewEntityRow()
			{
				return (EntityRow)NewRow();
			}

			public EntityRow AddEntityRow(int entityTypeId, int entityId, string entityGuid, int entityLastVersionId)
			{
				// Sets all four columns before adding, so the row enters the table complete and is
				// marked as added for the adapter's next Update.
				EntityRow row = NewEntityRow();
				row.EntityTypeId = entityTypeId;
				row.EntityId = entityId;
				row.EntityGuid = entityGuid;
				row.EntityLastVersionId = entityLastVersionId;
				Rows.Add(row);
				return row;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new EntityRow(builder);
			}
		}

		public class EntityRow : DataRow
		{
			internal EntityRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int EntityTypeId
			{
				get { return this["EntityTypeId"] is DBNull ? default(int) : (int)this["EntityTypeId"]; }
				set { this["EntityTypeId"] = (object)value ?? DBNull.Value; }
			}

			public int EntityId
			{
				get { return this["EntityId"] is DBNull ? default(int) : (int)this["EntityId"]; }
				set { this["EntityId"] = (object)value ?? DBNull.Value; }
			}

			public string EntityGuid
			{
				// Unlike the int columns, null works both ways here: a null guid is stored as
				// DBNull and read back as null.
				get { return this["EntityGuid"] is DBNull ? default(string) : (string)this["EntityGuid"]; }
				set { this["EntityGuid"] = (object)value ?? DBNull.Value; }
			}

			public int EntityLastVersionId
			{
				get { return this["EntityLastVersionId"] is DBNull ? default(int) : (int)this["EntityLastVersionId"]; }
				set { this["EntityLastVersionId"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public interface IEntityDataAdapter
	{
		void Fill(EntityDataSet dataSet, int entityTypeId, int entityId);
		/// <summary>
		/// Fill and FillByEntityTypeIdEntityId filter on the same two columns, because KeyColumns
		/// equals the list written out in FillByEntityTypeIdEntityId, so the two behave alike.
		/// </summary>
		void FillByEntityTypeIdEntityId(EntityDataSet dataSet, int entityTypeId, int entityId);
		void Update(EntityDataSet dataSet);
	}

	public class EntityDataAdapter : GxDataAdapter, IEntityDataAdapter
	{
		protected override string TableName
		{
			get { return "Entity"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "EntityTypeId", "EntityId" }; }
		}

		public void Fill(EntityDataSet dataSet, int entityTypeId, int entityId)
		{
			FillWhere(dataSet, KeyColumns, entityTypeId, entityId);
		}

		public void FillByEntityTypeIdEntityId(EntityDataSet dataSet, int entityTypeId, int entityId)
		{
			FillWhere(dataSet, new[] { "EntityTypeId", "EntityId" }, entityTypeId, entityId);
		}

		public void Update(EntityDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class EntityDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "Entity"; }
		}

		public IDataReader OpenByEntityTypeIdEntityId(int entityTypeId, int entityId)
		{
			return OpenWhere(new[] { "EntityTypeId", "EntityId" }, entityTypeId, entityId);
		}

		public IDataReader OpenByEntityTypeId(int entityTypeId)
		{
			// All entities of one type, with no order asked for here.
			return OpenWhere(new[] { "EntityTypeId" }, entityTypeId);
		}

		public IDataReader OpenByEntityGuid(string entityGuid)
		{
			// Filters on the guid alone, across all entity types.
			return OpenWhere(new[] { "EntityGuid" }, entityGuid);
		}

		/// <summary>
		/// The entities from the given key on, in key order.
		/// </summary>
		public IDataReader OpenByStartEntityTypeIdEntityId(int entityTypeId, int entityId)
		{
			// @p0 is used twice and @p1 once, so the call passes two values. From (3, 10) the rows
			// are (3, 10), (3, 11) and on, then (4, 1) and the higher types, while (3, 9) and (2,
			// 50) are left out.
			return OpenQuery(Select + " WHERE [EntityTypeId] > @p0 OR ([EntityTypeId] = @p0 AND [EntityId] >= @p1) ORDER BY [EntityTypeId], [EntityId]", entityTypeId, entityId);
		}
	}
}
