// Generated data classes of the normalization table [TRN_DSD] of the earlier KB's SQL store (written from the
// record helpers of 174 and the conversion of 076 that use them): the typed data set, its data adapter and its
// data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Typed data set holding one table, TRN_DSD, which the constructor creates and registers so
	/// that the TRN_DSD property has a table to return.
	/// </summary>
	public class TRN_DSDDataSet : DataSet
	{
		public TRN_DSDDataSet()
		{
			DataSetName = "TRN_DSDDataSet";
			Tables.Add(new TRN_DSDDataTable());
		}

		public TRN_DSDDataTable TRN_DSD
		{
			// Looks the table up by name and casts it, so this name must match the one the table
			// is built with below, or the indexer yields null.
			get { return (TRN_DSDDataTable)Tables["TRN_DSD"]; }
		}

		public class TRN_DSDDataTable : GxDataTable<TRN_DSDRow>
		{
			public TRN_DSDDataTable() : base("TRN_DSD")
			{
				// model_id, trn_pos, key_num, key_flag, open_par and close_par are short, while
				// trn_id and attri_num are int. The row getters unbox to exactly these types, so
				// changing a type here without its property throws InvalidCastException on read.
				Columns.Add("model_id", typeof(short));
				Columns.Add("trn_id", typeof(int));
				Columns.Add("trn_pos", typeof(short));
				Columns.Add("attri_num", typeof(int));
				Columns.Add("key_num", typeof(short));
				Columns.Add("key_flag", typeof(short));
				Columns.Add("open_par", typeof(short));
				Columns.Add("close_par", typeof(short));
				// The composite key makes these three columns non-nullable. Adding a second row
				// with the same (model_id, trn_id, trn_pos) throws a ConstraintException.
				PrimaryKey = new[] { Columns["model_id"], Columns["trn_id"], Columns["trn_pos"] };
			}

			public TRN_DSDRow NewTRN_DSDRow()
			{
				return (TRN_DSDRow)NewRow();
			}

			public void AddTRN_DSDRow(TRN_DSDRow row)
			{
				Rows.Add(row);
			}

			/// <summary>
			/// DataTable.NewRow builds rows through this override, which is why the cast in
			/// NewTRN_DSDRow succeeds. Without it, that cast would throw.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TRN_DSDRow(builder);
			}
		}

		public class TRN_DSDRow : DataRow
		{
			internal TRN_DSDRow(DataRowBuilder builder) : base(builder)
			{
			}

			/// <summary>
			/// A DBNull cell reads as 0 through default(short), for example on a fresh row from
			/// NewTRN_DSDRow before model_id is set. So a stored 0 and a missing value look the
			/// same, and every property below behaves this way.
			/// </summary>
			public short model_id
			{
				get { return this["model_id"] is DBNull ? default(short) : (short)this["model_id"]; }
				set { this["model_id"] = (object)value ?? DBNull.Value; }
			}

			public int trn_id
			{
				get { return this["trn_id"] is DBNull ? default(int) : (int)this["trn_id"]; }
				set { this["trn_id"] = (object)value ?? DBNull.Value; }
			}

			public short trn_pos
			{
				get { return this["trn_pos"] is DBNull ? default(short) : (short)this["trn_pos"]; }
				set { this["trn_pos"] = (object)value ?? DBNull.Value; }
			}

			public int attri_num
			{
				get { return this["attri_num"] is DBNull ? default(int) : (int)this["attri_num"]; }
				set { this["attri_num"] = (object)value ?? DBNull.Value; }
			}

			public short key_num
			{
				get { return this["key_num"] is DBNull ? default(short) : (short)this["key_num"]; }
				set { this["key_num"] = (object)value ?? DBNull.Value; }
			}

			public short key_flag
			{
				get { return this["key_flag"] is DBNull ? default(short) : (short)this["key_flag"]; }
				set { this["key_flag"] = (object)value ?? DBNull.Value; }
			}

			public short open_par
			{
				get { return this["open_par"] is DBNull ? default(short) : (short)this["open_par"]; }
				set { this["open_par"] = (object)value ?? DBNull.Value; }
			}

			public short close_par
			{
				get { return this["close_par"] is DBNull ? default(short) : (short)this["close_par"]; }
				set { this["close_par"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public class TRN_DSDDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "TRN_DSD"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "model_id", "trn_id", "trn_pos" }; }
		}

		public void FillBymodel_idtrn_idtrn_pos(TRN_DSDDataSet dataSet, short model_id, int trn_id, short trn_pos)
		{
			// Passes the key column names and the three values in the same order, typed short, int
			// and short to match the columns.
			FillWhere(dataSet, new[] { "model_id", "trn_id", "trn_pos" }, model_id, trn_id, trn_pos);
		}

		public void Update(TRN_DSDDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class TRN_DSDDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "TRN_DSD"; }
		}

		public int DeleteBymodel_id(short model_id)
		{
			// Filters on model_id only, so it covers every row of that model whatever its trn_id
			// and trn_pos.
			return DeleteWhere(new[] { "model_id" }, model_id);
		}

	}
}
