// Generated data classes of the normalization table [CK_ATRI] of the earlier KB's SQL store (written from the
// record helpers of 174 and the conversion of 076 that use them): the typed data set, its data adapter and its
// data reader.
using System;
using System.Data;

namespace gxioSQL
{
	public class CK_ATRIDataSet : DataSet
	{
		public CK_ATRIDataSet()
		{
			DataSetName = "CK_ATRIDataSet";
			Tables.Add(new CK_ATRIDataTable());
		}

		public CK_ATRIDataTable CK_ATRI
		{
			get { return (CK_ATRIDataTable)Tables["CK_ATRI"]; }
		}

		public class CK_ATRIDataTable : GxDataTable<CK_ATRIRow>
		{
			public CK_ATRIDataTable() : base("CK_ATRI")
			{
				Columns.Add("model_id", typeof(short));
				Columns.Add("table_id", typeof(int));
				Columns.Add("ck_num", typeof(short));
				Columns.Add("CKAattri_num", typeof(int));
				Columns.Add("position_ck", typeof(short));
				// The key adds CKAattri_num to the three CK columns, so one CK number can own many
				// rows, one per CKAattri_num. position_ck lies outside the key, and two rows may
				// share it.
				PrimaryKey = new[] { Columns["model_id"], Columns["table_id"], Columns["ck_num"], Columns["CKAattri_num"] };
			}

			public CK_ATRIRow NewCK_ATRIRow()
			{
				// The cast holds because NewRowFromBuilder makes each new row a CK_ATRIRow.
				// AddCK_ATRIRow expects a row made this way by this table.
				return (CK_ATRIRow)NewRow();
			}

			public void AddCK_ATRIRow(CK_ATRIRow row)
			{
				Rows.Add(row);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CK_ATRIRow(builder);
			}
		}

		public class CK_ATRIRow : DataRow
		{
			internal CK_ATRIRow(DataRowBuilder builder) : base(builder)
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

			public short ck_num
			{
				get { return this["ck_num"] is DBNull ? default(short) : (short)this["ck_num"]; }
				set { this["ck_num"] = (object)value ?? DBNull.Value; }
			}

			public int CKAattri_num
			{
				// Reads 0 for a null column, so a stored null and a stored 0 cannot be told apart.
				// The setter never stores null for this int.
				get { return this["CKAattri_num"] is DBNull ? default(int) : (int)this["CKAattri_num"]; }
				set { this["CKAattri_num"] = (object)value ?? DBNull.Value; }
			}

			public short position_ck
			{
				get { return this["position_ck"] is DBNull ? default(short) : (short)this["position_ck"]; }
				set { this["position_ck"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public class CK_ATRIDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "CK_ATRI"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "model_id", "table_id", "ck_num", "CKAattri_num" }; }
		}

		public void FillBymodel_idtable_idck_numCKAattri_num(CK_ATRIDataSet dataSet, short model_id, int table_id, short ck_num, int CKAattri_num)
		{
			// Fills only the row matching all four key values, so at most one row per call given
			// the key.
			FillWhere(dataSet, new[] { "model_id", "table_id", "ck_num", "CKAattri_num" }, model_id, table_id, ck_num, CKAattri_num);
		}

		public void Update(CK_ATRIDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class CK_ATRIDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "CK_ATRI"; }
		}

		/// <summary>
		/// The three deletes narrow step by step: a whole model, then one table of it, then one key
		/// of that table.
		/// </summary>
		public int DeleteBymodel_id(short model_id)
		{
			return DeleteWhere(new[] { "model_id" }, model_id);
		}

		public int DeleteBymodel_idtable_id(short model_id, int table_id)
		{
			return DeleteWhere(new[] { "model_id", "table_id" }, model_id, table_id);
		}

		public int DeleteBymodel_idtable_idck_num(short model_id, int table_id, short ck_num)
		{
			// Example: (1, 7, 2) removes every CKAattri_num row of key 2 in table 7 of model 1. It
			// leaves the rows of keys 1 and 3 of that table.
			return DeleteWhere(new[] { "model_id", "table_id", "ck_num" }, model_id, table_id, ck_num);
		}

	}
}
