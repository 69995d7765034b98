// Generated data classes of the KB table [UdmModel] (written from the mappers that use them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Typed data set with the single UdmModel table, which the constructor creates and registers.
	/// </summary>
	public class UdmModelDataSet : DataSet
	{
		public UdmModelDataSet()
		{
			DataSetName = "UdmModelDataSet";
			Tables.Add(new UdmModelDataTable());
		}

		public UdmModelDataTable UdmModel
		{
			// Name lookup; it must match the name the table is built with, or this returns null.
			get { return (UdmModelDataTable)Tables["UdmModel"]; }
		}

		public class UdmModelDataTable : GxDataTable<UdmModelRow>
		{
			public UdmModelDataTable() : base("UdmModel")
			{
				Columns.Add("ModelId", typeof(int));
				Columns.Add("ModelName", typeof(string));
				Columns.Add("ModelType", typeof(int));
				Columns.Add("ModelParentId", typeof(int));
				// ModelId alone is the key, so it becomes non-nullable and unique. A second row
				// with the same ModelId throws a ConstraintException.
				PrimaryKey = new[] { Columns["ModelId"] };
			}

			public UdmModelRow NewUdmModelRow()
			{
				return (UdmModelRow)NewRow();
			}

			/// <summary>
			/// Creates, fills and adds the row in one call. If modelId is already present, Rows.Add
			/// throws after the row is filled, and the table keeps its earlier rows.
			/// </summary>
			public UdmModelRow AddUdmModelRow(int modelId, string modelName, int modelType, int modelParentId)
			{
				UdmModelRow row = NewUdmModelRow();
				row.ModelId = modelId;
				row.ModelName = modelName;
				row.ModelType = modelType;
				row.ModelParentId = modelParentId;
				Rows.Add(row);
				return row;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new UdmModelRow(builder);
			}
		}

		public class UdmModelRow : DataRow
		{
			internal UdmModelRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int ModelId
			{
				get { return this["ModelId"] is DBNull ? default(int) : (int)this["ModelId"]; }
				set { this["ModelId"] = (object)value ?? DBNull.Value; }
			}

			public string ModelName
			{
				// Uses "as string", so a DBNull name reads as null instead of throwing, while the
				// int properties turn DBNull into 0.
				get { return this["ModelName"] as string; }
				set { this["ModelName"] = (object)value ?? DBNull.Value; }
			}

			public int ModelType
			{
				get { return this["ModelType"] is DBNull ? default(int) : (int)this["ModelType"]; }
				set { this["ModelType"] = (object)value ?? DBNull.Value; }
			}

			public int ModelParentId
			{
				// A DBNull parent id and a stored 0 both read as 0.
				get { return this["ModelParentId"] is DBNull ? default(int) : (int)this["ModelParentId"]; }
				set { this["ModelParentId"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	/// <summary>
	/// Fill and save operations for UdmModel, implemented by UdmModelDataAdapter below.
	/// </summary>
	public interface IUdmModelDataAdapter
	{
		void Fill(UdmModelDataSet dataSet, int modelId);
		void Update(UdmModelDataSet dataSet);
	}

	public class UdmModelDataAdapter : GxDataAdapter, IUdmModelDataAdapter
	{
		protected override string TableName
		{
			get { return "UdmModel"; }
		}

		protected override string[] KeyColumns
		{
			get { return new[] { "ModelId" }; }
		}

		public void Fill(UdmModelDataSet dataSet, int modelId)
		{
			// Reuses KeyColumns as the filter, so this fills by ModelId. If KeyColumns gains a
			// column, this call needs a matching value.
			FillWhere(dataSet, KeyColumns, modelId);
		}

		public void Update(UdmModelDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class UdmModelDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "UdmModel"; }
		}

		public IDataReader OpenByModelId(int modelId)
		{
			// The reader is returned to the caller without being closed here.
			return OpenWhere(new[] { "ModelId" }, modelId);
		}

		public IDataReader OpenByModelName(string modelName)
		{
			// ModelName is not part of the key in UdmModelDataTable, so this filter is not tied to
			// a single row by that table.
			return OpenWhere(new[] { "ModelName" }, modelName);
		}

	}
}
