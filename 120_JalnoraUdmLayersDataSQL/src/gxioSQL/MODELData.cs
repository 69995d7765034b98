// Generated data classes of the normalization table [MODEL] of the earlier KB's SQL store (written from the
// record helpers of 174 and the conversion of 076 that use them): the typed data set, its data adapter and its
// data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Holds one row per model_id with its name, path and settings.
	/// </summary>
	public class MODELDataSet : DataSet
	{
		public MODELDataSet()
		{
			DataSetName = "MODELDataSet";
			Tables.Add(new MODELDataTable());
		}

		public MODELDataTable MODEL
		{
			get { return (MODELDataTable)Tables["MODEL"]; }
		}

		public class MODELDataTable : GxDataTable<MODELRow>
		{
			public MODELDataTable() : base("MODEL")
			{
				// model_id is a short, so model ids are limited to the range of short.
				Columns.Add("model_id", typeof(short));
				Columns.Add("model_name", typeof(string));
				Columns.Add("kbase_version", typeof(short));
				Columns.Add("last_attri_num", typeof(short));
				Columns.Add("DOSFlag", typeof(short));
				Columns.Add("att_len", typeof(short));
				Columns.Add("BaseModel", typeof(short));
				Columns.Add("model_path", typeof(string));
				// With a single-column key, a second row with the same model_id throws
				// ConstraintException.
				PrimaryKey = new[] { Columns["model_id"] };
			}

			public MODELRow NewMODELRow()
			{
				return (MODELRow)NewRow();
			}

			/// <summary>
			/// The row must come from NewMODELRow of this table with model_id set, or Rows.Add
			/// throws.
			/// </summary>
			public void AddMODELRow(MODELRow row)
			{
				Rows.Add(row);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MODELRow(builder);
			}
		}

		public class MODELRow : DataRow
		{
			internal MODELRow(DataRowBuilder builder) : base(builder)
			{
			}

			public short model_id
			{
				get { return this["model_id"] is DBNull ? default(short) : (short)this["model_id"]; }
				set { this["model_id"] = (object)value ?? DBNull.Value; }
			}

			public string model_name
			{
				get { return this["model_name"] as string; }
				set { this["model_name"] = (object)value ?? DBNull.Value; }
			}

			public short kbase_version
			{
				get { return this["kbase_version"] is DBNull ? default(short) : (short)this["kbase_version"]; }
				set { this["kbase_version"] = (object)value ?? DBNull.Value; }
			}

			public short last_attri_num
			{
				// As a short, this tops out at 32767, and it reads 0 when the cell is DBNull.
				get { return this["last_attri_num"] is DBNull ? default(short) : (short)this["last_attri_num"]; }
				set { this["last_attri_num"] = (object)value ?? DBNull.Value; }
			}

			public short DOSFlag
			{
				get { return this["DOSFlag"] is DBNull ? default(short) : (short)this["DOSFlag"]; }
				set { this["DOSFlag"] = (object)value ?? DBNull.Value; }
			}

			public short att_len
			{
				get { return this["att_len"] is DBNull ? default(short) : (short)this["att_len"]; }
				set { this["att_len"] = (object)value ?? DBNull.Value; }
			}

			public short BaseModel
			{
				get { return this["BaseModel"] is DBNull ? default(short) : (short)this["BaseModel"]; }
				set { this["BaseModel"] = (object)value ?? DBNull.Value; }
			}

			public string model_path
			{
				// Reads null for a DBNull cell, and the setter maps null back to DBNull.
				get { return this["model_path"] as string; }
				set { this["model_path"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	/// <summary>
	/// Has no interface and is not among the adapters IDataAdapterFactory returns.
	/// </summary>
	public class MODELDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "MODEL"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "model_id" }; }
		}

		public void FillBymodel_id(MODELDataSet dataSet, short model_id)
		{
			// model_id is the whole key, so this fills at most one row.
			FillWhere(dataSet, new[] { "model_id" }, model_id);
		}

		public void Update(MODELDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class MODELDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "MODEL"; }
		}

		public int DeleteBymodel_id(short model_id)
		{
			// Removes only the model row. The INDEX and IDX_ATRI readers each have their own
			// DeleteBymodel_id for their rows with the same model_id.
			return DeleteWhere(new[] { "model_id" }, model_id);
		}

	}
}
