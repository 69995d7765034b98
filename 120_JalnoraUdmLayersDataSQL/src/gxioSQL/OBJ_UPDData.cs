// Generated data classes of the normalization table [OBJ_UPD] of the earlier KB's SQL store (written from the
// record helpers of 174 and the conversion of 076 that use them): the typed data set, its data adapter and its
// data reader.
using System;
using System.Data;

namespace gxioSQL
{
	public class OBJ_UPDDataSet : DataSet
	{
		public OBJ_UPDDataSet()
		{
			DataSetName = "OBJ_UPDDataSet";
			Tables.Add(new OBJ_UPDDataTable());
		}

		public OBJ_UPDDataTable OBJ_UPD
		{
			get { return (OBJ_UPDDataTable)Tables["OBJ_UPD"]; }
		}

		public class OBJ_UPDDataTable : GxDataTable<OBJ_UPDRow>
		{
			public OBJ_UPDDataTable() : base("OBJ_UPD")
			{
				Columns.Add("model_id", typeof(short));
				Columns.Add("obj_class", typeof(short));
				Columns.Add("obj_id", typeof(int));
				Columns.Add("obj_updtype", typeof(short));
				Columns.Add("obj_timestamp", typeof(DateTime));
				// With four key columns, one object can have a separate row for each obj_updtype;
				// obj_timestamp is the only column outside the key.
				PrimaryKey = new[] { Columns["model_id"], Columns["obj_class"], Columns["obj_id"], Columns["obj_updtype"] };
			}

			public OBJ_UPDRow NewOBJ_UPDRow()
			{
				return (OBJ_UPDRow)NewRow();
			}

			/// <summary>
			/// The caller builds the row with NewOBJ_UPDRow and fills all four key columns before
			/// passing it here; while constraints are enforced, a duplicate key throws a
			/// ConstraintException.
			/// </summary>
			public void AddOBJ_UPDRow(OBJ_UPDRow row)
			{
				Rows.Add(row);
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new OBJ_UPDRow(builder);
			}
		}

		public class OBJ_UPDRow : DataRow
		{
			internal OBJ_UPDRow(DataRowBuilder builder) : base(builder)
			{
			}

			public short model_id
			{
				get { return this["model_id"] is DBNull ? default(short) : (short)this["model_id"]; }
				set { this["model_id"] = (object)value ?? DBNull.Value; }
			}

			public short obj_class
			{
				get { return this["obj_class"] is DBNull ? default(short) : (short)this["obj_class"]; }
				set { this["obj_class"] = (object)value ?? DBNull.Value; }
			}

			public int obj_id
			{
				get { return this["obj_id"] is DBNull ? default(int) : (int)this["obj_id"]; }
				set { this["obj_id"] = (object)value ?? DBNull.Value; }
			}

			public short obj_updtype
			{
				get { return this["obj_updtype"] is DBNull ? default(short) : (short)this["obj_updtype"]; }
				set { this["obj_updtype"] = (object)value ?? DBNull.Value; }
			}

			public DateTime obj_timestamp
			{
				// DBNull reads as DateTime.MinValue, the same as an unset DateTime, while the key
				// getters above read it as 0.
				get { return this["obj_timestamp"] is DBNull ? default(DateTime) : (DateTime)this["obj_timestamp"]; }
				set { this["obj_timestamp"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public class OBJ_UPDDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "OBJ_UPD"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "model_id", "obj_class", "obj_id", "obj_updtype" }; }
		}

		public void FillBymodel_idobj_classobj_idobj_updtype(OBJ_UPDDataSet dataSet, short model_id, short obj_class, int obj_id, short obj_updtype)
		{
			// All four key columns are given, in KeyColumns order, so at most one row is loaded
			// into the data set.
			FillWhere(dataSet, new[] { "model_id", "obj_class", "obj_id", "obj_updtype" }, model_id, obj_class, obj_id, obj_updtype);
		}

		public void Update(OBJ_UPDDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class OBJ_UPDDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "OBJ_UPD"; }
		}

		public int DeleteBymodel_id(short model_id)
		{
			// The three DeleteBy methods filter on growing prefixes of the key: a whole model, one
			// class within it, or one object. Each removes the rows for every obj_updtype beneath
			// that prefix.
			return DeleteWhere(new[] { "model_id" }, model_id);
		}

		public int DeleteBymodel_idobj_class(short model_id, short obj_class)
		{
			return DeleteWhere(new[] { "model_id", "obj_class" }, model_id, obj_class);
		}

		public int DeleteBymodel_idobj_classobj_id(short model_id, short obj_class, int obj_id)
		{
			// With model_id, obj_class and obj_id fixed, only obj_updtype is left free, so this
			// removes every update row of one object.
			return DeleteWhere(new[] { "model_id", "obj_class", "obj_id" }, model_id, obj_class, obj_id);
		}

	}
}
