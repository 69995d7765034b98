// Generated data classes of the normalization table [INDEX] of the earlier KB's SQL store (written from the
// record helpers of 174 and the conversion of 076 that use them): the typed data set, its data adapter and its
// data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Holds one table with a name, type, definition source and status for each (model, table,
	/// index).
	/// </summary>
	public class INDEXDataSet : DataSet
	{
		public INDEXDataSet()
		{
			DataSetName = "INDEXDataSet";
			Tables.Add(new INDEXDataTable());
		}

		public INDEXDataTable INDEX
		{
			get { return (INDEXDataTable)Tables["INDEX"]; }
		}

		public class INDEXDataTable : GxDataTable<INDEXRow>
		{
			public INDEXDataTable() : base("INDEX")
			{
				// model_id and index_id are short while table_id is int. The getters below unbox
				// with the same types.
				Columns.Add("model_id", typeof(short));
				Columns.Add("table_id", typeof(int));
				Columns.Add("index_id", typeof(short));
				Columns.Add("index_name", typeof(string));
				Columns.Add("index_type", typeof(short));
				Columns.Add("index_def_source", typeof(short));
				Columns.Add("index_status", typeof(short));
				// These key columns are the same as the first three key columns of IDX_ATRI.
				PrimaryKey = new[] { Columns["model_id"], Columns["table_id"], Columns["index_id"] };
			}

			public INDEXRow NewINDEXRow()
			{
				return (INDEXRow)NewRow();
			}

			/// <summary>
			/// The row must come from NewINDEXRow of this table with its key set. A row from
			/// another table, or a DBNull key column, makes Rows.Add throw.
			/// </summary>
			public void AddINDEXRow(INDEXRow row)
			{
				Rows.Add(row);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new INDEXRow(builder);
			}
		}

		public class INDEXRow : DataRow
		{
			internal INDEXRow(DataRowBuilder builder) : base(builder)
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

			public string index_name
			{
				// Reads null for a DBNull cell, and the setter maps null back to DBNull.
				get { return this["index_name"] as string; }
				set { this["index_name"] = (object)value ?? DBNull.Value; }
			}

			public short index_type
			{
				// Like the other short columns, this reads 0 when the cell is DBNull.
				get { return this["index_type"] is DBNull ? default(short) : (short)this["index_type"]; }
				set { this["index_type"] = (object)value ?? DBNull.Value; }
			}

			public short index_def_source
			{
				get { return this["index_def_source"] is DBNull ? default(short) : (short)this["index_def_source"]; }
				set { this["index_def_source"] = (object)value ?? DBNull.Value; }
			}

			public short index_status
			{
				get { return this["index_status"] is DBNull ? default(short) : (short)this["index_status"]; }
				set { this["index_status"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	/// <summary>
	/// Not among the adapters IDataAdapterFactory returns.
	/// </summary>
	public class INDEXDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "INDEX"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "model_id", "table_id", "index_id" }; }
		}

		public void FillBymodel_idtable_idindex_id(INDEXDataSet dataSet, short model_id, int table_id, short index_id)
		{
			// These three columns are the whole key, so at most one row is filled.
			FillWhere(dataSet, new[] { "model_id", "table_id", "index_id" }, model_id, table_id, index_id);
		}

		public void Update(INDEXDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class INDEXDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "INDEX"; }
		}

		public int DeleteBymodel_id(short model_id)
		{
			// The only delete offered clears every index of the model at once.
			// IDX_ATRIDataReader.DeleteBymodel_id does the same for index positions.
			return DeleteWhere(new[] { "model_id" }, model_id);
		}

	}
}
