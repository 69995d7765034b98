// Generated data classes of the KB table [EntityType] (written from the mappers that use them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Holds one EntityTypeDataTable. The constructor adds it, so the typed EntityType property
	/// below finds a table of that type in any set built here.
	/// </summary>
	public class EntityTypeDataSet : DataSet
	{
		public EntityTypeDataSet()
		{
			DataSetName = "EntityTypeDataSet";
			Tables.Add(new EntityTypeDataTable());
		}

		public EntityTypeDataTable EntityType
		{
			// The cast depends on the table being registered under the name "EntityType", which
			// the table passes to its base constructor. If the names differ, the indexer returns
			// null.
			get { return (EntityTypeDataTable)Tables["EntityType"]; }
		}

		public class EntityTypeDataTable : GxDataTable<EntityTypeRow>
		{
			public EntityTypeDataTable() : base("EntityType")
			{
				DataColumn entityTypeIdColumn = Columns.Add("EntityTypeId", typeof(int));
				// New rows take ids from -1 downward (-1, -2, -3, …). Rows added before saving
				// therefore have distinct primary key values without the store supplying one.
				entityTypeIdColumn.AutoIncrement = true;
				entityTypeIdColumn.AutoIncrementSeed = -1;
				entityTypeIdColumn.AutoIncrementStep = -1;
				Columns.Add("EntityTypeName", typeof(string));
				Columns.Add("EntityTypeNamespace", typeof(string));
				Columns.Add("EntityTypeLastObjectId", typeof(int));
				Columns.Add("EntityTypeIsModelable", typeof(int));
				Columns.Add("EntityTypeIsInternalNode", typeof(int));
				// With this key, DataTable rejects a second row with the same EntityTypeId by
				// throwing ConstraintException, and the column no longer accepts DBNull.
				PrimaryKey = new[] { Columns["EntityTypeId"] };
			}

			public EntityTypeRow NewEntityTypeRow()
			{
				return (EntityTypeRow)NewRow();
			}

			/// <summary>
			/// No id is passed, so EntityTypeId comes from the negative auto-increment. On a fresh
			/// table, the first two calls give rows -1 and -2.
			/// </summary>
			public EntityTypeRow AddEntityTypeRow(string entityTypeName, string entityTypeNamespace, int entityTypeLastObjectId, int entityTypeIsModelable, int entityTypeIsInternalNode)
			{
				EntityTypeRow row = NewEntityTypeRow();
				row.EntityTypeName = entityTypeName;
				row.EntityTypeNamespace = entityTypeNamespace;
				row.EntityTypeLastObjectId = entityTypeLastObjectId;
				row.EntityTypeIsModelable = entityTypeIsModelable;
				row.EntityTypeIsInternalNode = entityTypeIsInternalNode;
				Rows.Add(row);
				return row;
			}

			/// <summary>
			/// DataTable calls this for each row it creates, including through NewRow, so the cast
			/// in NewEntityTypeRow always gets an EntityTypeRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new EntityTypeRow(builder);
			}
		}

		public class EntityTypeRow : DataRow
		{
			internal EntityTypeRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int EntityTypeId
			{
				// A DBNull cell reads as 0, which looks the same as a stored 0. Check
				// IsNull("EntityTypeId") where the difference matters.
				get { return this["EntityTypeId"] is DBNull ? default(int) : (int)this["EntityTypeId"]; }
				// A boxed int is never null, so the ?? branch is never taken and the setter always
				// writes the number.
				set { this["EntityTypeId"] = (object)value ?? DBNull.Value; }
			}

			public string EntityTypeName
			{
				// "as string" gives null for a DBNull cell, and the setter turns null back into
				// DBNull, so a null name round-trips.
				get { return this["EntityTypeName"] as string; }
				set { this["EntityTypeName"] = (object)value ?? DBNull.Value; }
			}

			public string EntityTypeNamespace
			{
				get { return this["EntityTypeNamespace"] as string; }
				set { this["EntityTypeNamespace"] = (object)value ?? DBNull.Value; }
			}

			public int EntityTypeLastObjectId
			{
				get { return this["EntityTypeLastObjectId"] is DBNull ? default(int) : (int)this["EntityTypeLastObjectId"]; }
				set { this["EntityTypeLastObjectId"] = (object)value ?? DBNull.Value; }
			}

			public int EntityTypeIsModelable
			{
				get { return this["EntityTypeIsModelable"] is DBNull ? default(int) : (int)this["EntityTypeIsModelable"]; }
				set { this["EntityTypeIsModelable"] = (object)value ?? DBNull.Value; }
			}

			public int EntityTypeIsInternalNode
			{
				get { return this["EntityTypeIsInternalNode"] is DBNull ? default(int) : (int)this["EntityTypeIsInternalNode"]; }
				set { this["EntityTypeIsInternalNode"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public interface IEntityTypeDataAdapter
	{
		void Fill(EntityTypeDataSet dataSet, int entityTypeId);
		void Update(EntityTypeDataSet dataSet);
	}

	public class EntityTypeDataAdapter : GxDataAdapter, IEntityTypeDataAdapter
	{
		protected override string TableName
		{
			get { return "EntityType"; }
		}

		protected override string[] KeyColumns
		{
			// A new array is built on each call, so a caller that changes it does not alter the
			// key for later calls.
			get { return new[] { "EntityTypeId" }; }
		}

		/// <summary>
		/// Of the adapters shown, only this one names an identity column. It is the same column
		/// that auto-increments in the table above; the other adapters take every key value from
		/// the caller.
		/// </summary>
		protected override string IdentityColumn
		{
			get { return "EntityTypeId"; }
		}

		public void Fill(EntityTypeDataSet dataSet, int entityTypeId)
		{
			// Passes the single key column with the id, so at most one row can match.
			FillWhere(dataSet, KeyColumns, entityTypeId);
		}

		public void Update(EntityTypeDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class EntityTypeDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "EntityType"; }
		}

		public IDataReader OpenByEntityTypeId(int entityTypeId)
		{
			return OpenWhere(new[] { "EntityTypeId" }, entityTypeId);
		}

		/// <summary>
		/// Unlike the id lookup, this can match many rows: every entity type with the given flag
		/// value.
		/// </summary>
		public IDataReader OpenByEntityTypeIsModelable(int entityTypeIsModelable)
		{
			return OpenWhere(new[] { "EntityTypeIsModelable" }, entityTypeIsModelable);
		}

		public IDataReader OpenByEntityTypeName(string entityTypeName)
		{
			return OpenWhere(new[] { "EntityTypeName" }, entityTypeName);
		}

	}
}
