// Generated data classes of the KB table [ModelEntityProperty] (written from the mappers that use them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Holds [ModelEntityProperty] rows, one per property id of an entity in a model, each carrying
	/// two string columns: ModelEntityPropertyValueShort and ModelEntityPropertyValue. The reader
	/// can search on the short column together with model and property id, while the other value
	/// column is only carried along. The typed table and row classes build rows in memory, and the
	/// adapter loads one property by key and saves pending changes. The reader opens rows by model,
	/// entity, property or short value, and deletes them by model or by entity.
	/// </summary>
	public class ModelEntityPropertyDataSet : DataSet
	{
		public ModelEntityPropertyDataSet()
		{
			DataSetName = "ModelEntityPropertyDataSet";
			Tables.Add(new ModelEntityPropertyDataTable());
		}

		public ModelEntityPropertyDataTable ModelEntityProperty
		{
			get { return (ModelEntityPropertyDataTable)Tables["ModelEntityProperty"]; }
		}

		public class ModelEntityPropertyDataTable : GxDataTable<ModelEntityPropertyRow>
		{
			public ModelEntityPropertyDataTable() : base("ModelEntityProperty")
			{
				Columns.Add("ModelId", typeof(int));
				Columns.Add("EntityTypeId", typeof(int));
				Columns.Add("EntityId", typeof(int));
				Columns.Add("ModelEntityPropertyId", typeof(int));
				Columns.Add("ModelEntityPropertyValueShort", typeof(string));
				Columns.Add("ModelEntityPropertyValue", typeof(string));
				// Both value columns are outside the key, so an entity holds at most one row per
				// ModelEntityPropertyId. A second row for the same property throws
				// ConstraintException at Rows.Add, so changing a value means editing the existing
				// row.
				PrimaryKey = new[] { Columns["ModelId"], Columns["EntityTypeId"], Columns["EntityId"], Columns["ModelEntityPropertyId"] };
			}

			public ModelEntityPropertyRow NewModelEntityPropertyRow()
			{
				return (ModelEntityPropertyRow)NewRow();
			}

			/// <summary>
			/// Either string may be null and is then stored as DBNull; all columns are filled
			/// before Rows.Add, where the key is checked.
			/// </summary>
			public ModelEntityPropertyRow AddModelEntityPropertyRow(int modelId, int entityTypeId, int entityId, int modelEntityPropertyId, string modelEntityPropertyValueShort, string modelEntityPropertyValue)
			{
				ModelEntityPropertyRow row = NewModelEntityPropertyRow();
				row.ModelId = modelId;
				row.EntityTypeId = entityTypeId;
				row.EntityId = entityId;
				row.ModelEntityPropertyId = modelEntityPropertyId;
				row.ModelEntityPropertyValueShort = modelEntityPropertyValueShort;
				row.ModelEntityPropertyValue = modelEntityPropertyValue;
				Rows.Add(row);
				return row;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ModelEntityPropertyRow(builder);
			}
		}

		public class ModelEntityPropertyRow : DataRow
		{
			internal ModelEntityPropertyRow(DataRowBuilder builder) : base(builder)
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

			public int ModelEntityPropertyId
			{
				get { return this["ModelEntityPropertyId"] is DBNull ? default(int) : (int)this["ModelEntityPropertyId"]; }
				// A boxed int is never null, so the key setters always store the number given;
				// DBNull reaches only the two string columns.
				set { this["ModelEntityPropertyId"] = (object)value ?? DBNull.Value; }
			}

			public string ModelEntityPropertyValueShort
			{
				get { return this["ModelEntityPropertyValueShort"] as string; }
				// The as-cast returns null for DBNull, so an unset short value reads as null, not
				// as an empty string.
				set { this["ModelEntityPropertyValueShort"] = (object)value ?? DBNull.Value; }
			}

			public string ModelEntityPropertyValue
			{
				get { return this["ModelEntityPropertyValue"] as string; }
				set { this["ModelEntityPropertyValue"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public interface IModelEntityPropertyDataAdapter
	{
		void Fill(ModelEntityPropertyDataSet dataSet, int modelId, int entityTypeId, int entityId, int modelEntityPropertyId);
		void Update(ModelEntityPropertyDataSet dataSet);
	}

	public class ModelEntityPropertyDataAdapter : GxDataAdapter, IModelEntityPropertyDataAdapter
	{
		protected override string TableName
		{
			get { return "ModelEntityProperty"; }
		}

		protected override string[] KeyColumns
		{
			// Values pair with these columns by position, so the order must match Fill's arguments
			// and the table's PrimaryKey.
			get { return new[] { "ModelId", "EntityTypeId", "EntityId", "ModelEntityPropertyId" }; }
		}

		public void Fill(ModelEntityPropertyDataSet dataSet, int modelId, int entityTypeId, int entityId, int modelEntityPropertyId)
		{
			// Filtering on the complete key loads at most the one row for that property of that
			// entity.
			FillWhere(dataSet, KeyColumns, modelId, entityTypeId, entityId, modelEntityPropertyId);
		}

		public void Update(ModelEntityPropertyDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class ModelEntityPropertyDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "ModelEntityProperty"; }
		}

		public IDataReader OpenByModelId(int modelId)
		{
			return OpenWhere(new[] { "ModelId" }, modelId);
		}

		public IDataReader OpenByModelIdEntityTypeIdEntityId(int modelId, int entityTypeId, int entityId)
		{
			// Returns every property row of one entity in the model.
			return OpenWhere(new[] { "ModelId", "EntityTypeId", "EntityId" }, modelId, entityTypeId, entityId);
		}

		public IDataReader OpenByModelIdEntityTypeIdEntityIdModelEntityPropertyId(int modelId, int entityTypeId, int entityId, int modelEntityPropertyId)
		{
			return OpenWhere(new[] { "ModelId", "EntityTypeId", "EntityId", "ModelEntityPropertyId" }, modelId, entityTypeId, entityId, modelEntityPropertyId);
		}

		public IDataReader OpenByModelIdModelEntityPropertyId(int modelId, int modelEntityPropertyId)
		{
			// Spans all entities of the model, returning each entity's row for this one property
			// id.
			return OpenWhere(new[] { "ModelId", "ModelEntityPropertyId" }, modelId, modelEntityPropertyId);
		}

		public IDataReader OpenByModelIdModelEntityPropertyIdModelEntityPropertyValueShort(int modelId, int modelEntityPropertyId, string modelEntityPropertyValueShort)
		{
			// Equality is tested on the short column only; ModelEntityPropertyValue takes no part
			// in the match, and several entities can share a short value.
			return OpenWhere(new[] { "ModelId", "ModelEntityPropertyId", "ModelEntityPropertyValueShort" }, modelId, modelEntityPropertyId, modelEntityPropertyValueShort);
		}

		public int DeleteByModelId(int modelId)
		{
			// Matches on ModelId alone, removing the properties of every entity in the model.
			return DeleteWhere(new[] { "ModelId" }, modelId);
		}

		public int DeleteByModelIdEntityTypeIdEntityId(int modelId, int entityTypeId, int entityId)
		{
			// Removes all properties of one entity; other entities of the model keep theirs.
			return DeleteWhere(new[] { "ModelId", "EntityTypeId", "EntityId" }, modelId, entityTypeId, entityId);
		}

	}
}
