// Generated data classes of the normalization table [VIEW_KEY] of the earlier KB's SQL store (written from the
// record helpers of 174 and the conversion of 076 that use them): the typed data set, its data adapter and its
// data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Typed data set with the single VIEW_KEY table, which the constructor creates and registers.
	/// </summary>
	public class VIEW_KEYDataSet : DataSet
	{
		public VIEW_KEYDataSet()
		{
			DataSetName = "VIEW_KEYDataSet";
			Tables.Add(new VIEW_KEYDataTable());
		}

		public VIEW_KEYDataTable VIEW_KEY
		{
			// Name lookup; it must match the name given to the table below, or this returns null.
			get { return (VIEW_KEYDataTable)Tables["VIEW_KEY"]; }
		}

		public class VIEW_KEYDataTable : GxDataTable<VIEW_KEYRow>
		{
			public VIEW_KEYDataTable() : base("VIEW_KEY")
			{
				// model_id, key_num and key_num_sup are short, while trn_id, table_id, min, max
				// and avg are int. The row getters unbox to these exact types, so a change here
				// must be matched there.
				Columns.Add("model_id", typeof(short));
				Columns.Add("trn_id", typeof(int));
				Columns.Add("key_num", typeof(short));
				Columns.Add("key_num_sup", typeof(short));
				Columns.Add("table_id", typeof(int));
				Columns.Add("min", typeof(int));
				Columns.Add("max", typeof(int));
				Columns.Add("avg", typeof(int));
				// The key is (model_id, trn_id, key_num); key_num_sup is not part of it. Adding a
				// duplicate triple throws a ConstraintException.
				PrimaryKey = new[] { Columns["model_id"], Columns["trn_id"], Columns["key_num"] };
			}

			public VIEW_KEYRow NewVIEW_KEYRow()
			{
				return (VIEW_KEYRow)NewRow();
			}

			public void AddVIEW_KEYRow(VIEW_KEYRow row)
			{
				Rows.Add(row);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// DataTable.NewRow builds rows through this override, so the cast in
				// NewVIEW_KEYRow succeeds.
				return new VIEW_KEYRow(builder);
			}
		}

		public class VIEW_KEYRow : DataRow
		{
			internal VIEW_KEYRow(DataRowBuilder builder) : base(builder)
			{
			}

			public short model_id
			{
				// DBNull reads as 0, as on a new row before this column is set, so 0 and missing
				// cannot be told apart.
				get { return this["model_id"] is DBNull ? default(short) : (short)this["model_id"]; }
				set { this["model_id"] = (object)value ?? DBNull.Value; }
			}

			public int trn_id
			{
				get { return this["trn_id"] is DBNull ? default(int) : (int)this["trn_id"]; }
				set { this["trn_id"] = (object)value ?? DBNull.Value; }
			}

			public short key_num
			{
				get { return this["key_num"] is DBNull ? default(short) : (short)this["key_num"]; }
				set { this["key_num"] = (object)value ?? DBNull.Value; }
			}

			/// <summary>
			/// Unlike the key columns, key_num_sup and the columns after it may hold DBNull, which
			/// these getters report as 0.
			/// </summary>
			public short key_num_sup
			{
				get { return this["key_num_sup"] is DBNull ? default(short) : (short)this["key_num_sup"]; }
				set { this["key_num_sup"] = (object)value ?? DBNull.Value; }
			}

			public int table_id
			{
				get { return this["table_id"] is DBNull ? default(int) : (int)this["table_id"]; }
				set { this["table_id"] = (object)value ?? DBNull.Value; }
			}

			/// <summary>
			/// min, max and avg are independent int columns. No ordering between them is checked
			/// here.
			/// </summary>
			public int min
			{
				get { return this["min"] is DBNull ? default(int) : (int)this["min"]; }
				set { this["min"] = (object)value ?? DBNull.Value; }
			}

			public int max
			{
				get { return this["max"] is DBNull ? default(int) : (int)this["max"]; }
				set { this["max"] = (object)value ?? DBNull.Value; }
			}

			public int avg
			{
				get { return this["avg"] is DBNull ? default(int) : (int)this["avg"]; }
				set { this["avg"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public class VIEW_KEYDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "VIEW_KEY"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "model_id", "trn_id", "key_num" }; }
		}

		public void FillBymodel_idtrn_idkey_num(VIEW_KEYDataSet dataSet, short model_id, int trn_id, short key_num)
		{
			// Passes the three key names and their values in the same order, typed short, int and
			// short.
			FillWhere(dataSet, new[] { "model_id", "trn_id", "key_num" }, model_id, trn_id, key_num);
		}

		public void Update(VIEW_KEYDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class VIEW_KEYDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "VIEW_KEY"; }
		}

		public int DeleteBymodel_id(short model_id)
		{
			// Filters on model_id alone, so it covers every trn_id and key_num of that model.
			return DeleteWhere(new[] { "model_id" }, model_id);
		}

	}
}
