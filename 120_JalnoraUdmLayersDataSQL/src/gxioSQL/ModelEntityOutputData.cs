// Generated data classes of the KB table [ModelEntityOutput] (written from the mappers that use them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Stores [ModelEntityOutput] rows, each holding a binary payload in OutputData for one version
	/// of an entity under one output type and type version, stamped with OutputTimestamp. The
	/// six-column key lets one entity version hold outputs of several types, and several versions
	/// of a type, side by side. The typed table and row classes build rows in memory, the adapter
	/// loads one row by full key and saves pending changes, and the reader opens rows by key
	/// prefixes or removes a model's rows. The uncommitted-change queries of the history reader
	/// compare history timestamps against OutputTimestamp in this table.
	/// </summary>
	public class ModelEntityOutputDataSet : DataSet
	{
		public ModelEntityOutputDataSet()
		{
			DataSetName = "ModelEntityOutputDataSet";
			Tables.Add(new ModelEntityOutputDataTable());
		}

		public ModelEntityOutputDataTable ModelEntityOutput
		{
			get { return (ModelEntityOutputDataTable)Tables["ModelEntityOutput"]; }
		}

		public class ModelEntityOutputDataTable : GxDataTable<ModelEntityOutputRow>
		{
			public ModelEntityOutputDataTable() : base("ModelEntityOutput")
			{
				Columns.Add("ModelId", typeof(int));
				Columns.Add("EntityTypeId", typeof(int));
				Columns.Add("EntityId", typeof(int));
				Columns.Add("OutputEntityVersionId", typeof(int));
				Columns.Add("OutputTypeId", typeof(int));
				Columns.Add("OutputTypeVersion", typeof(int));
				Columns.Add("OutputTimestamp", typeof(DateTime));
				Columns.Add("OutputData", typeof(byte[]));
				// OutputTimestamp and OutputData are outside the key, so replacing the payload for
				// the same entity version, type and type version means editing the existing row.
				// Rows.Add with an existing key throws ConstraintException.
				PrimaryKey = new[] { Columns["ModelId"], Columns["EntityTypeId"], Columns["EntityId"], Columns["OutputEntityVersionId"], Columns["OutputTypeId"], Columns["OutputTypeVersion"] };
			}

			public ModelEntityOutputRow NewModelEntityOutputRow()
			{
				return (ModelEntityOutputRow)NewRow();
			}

			/// <summary>
			/// outputData may be null and is then stored as DBNull; the other seven values are
			/// value types and are always stored as given.
			/// </summary>
			public ModelEntityOutputRow AddModelEntityOutputRow(int modelId, int entityTypeId, int entityId, int outputEntityVersionId, int outputTypeId, int outputTypeVersion, DateTime outputTimestamp, byte[] outputData)
			{
				ModelEntityOutputRow row = NewModelEntityOutputRow();
				row.ModelId = modelId;
				row.EntityTypeId = entityTypeId;
				row.EntityId = entityId;
				row.OutputEntityVersionId = outputEntityVersionId;
				row.OutputTypeId = outputTypeId;
				row.OutputTypeVersion = outputTypeVersion;
				row.OutputTimestamp = outputTimestamp;
				row.OutputData = outputData;
				Rows.Add(row);
				return row;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ModelEntityOutputRow(builder);
			}
		}

		public class ModelEntityOutputRow : DataRow
		{
			internal ModelEntityOutputRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int ModelId
			{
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

			public int OutputEntityVersionId
			{
				get { return this["OutputEntityVersionId"] is DBNull ? default(int) : (int)this["OutputEntityVersionId"]; }
				set { this["OutputEntityVersionId"] = (object)value ?? DBNull.Value; }
			}

			public int OutputTypeId
			{
				get { return this["OutputTypeId"] is DBNull ? default(int) : (int)this["OutputTypeId"]; }
				set { this["OutputTypeId"] = (object)value ?? DBNull.Value; }
			}

			public int OutputTypeVersion
			{
				get { return this["OutputTypeVersion"] is DBNull ? default(int) : (int)this["OutputTypeVersion"]; }
				set { this["OutputTypeVersion"] = (object)value ?? DBNull.Value; }
			}

			public DateTime OutputTimestamp
			{
				get { return this["OutputTimestamp"] is DBNull ? default(DateTime) : (DateTime)this["OutputTimestamp"]; }
				// The boxed DateTime is never null, so the stored timestamp is always the value
				// given, including default(DateTime).
				set { this["OutputTimestamp"] = (object)value ?? DBNull.Value; }
			}

			public byte[] OutputData
			{
				// The as-cast maps DBNull to null, so callers must check for null before reading
				// the payload's length or bytes.
				get { return this["OutputData"] as byte[]; }
				set { this["OutputData"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public interface IModelEntityOutputDataAdapter
	{
		void Fill(ModelEntityOutputDataSet dataSet, int modelId, int entityTypeId, int entityId, int outputEntityVersionId, int outputTypeId, int outputTypeVersion);
		void Update(ModelEntityOutputDataSet dataSet);
	}

	public class ModelEntityOutputDataAdapter : GxDataAdapter, IModelEntityOutputDataAdapter
	{
		protected override string TableName
		{
			get { return "ModelEntityOutput"; }
		}

		protected override string[] KeyColumns
		{
			// Values pair with these columns by position, so the order must match Fill's
			// arguments; it is the same order as the table's PrimaryKey.
			get { return new[] { "ModelId", "EntityTypeId", "EntityId", "OutputEntityVersionId", "OutputTypeId", "OutputTypeVersion" }; }
		}

		public void Fill(ModelEntityOutputDataSet dataSet, int modelId, int entityTypeId, int entityId, int outputEntityVersionId, int outputTypeId, int outputTypeVersion)
		{
			// Filtering on all six key columns matches at most the single output for that entity
			// version, type and type version.
			FillWhere(dataSet, KeyColumns, modelId, entityTypeId, entityId, outputEntityVersionId, outputTypeId, outputTypeVersion);
		}

		public void Update(ModelEntityOutputDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class ModelEntityOutputDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "ModelEntityOutput"; }
		}

		public IDataReader OpenByModelId(int modelId)
		{
			// Returns every output row of the model, across all entities, versions and output
			// types.
			return OpenWhere(new[] { "ModelId" }, modelId);
		}

		public IDataReader OpenByModelIdEntityTypeIdEntityIdOutputEntityVersionId(int modelId, int entityTypeId, int entityId, int outputEntityVersionId)
		{
			// Leaves out OutputTypeId and OutputTypeVersion, so the reader returns the outputs of
			// every type and type version for that entity version.
			return OpenWhere(new[] { "ModelId", "EntityTypeId", "EntityId", "OutputEntityVersionId" }, modelId, entityTypeId, entityId, outputEntityVersionId);
		}

		public IDataReader OpenByModelIdEntityTypeIdEntityIdOutputEntityVersionIdOutputTypeIdOutputTypeVersion(int modelId, int entityTypeId, int entityId, int outputEntityVersionId, int outputTypeId, int outputTypeVersion)
		{
			return OpenWhere(new[] { "ModelId", "EntityTypeId", "EntityId", "OutputEntityVersionId", "OutputTypeId", "OutputTypeVersion" }, modelId, entityTypeId, entityId, outputEntityVersionId, outputTypeId, outputTypeVersion);
		}

		public int DeleteByModelId(int modelId)
		{
			// Once these rows are gone, the history reader's NOT EXISTS test finds no output for
			// the model, so every history entry at or after a checkout time counts as uncommitted.
			return DeleteWhere(new[] { "ModelId" }, modelId);
		}

	}
}
