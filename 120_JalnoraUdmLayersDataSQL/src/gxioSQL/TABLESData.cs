// Generated data classes of the normalization table [TABLES] of the earlier KB's SQL store (written from the
// record helpers of 174 and the conversion of 076 that use them): the typed data set, its data adapter and its
// data reader.
using System;
using System.Data;

namespace gxioSQL
{
	public class TABLESDataSet : DataSet
	{
		public TABLESDataSet()
		{
			DataSetName = "TABLESDataSet";
			Tables.Add(new TABLESDataTable());
		}

		public TABLESDataTable TABLES
		{
			get { return (TABLESDataTable)Tables["TABLES"]; }
		}

		public class TABLESDataTable : GxDataTable<TABLESRow>
		{
			public TABLESDataTable() : base("TABLES")
			{
				// model_id and the three last_ columns are short, and table_id is int; the row,
				// adapter and reader use the same types, so values must fit those ranges.
				Columns.Add("model_id", typeof(short));
				Columns.Add("table_id", typeof(int));
				Columns.Add("last_ck_num", typeof(short));
				Columns.Add("last_rcfd", typeof(short));
				Columns.Add("last_index_id", typeof(short));
				// One row per model_id and table_id; while constraints are enforced, adding a
				// duplicate pair throws a ConstraintException.
				PrimaryKey = new[] { Columns["model_id"], Columns["table_id"] };
			}

			public TABLESRow NewTABLESRow()
			{
				return (TABLESRow)NewRow();
			}

			/// <summary>
			/// Takes a row the caller built with NewTABLESRow and filled; Rows.Add refuses a row
			/// that belongs to another table.
			/// </summary>
			public void AddTABLESRow(TABLESRow row)
			{
				Rows.Add(row);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TABLESRow(builder);
			}
		}

		public class TABLESRow : DataRow
		{
			internal TABLESRow(DataRowBuilder builder) : base(builder)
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

			public short last_ck_num
			{
				// DBNull reads as 0 here and in the other short getters, so a missing value and a
				// stored 0 look the same.
				get { return this["last_ck_num"] is DBNull ? default(short) : (short)this["last_ck_num"]; }
				set { this["last_ck_num"] = (object)value ?? DBNull.Value; }
			}

			public short last_rcfd
			{
				get { return this["last_rcfd"] is DBNull ? default(short) : (short)this["last_rcfd"]; }
				set { this["last_rcfd"] = (object)value ?? DBNull.Value; }
			}

			public short last_index_id
			{
				get { return this["last_index_id"] is DBNull ? default(short) : (short)this["last_index_id"]; }
				set { this["last_index_id"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public class TABLESDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "TABLES"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "model_id", "table_id" }; }
		}

		public void FillBymodel_idtable_id(TABLESDataSet dataSet, short model_id, int table_id)
		{
			// The column names repeat KeyColumns, so the values follow in key order, model_id
			// first, and at most one row is loaded.
			FillWhere(dataSet, new[] { "model_id", "table_id" }, model_id, table_id);
		}

		public void Update(TABLESDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class TABLESDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "TABLES"; }
		}

		public int DeleteBymodel_id(short model_id)
		{
			// Filters on model_id alone, so the rows for every table_id of that model are removed.
			return DeleteWhere(new[] { "model_id" }, model_id);
		}

	}
}
