// Generated data classes of the normalization table [CK] of the earlier KB's SQL store (written from the
// record helpers of 174 and the conversion of 076 that use them): the typed data set, its data adapter and its
// data reader.
using System;
using System.Data;

namespace gxioSQL
{
	public class CKDataSet : DataSet
	{
		/// <summary>
		/// The set holds a single table added under the name CK, the name the CK property looks up.
		/// </summary>
		public CKDataSet()
		{
			DataSetName = "CKDataSet";
			Tables.Add(new CKDataTable());
		}

		public CKDataTable CK
		{
			get { return (CKDataTable)Tables["CK"]; }
		}

		public class CKDataTable : GxDataTable<CKRow>
		{
			/// <summary>
			/// model_id, table_id and ck_num form the primary key, so the table rejects a second
			/// row with the same three values while constraints are enforced. key_type is a plain
			/// value.
			/// </summary>
			public CKDataTable() : base("CK")
			{
				Columns.Add("model_id", typeof(short));
				Columns.Add("table_id", typeof(int));
				Columns.Add("ck_num", typeof(short));
				Columns.Add("key_type", typeof(short));
				PrimaryKey = new[] { Columns["model_id"], Columns["table_id"], Columns["ck_num"] };
			}

			public CKRow NewCKRow()
			{
				// The cast holds because NewRowFromBuilder below makes every new row of this table
				// a CKRow.
				return (CKRow)NewRow();
			}

			public void AddCKRow(CKRow row)
			{
				// The row must come from NewCKRow of this same table, because the row collection
				// refuses a row that belongs to another table.
				Rows.Add(row);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new CKRow(builder);
			}
		}

		public class CKRow : DataRow
		{
			internal CKRow(DataRowBuilder builder) : base(builder)
			{
			}

			public short model_id
			{
				// A null column reads as 0, so null and 0 look the same. The setter always stores
				// the value, since a boxed short is never null.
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

			public short key_type
			{
				get { return this["key_type"] is DBNull ? default(short) : (short)this["key_type"]; }
				set { this["key_type"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public class CKDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "CK"; }
		}

		protected override string[] KeyColumns
		{
			// The same columns as the table's primary key.
			get { return new[] { "model_id", "table_id", "ck_num" }; }
		}

		public void FillBymodel_idtable_idck_num(CKDataSet dataSet, short model_id, int table_id, short ck_num)
		{
			FillWhere(dataSet, new[] { "model_id", "table_id", "ck_num" }, model_id, table_id, ck_num);
		}

		public void Update(CKDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class CKDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "CK"; }
		}

		public int DeleteBymodel_id(short model_id)
		{
			// Removes every CK row of the model; DeleteBymodel_idtable_id below narrows this to
			// one table of the model.
			return DeleteWhere(new[] { "model_id" }, model_id);
		}

		public int DeleteBymodel_idtable_id(short model_id, int table_id)
		{
			return DeleteWhere(new[] { "model_id", "table_id" }, model_id, table_id);
		}

	}
}
