// Generated data classes of the normalization table [OBJ_CLSS] of the earlier KB's SQL store (written from the
// record helpers of 174 and the conversion of 076 that use them): the typed data set, its data adapter and its
// data reader.
using System;
using System.Data;

namespace gxioSQL
{
	public class OBJ_CLSSDataSet : DataSet
	{
		public OBJ_CLSSDataSet()
		{
			DataSetName = "OBJ_CLSSDataSet";
			Tables.Add(new OBJ_CLSSDataTable());
		}

		public OBJ_CLSSDataTable OBJ_CLSS
		{
			get { return (OBJ_CLSSDataTable)Tables["OBJ_CLSS"]; }
		}

		public class OBJ_CLSSDataTable : GxDataTable<OBJ_CLSSRow>
		{
			public OBJ_CLSSDataTable() : base("OBJ_CLSS")
			{
				// Every column except obj_last_id is short, and the adapter and reader take the
				// same types, so model_id and obj_class only accept values from -32768 to 32767.
				Columns.Add("model_id", typeof(short));
				Columns.Add("obj_class", typeof(short));
				Columns.Add("obj_last_id", typeof(int));
				Columns.Add("obj_len", typeof(short));
				// One row per model_id and obj_class; while constraints are enforced, Rows.Add
				// throws a ConstraintException for a second row with the same pair.
				PrimaryKey = new[] { Columns["model_id"], Columns["obj_class"] };
			}

			public OBJ_CLSSRow NewOBJ_CLSSRow()
			{
				return (OBJ_CLSSRow)NewRow();
			}

			/// <summary>
			/// There is no add-by-values overload here: the caller fills a row from NewOBJ_CLSSRow
			/// and passes it in, and Rows.Add refuses a row that belongs to another table.
			/// </summary>
			public void AddOBJ_CLSSRow(OBJ_CLSSRow row)
			{
				Rows.Add(row);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new OBJ_CLSSRow(builder);
			}
		}

		public class OBJ_CLSSRow : DataRow
		{
			internal OBJ_CLSSRow(DataRowBuilder builder) : base(builder)
			{
			}

			public short model_id
			{
				// DBNull reads as 0 in every getter of this row, so a missing value and a stored 0
				// look the same.
				get { return this["model_id"] is DBNull ? default(short) : (short)this["model_id"]; }
				set { this["model_id"] = (object)value ?? DBNull.Value; }
			}

			public short obj_class
			{
				get { return this["obj_class"] is DBNull ? default(short) : (short)this["obj_class"]; }
				set { this["obj_class"] = (object)value ?? DBNull.Value; }
			}

			public int obj_last_id
			{
				get { return this["obj_last_id"] is DBNull ? default(int) : (int)this["obj_last_id"]; }
				set { this["obj_last_id"] = (object)value ?? DBNull.Value; }
			}

			public short obj_len
			{
				get { return this["obj_len"] is DBNull ? default(short) : (short)this["obj_len"]; }
				set { this["obj_len"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public class OBJ_CLSSDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "OBJ_CLSS"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "model_id", "obj_class" }; }
		}

		public void FillBymodel_idobj_class(OBJ_CLSSDataSet dataSet, short model_id, short obj_class)
		{
			// The names repeat KeyColumns in the same order, so the values follow as model_id then
			// obj_class, and at most one row is loaded.
			FillWhere(dataSet, new[] { "model_id", "obj_class" }, model_id, obj_class);
		}

		public void Update(OBJ_CLSSDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class OBJ_CLSSDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "OBJ_CLSS"; }
		}

		public int DeleteBymodel_id(short model_id)
		{
			// Filters on model_id only, which removes the rows of every obj_class in that model.
			return DeleteWhere(new[] { "model_id" }, model_id);
		}

	}
}
