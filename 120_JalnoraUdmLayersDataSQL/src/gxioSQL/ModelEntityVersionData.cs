// Generated data classes of the KB table [ModelEntityVersion] (written from the mappers that use them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Holds the single ModelEntityVersion table. The typed row properties below read and write its
	/// columns by name, so those names must stay identical to the columns added in the table's
	/// constructor and to the SQL columns in Reorganization.
	/// </summary>
	public class ModelEntityVersionDataSet : DataSet
	{
		public ModelEntityVersionDataSet()
		{
			DataSetName = "ModelEntityVersionDataSet";
			// The table is added here once, and the ModelEntityVersion property finds it again by
			// name and casts it; if no table with that name were present, the property would
			// return null.
			Tables.Add(new ModelEntityVersionDataTable());
		}

		public ModelEntityVersionDataTable ModelEntityVersion
		{
			get { return (ModelEntityVersionDataTable)Tables["ModelEntityVersion"]; }
		}

		public class ModelEntityVersionDataTable : GxDataTable<ModelEntityVersionRow>
		{
			public ModelEntityVersionDataTable() : base("ModelEntityVersion")
			{
				Columns.Add("ModelId", typeof(int));
				Columns.Add("EntityTypeId", typeof(int));
				Columns.Add("EntityId", typeof(int));
				Columns.Add("EntityVersionId", typeof(int));
				Columns.Add("ModelEntityVersionTimestamp", typeof(DateTime));
				Columns.Add("ModelEntityVersionName", typeof(string));
				Columns.Add("ModelEntityVersionDescription", typeof(string));
				Columns.Add("ModelParentEntityTypeId", typeof(int));
				Columns.Add("ModelParentEntityId", typeof(int));
				Columns.Add("ModelUserId", typeof(int));
				// The in-memory key matches the SQL primary key and the adapter's KeyColumns: one
				// row per model, entity type and entity, so a model holds one version of each
				// entity. Adding a second row with the same three values throws a
				// ConstraintException while constraints are enforced.
				PrimaryKey = new[] { Columns["ModelId"], Columns["EntityTypeId"], Columns["EntityId"] };
			}

			public ModelEntityVersionRow NewModelEntityVersionRow()
			{
				// NewRow builds the row through the NewRowFromBuilder override below, which is why
				// the cast to ModelEntityVersionRow holds; the row stays detached until it is
				// added.
				return (ModelEntityVersionRow)NewRow();
			}

			/// <summary>
			/// Sets every column first and only then calls Rows.Add, so the key check runs on a
			/// complete row; the returned row is already attached to the table.
			/// </summary>
			public ModelEntityVersionRow AddModelEntityVersionRow(int modelId, int entityTypeId, int entityId, int entityVersionId, DateTime modelEntityVersionTimestamp, string modelEntityVersionName, string modelEntityVersionDescription, int modelParentEntityTypeId, int modelParentEntityId, int modelUserId)
			{
				ModelEntityVersionRow row = NewModelEntityVersionRow();
				row.ModelId = modelId;
				row.EntityTypeId = entityTypeId;
				row.EntityId = entityId;
				row.EntityVersionId = entityVersionId;
				row.ModelEntityVersionTimestamp = modelEntityVersionTimestamp;
				row.ModelEntityVersionName = modelEntityVersionName;
				row.ModelEntityVersionDescription = modelEntityVersionDescription;
				row.ModelParentEntityTypeId = modelParentEntityTypeId;
				row.ModelParentEntityId = modelParentEntityId;
				row.ModelUserId = modelUserId;
				Rows.Add(row);
				return row;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ModelEntityVersionRow(builder);
			}
		}

		public class ModelEntityVersionRow : DataRow
		{
			internal ModelEntityVersionRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int ModelId
			{
				// A DBNull in an int column reads back as 0, so through these properties a caller
				// cannot tell a missing value from a stored 0; the same holds for every int getter
				// of this row.
				get { return this["ModelId"] is DBNull ? default(int) : (int)this["ModelId"]; }
				set { this["ModelId"] = (object)value ?? DBNull.Value; }
			}

			public int EntityTypeId
			{
				get { return this["EntityTypeId"] is DBNull ? default(int) : (int)this["EntityTypeId"]; }
				set { this["EntityTypeId"] = (object)value ?? DBNull.Value; }
			}

			public int EntityId
			{
				get { return this["EntityId"] is DBNull ? default(int) : (int)this["EntityId"]; }
				set { this["EntityId"] = (object)value ?? DBNull.Value; }
			}

			public int EntityVersionId
			{
				get { return this["EntityVersionId"] is DBNull ? default(int) : (int)this["EntityVersionId"]; }
				set { this["EntityVersionId"] = (object)value ?? DBNull.Value; }
			}

			public DateTime ModelEntityVersionTimestamp
			{
				// DBNull reads as DateTime.MinValue, but the SQL column is datetime NOT NULL and
				// SQL Server datetime cannot hold DateTime.MinValue, so a value written back must
				// be set to a real date.
				get { return this["ModelEntityVersionTimestamp"] is DBNull ? default(DateTime) : (DateTime)this["ModelEntityVersionTimestamp"]; }
				set { this["ModelEntityVersionTimestamp"] = (object)value ?? DBNull.Value; }
			}

			public string ModelEntityVersionName
			{
				// String columns are read with as string, so DBNull comes back as null, and the
				// setter stores a null as DBNull.Value; both text columns allow NULL in the SQL
				// table.
				get { return this["ModelEntityVersionName"] as string; }
				set { this["ModelEntityVersionName"] = (object)value ?? DBNull.Value; }
			}

			public string ModelEntityVersionDescription
			{
				get { return this["ModelEntityVersionDescription"] as string; }
				set { this["ModelEntityVersionDescription"] = (object)value ?? DBNull.Value; }
			}

			public int ModelParentEntityTypeId
			{
				get { return this["ModelParentEntityTypeId"] is DBNull ? default(int) : (int)this["ModelParentEntityTypeId"]; }
				set { this["ModelParentEntityTypeId"] = (object)value ?? DBNull.Value; }
			}

			public int ModelParentEntityId
			{
				get { return this["ModelParentEntityId"] is DBNull ? default(int) : (int)this["ModelParentEntityId"]; }
				set { this["ModelParentEntityId"] = (object)value ?? DBNull.Value; }
			}

			public int ModelUserId
			{
				get { return this["ModelUserId"] is DBNull ? default(int) : (int)this["ModelUserId"]; }
				set { this["ModelUserId"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public interface IModelEntityVersionDataAdapter
	{
		void Fill(ModelEntityVersionDataSet dataSet, int modelId, int entityTypeId, int entityId);
		void Update(ModelEntityVersionDataSet dataSet);
	}

	public class ModelEntityVersionDataAdapter : GxDataAdapter, IModelEntityVersionDataAdapter
	{
		protected override string TableName
		{
			get { return "ModelEntityVersion"; }
		}

		protected override string[] KeyColumns
		{
			// Returns a new array on each read, in the same order as the data table's PrimaryKey.
			// Fill passes it as the filter columns, so the order of these names must match the
			// order of Fill's arguments: model, entity type, entity.
			get { return new[] { "ModelId", "EntityTypeId", "EntityId" }; }
		}

		public void Fill(ModelEntityVersionDataSet dataSet, int modelId, int entityTypeId, int entityId)
		{
			FillWhere(dataSet, KeyColumns, modelId, entityTypeId, entityId);
		}

		public void Update(ModelEntityVersionDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class ModelEntityVersionDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "ModelEntityVersion"; }
		}

		/// <summary>
		/// Versions come with their entity's columns, which ModelEntityVersionMapper reads with them.
		/// </summary>
		protected override string Select
		{
			get { return ModelEntityVersionQueries.Select; }
		}

		public IDataReader OpenByEntityTypeIdEntityIdEntityVersionId(int entityTypeId, int entityId, int entityVersionId)
		{
			// Every OpenBy method pairs a new array of column names with its arguments by
			// position, so names and values must stay in the same order. This one spans all models
			// for one exact entity version, and since the key has no version column, there is at
			// most one such row per model.
			return OpenWhere(new[] { "EntityTypeId", "EntityId", "EntityVersionId" }, entityTypeId, entityId, entityVersionId);
		}

		public IDataReader OpenByModelId(int modelId)
		{
			// Filters on ModelId alone, the leading key column, so it yields the rows for every
			// entity type and entity in that model.
			return OpenWhere(new[] { "ModelId" }, modelId);
		}

		public IDataReader OpenByModelIdEntityTypeId(int modelId, int entityTypeId)
		{
			return OpenWhere(new[] { "ModelId", "EntityTypeId" }, modelId, entityTypeId);
		}

		public IDataReader OpenByModelIdEntityTypeIdEntityId(int modelId, int entityTypeId, int entityId)
		{
			return OpenWhere(new[] { "ModelId", "EntityTypeId", "EntityId" }, modelId, entityTypeId, entityId);
		}

		public IDataReader OpenByModelIdEntityTypeIdModelEntityVersionName(int modelId, int entityTypeId, string modelEntityVersionName)
		{
			// ModelEntityVersionName is outside the key and allows NULL, so several rows in a
			// model can share one name.
			return OpenWhere(new[] { "ModelId", "EntityTypeId", "ModelEntityVersionName" }, modelId, entityTypeId, modelEntityVersionName);
		}

		public IDataReader OpenByModelIdModelEntityVersionName(int modelId, string modelEntityVersionName)
		{
			return OpenWhere(new[] { "ModelId", "ModelEntityVersionName" }, modelId, modelEntityVersionName);
		}

		public IDataReader OpenByModelIdModelEntityVersionTimestamp(int modelId, DateTime modelEntityVersionTimestamp)
		{
			return OpenWhere(new[] { "ModelId", "ModelEntityVersionTimestamp" }, modelId, modelEntityVersionTimestamp);
		}

		public IDataReader OpenByModelIdModelParentEntityTypeIdModelParentEntityId(int modelId, int modelParentEntityTypeId, int modelParentEntityId)
		{
			// The parent columns are not in the key, so this can return many rows: every version
			// in the model whose ModelParentEntityTypeId and ModelParentEntityId both equal the
			// arguments.
			return OpenWhere(new[] { "ModelId", "ModelParentEntityTypeId", "ModelParentEntityId" }, modelId, modelParentEntityTypeId, modelParentEntityId);
		}

		public int DeleteByModelId(int modelId)
		{
			// Passes only ModelId, so it reaches every row of the model across all entity types.
			return DeleteWhere(new[] { "ModelId" }, modelId);
		}

		public int DeleteByModelIdEntityTypeId(int modelId, int entityTypeId)
		{
			// Adding EntityTypeId to the filter leaves the model's rows of other entity types in
			// place.
			return DeleteWhere(new[] { "ModelId", "EntityTypeId" }, modelId, entityTypeId);
		}

	}
}
