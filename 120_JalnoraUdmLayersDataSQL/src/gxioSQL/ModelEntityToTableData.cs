// Generated data classes of the KB table [ModelEntityToTable] (written from the mappers that use them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Ties entities of a model to entries in [ModelEntityToTable]: each row links a model entity
	/// to a TableId and a string TablePK. Because the key covers all five columns, one entity can
	/// be tied to several TableId and TablePK pairs, and one pair can be tied to several entities.
	/// The typed table and row classes build rows in memory, and the adapter loads one link by full
	/// key and saves pending changes. The reader looks links up from the entity side or from the
	/// TableId and TablePK side, and deletes them by model or by entity.
	/// </summary>
	public class ModelEntityToTableDataSet : DataSet
	{
		public ModelEntityToTableDataSet()
		{
			DataSetName = "ModelEntityToTableDataSet";
			Tables.Add(new ModelEntityToTableDataTable());
		}

		public ModelEntityToTableDataTable ModelEntityToTable
		{
			get { return (ModelEntityToTableDataTable)Tables["ModelEntityToTable"]; }
		}

		public class ModelEntityToTableDataTable : GxDataTable<ModelEntityToTableRow>
		{
			public ModelEntityToTableDataTable() : base("ModelEntityToTable")
			{
				Columns.Add("ModelId", typeof(int));
				Columns.Add("EntityTypeId", typeof(int));
				Columns.Add("EntityId", typeof(int));
				Columns.Add("TableId", typeof(int));
				Columns.Add("TablePK", typeof(string));
				// Every column is part of the key, so a row carries nothing beyond its identity.
				// TablePK cannot hold DBNull once this key is set, and adding the same five values
				// twice throws ConstraintException.
				PrimaryKey = new[] { Columns["ModelId"], Columns["EntityTypeId"], Columns["EntityId"], Columns["TableId"], Columns["TablePK"] };
			}

			public ModelEntityToTableRow NewModelEntityToTableRow()
			{
				return (ModelEntityToTableRow)NewRow();
			}

			/// <summary>
			/// A null tablePK becomes DBNull through the setter, which the key column rejects when
			/// Rows.Add runs.
			/// </summary>
			public ModelEntityToTableRow AddModelEntityToTableRow(int modelId, int entityTypeId, int entityId, int tableId, string tablePK)
			{
				ModelEntityToTableRow row = NewModelEntityToTableRow();
				row.ModelId = modelId;
				row.EntityTypeId = entityTypeId;
				row.EntityId = entityId;
				row.TableId = tableId;
				row.TablePK = tablePK;
				Rows.Add(row);
				return row;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ModelEntityToTableRow(builder);
			}
		}

		public class ModelEntityToTableRow : DataRow
		{
			internal ModelEntityToTableRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int ModelId
			{
				get { return this["ModelId"] is DBNull ? default(int) : (int)this["ModelId"]; }
				set { this["ModelId"] = (object)value ?? DBNull.Value; }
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

			public int TableId
			{
				get { return this["TableId"] is DBNull ? default(int) : (int)this["TableId"]; }
				set { this["TableId"] = (object)value ?? DBNull.Value; }
			}

			public string TablePK
			{
				// The as-cast returns null for DBNull; rows kept in this table always have a
				// value, because the key forbids DBNull.
				get { return this["TablePK"] as string; }
				set { this["TablePK"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public interface IModelEntityToTableDataAdapter
	{
		void Fill(ModelEntityToTableDataSet dataSet, int modelId, int entityTypeId, int entityId, int tableId, string tablePK);
		void Update(ModelEntityToTableDataSet dataSet);
	}

	public class ModelEntityToTableDataAdapter : GxDataAdapter, IModelEntityToTableDataAdapter
	{
		protected override string TableName
		{
			get { return "ModelEntityToTable"; }
		}

		protected override string[] KeyColumns
		{
			// Values pair with these columns by position, so the order must match Fill's
			// arguments, with the string TablePK last.
			get { return new[] { "ModelId", "EntityTypeId", "EntityId", "TableId", "TablePK" }; }
		}

		public void Fill(ModelEntityToTableDataSet dataSet, int modelId, int entityTypeId, int entityId, int tableId, string tablePK)
		{
			// tablePK is matched as a string alongside the four ints, so a link is loaded only
			// when every part of the key is equal.
			FillWhere(dataSet, KeyColumns, modelId, entityTypeId, entityId, tableId, tablePK);
		}

		public void Update(ModelEntityToTableDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class ModelEntityToTableDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "ModelEntityToTable"; }
		}

		public IDataReader OpenByModelIdEntityTypeIdEntityId(int modelId, int entityTypeId, int entityId)
		{
			// Entity side of the lookup: returns every TableId and TablePK pair tied to one
			// entity.
			return OpenWhere(new[] { "ModelId", "EntityTypeId", "EntityId" }, modelId, entityTypeId, entityId);
		}

		public IDataReader OpenByModelIdEntityTypeIdEntityIdTableIdTablePK(int modelId, int entityTypeId, int entityId, int tableId, string tablePK)
		{
			return OpenWhere(new[] { "ModelId", "EntityTypeId", "EntityId", "TableId", "TablePK" }, modelId, entityTypeId, entityId, tableId, tablePK);
		}

		public IDataReader OpenByModelIdTableIdTablePK(int modelId, int tableId, string tablePK)
		{
			// Other side of the lookup: leaves out the entity columns, so one call can return
			// several entities tied to the same TableId and TablePK.
			return OpenWhere(new[] { "ModelId", "TableId", "TablePK" }, modelId, tableId, tablePK);
		}

		public int DeleteByModelId(int modelId)
		{
			// Matches on ModelId alone, removing every link of the model.
			return DeleteWhere(new[] { "ModelId" }, modelId);
		}

		public int DeleteByModelIdEntityTypeIdEntityId(int modelId, int entityTypeId, int entityId)
		{
			// Removes all links of one entity, whatever TableId and TablePK they point to.
			return DeleteWhere(new[] { "ModelId", "EntityTypeId", "EntityId" }, modelId, entityTypeId, entityId);
		}

	}
}
