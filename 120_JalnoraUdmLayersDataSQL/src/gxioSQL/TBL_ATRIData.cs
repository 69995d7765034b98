// Generated data classes of the normalization table [TBL_ATRI] of the earlier KB's SQL store (written from the
// record helpers of 174 and the conversion of 076 that use them): the typed data set, its data adapter and its
// data reader.
using System;
using System.Data;

namespace gxioSQL
{
	public class TBL_ATRIDataSet : DataSet
	{
		public TBL_ATRIDataSet()
		{
			DataSetName = "TBL_ATRIDataSet";
			Tables.Add(new TBL_ATRIDataTable());
		}

		public TBL_ATRIDataTable TBL_ATRI
		{
			get { return (TBL_ATRIDataTable)Tables["TBL_ATRI"]; }
		}

		public class TBL_ATRIDataTable : GxDataTable<TBL_ATRIRow>
		{
			public TBL_ATRIDataTable() : base("TBL_ATRI")
			{
				// model_id is short while table_id and TBAattri_num are int; the row properties,
				// adapter and reader use the same types, so values must fit them.
				Columns.Add("model_id", typeof(short));
				Columns.Add("table_id", typeof(int));
				Columns.Add("TBAattri_num", typeof(int));
				Columns.Add("PositionRcfd", typeof(short));
				Columns.Add("TableAttriStatus", typeof(short));
				Columns.Add("TableAttriSource", typeof(short));
				// With this three-part key there is one row per attribute number within a table of
				// a model, so rows for the same table_id differ only in TBAattri_num.
				PrimaryKey = new[] { Columns["model_id"], Columns["table_id"], Columns["TBAattri_num"] };
			}

			public TBL_ATRIRow NewTBL_ATRIRow()
			{
				return (TBL_ATRIRow)NewRow();
			}

			/// <summary>
			/// The caller builds the row with NewTBL_ATRIRow and sets all three key columns before
			/// adding it; while constraints are enforced, a repeated key throws a
			/// ConstraintException.
			/// </summary>
			public void AddTBL_ATRIRow(TBL_ATRIRow row)
			{
				Rows.Add(row);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new TBL_ATRIRow(builder);
			}
		}

		public class TBL_ATRIRow : DataRow
		{
			internal TBL_ATRIRow(DataRowBuilder builder) : base(builder)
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

			public int TBAattri_num
			{
				get { return this["TBAattri_num"] is DBNull ? default(int) : (int)this["TBAattri_num"]; }
				set { this["TBAattri_num"] = (object)value ?? DBNull.Value; }
			}

			public short PositionRcfd
			{
				// PositionRcfd, TableAttriStatus and TableAttriSource read DBNull as 0, as the key
				// getters do.
				get { return this["PositionRcfd"] is DBNull ? default(short) : (short)this["PositionRcfd"]; }
				set { this["PositionRcfd"] = (object)value ?? DBNull.Value; }
			}

			public short TableAttriStatus
			{
				get { return this["TableAttriStatus"] is DBNull ? default(short) : (short)this["TableAttriStatus"]; }
				set { this["TableAttriStatus"] = (object)value ?? DBNull.Value; }
			}

			public short TableAttriSource
			{
				get { return this["TableAttriSource"] is DBNull ? default(short) : (short)this["TableAttriSource"]; }
				set { this["TableAttriSource"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public class TBL_ATRIDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "TBL_ATRI"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "model_id", "table_id", "TBAattri_num" }; }
		}

		public void FillBymodel_idtable_idTBAattri_num(TBL_ATRIDataSet dataSet, short model_id, int table_id, int TBAattri_num)
		{
			// Gives all three key columns in KeyColumns order, so at most one row is loaded.
			FillWhere(dataSet, new[] { "model_id", "table_id", "TBAattri_num" }, model_id, table_id, TBAattri_num);
		}

		public void Update(TBL_ATRIDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class TBL_ATRIDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "TBL_ATRI"; }
		}

		public int DeleteBymodel_id(short model_id)
		{
			// Filters on model_id only, which removes the attribute rows of every table in the
			// model.
			return DeleteWhere(new[] { "model_id" }, model_id);
		}

		public int DeleteBymodel_idtable_id(short model_id, int table_id)
		{
			// With model_id and table_id fixed, this removes every TBAattri_num row of one table
			// and leaves the model's other tables untouched.
			return DeleteWhere(new[] { "model_id", "table_id" }, model_id, table_id);
		}

	}
}
