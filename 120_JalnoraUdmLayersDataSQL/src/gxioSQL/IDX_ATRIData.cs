// Generated data classes of the normalization table [IDX_ATRI] of the earlier KB's SQL store (written from the
// record helpers of 174 and the conversion of 076 that use them): the typed data set, its data adapter and its
// data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Each row places one attri_num at one index_position of one index, within one table of one
	/// model.
	/// </summary>
	public class IDX_ATRIDataSet : DataSet
	{
		public IDX_ATRIDataSet()
		{
			DataSetName = "IDX_ATRIDataSet";
			Tables.Add(new IDX_ATRIDataTable());
		}

		public IDX_ATRIDataTable IDX_ATRI
		{
			get { return (IDX_ATRIDataTable)Tables["IDX_ATRI"]; }
		}

		public class IDX_ATRIDataTable : GxDataTable<IDX_ATRIRow>
		{
			public IDX_ATRIDataTable() : base("IDX_ATRI")
			{
				// model_id, index_id, index_position and index_order are short, limiting them to
				// 32767. The getters unbox with (short), which matches these column types.
				Columns.Add("model_id", typeof(short));
				Columns.Add("table_id", typeof(int));
				Columns.Add("index_id", typeof(short));
				Columns.Add("index_position", typeof(short));
				Columns.Add("attri_num", typeof(int));
				Columns.Add("index_order", typeof(short));
				// An index holds at most one row per position. For example, positions 1 and 2 of
				// index 3 are separate rows, and a repeated position throws ConstraintException.
				PrimaryKey = new[] { Columns["model_id"], Columns["table_id"], Columns["index_id"], Columns["index_position"] };
			}

			public IDX_ATRIRow NewIDX_ATRIRow()
			{
				return (IDX_ATRIRow)NewRow();
			}

			/// <summary>
			/// Takes a prebuilt row instead of values. It must come from NewIDX_ATRIRow of this
			/// same table and have all four key columns set, or Rows.Add throws.
			/// </summary>
			public void AddIDX_ATRIRow(IDX_ATRIRow row)
			{
				Rows.Add(row);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new IDX_ATRIRow(builder);
			}
		}

		public class IDX_ATRIRow : DataRow
		{
			internal IDX_ATRIRow(DataRowBuilder builder) : base(builder)
			{
			}

			public short model_id
			{
				get { return this["model_id"] is DBNull ? default(short) : (short)this["model_id"]; }
				set { this["model_id"] = (object)value ?? DBNull.Value; }
			}

			public int table_id
			{
				get { return this["table_id"] is DBNull ? default(int) : (int)this["table_id"]; }
				set { this["table_id"] = (object)value ?? DBNull.Value; }
			}

			public short index_id
			{
				get { return this["index_id"] is DBNull ? default(short) : (short)this["index_id"]; }
				set { this["index_id"] = (object)value ?? DBNull.Value; }
			}

			public short index_position
			{
				get { return this["index_position"] is DBNull ? default(short) : (short)this["index_position"]; }
				set { this["index_position"] = (object)value ?? DBNull.Value; }
			}

			public int attri_num
			{
				get { return this["attri_num"] is DBNull ? default(int) : (int)this["attri_num"]; }
				set { this["attri_num"] = (object)value ?? DBNull.Value; }
			}

			public short index_order
			{
				get { return this["index_order"] is DBNull ? default(short) : (short)this["index_order"]; }
				set { this["index_order"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	/// <summary>
	/// Has no interface and is not among the adapters IDataAdapterFactory returns.
	/// </summary>
	public class IDX_ATRIDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "IDX_ATRI"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "model_id", "table_id", "index_id", "index_position" }; }
		}

		public void FillBymodel_idtable_idindex_id(IDX_ATRIDataSet dataSet, short model_id, int table_id, short index_id)
		{
			// Uses a three-column prefix of the key, so it loads every position of one index.
			FillWhere(dataSet, new[] { "model_id", "table_id", "index_id" }, model_id, table_id, index_id);
		}

		public void FillBymodel_idtable_idindex_idindex_position(IDX_ATRIDataSet dataSet, short model_id, int table_id, short index_id, short index_position)
		{
			// Uses the full key, so at most one row is loaded.
			FillWhere(dataSet, new[] { "model_id", "table_id", "index_id", "index_position" }, model_id, table_id, index_id, index_position);
		}

		public void Update(IDX_ATRIDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class IDX_ATRIDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "IDX_ATRI"; }
		}

		public int DeleteBymodel_id(short model_id)
		{
			// Removes the model's rows across every table and index at once.
			return DeleteWhere(new[] { "model_id" }, model_id);
		}

		public int DeleteBymodel_idtable_idindex_id(short model_id, int table_id, short index_id)
		{
			// Removes all positions of one index, the same rows FillBymodel_idtable_idindex_id
			// loads.
			return DeleteWhere(new[] { "model_id", "table_id", "index_id" }, model_id, table_id, index_id);
		}

	}
}
