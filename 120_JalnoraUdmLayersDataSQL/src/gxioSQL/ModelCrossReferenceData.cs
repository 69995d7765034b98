// Generated data classes of the KB table [ModelCrossReference] (written from the mappers that use them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Holds [ModelCrossReference] rows, each linking a "from" entity (FromEntityTypeId,
	/// FromEntityId) to a "to" entity (ToEntityTypeId, ToEntityId) inside one model. The table has
	/// a single seven-column key that also includes LinkType and LinkTypeDetailId, so the same two
	/// entities can be linked more than once by different link kinds. Rows are built through the
	/// table's helpers, which route NewRow through NewRowFromBuilder so that every row is a
	/// ModelCrossReferenceRow with typed properties. The adapter loads one row by its full key into
	/// the data set and writes the set's pending changes back. The reader opens readers and deletes
	/// rows by key prefixes without going through a data set.
	/// </summary>
	public class ModelCrossReferenceDataSet : DataSet
	{
		public ModelCrossReferenceDataSet()
		{
			DataSetName = "ModelCrossReferenceDataSet";
			// The table added here is later fetched by name in the ModelCrossReference property,
			// so that property's cast only works on instances built by this constructor.
			Tables.Add(new ModelCrossReferenceDataTable());
		}

		public ModelCrossReferenceDataTable ModelCrossReference
		{
			// The collection indexer returns null when no table has this name, and casting null
			// yields null, so a removed or renamed table shows up as a null property rather than
			// an exception.
			get { return (ModelCrossReferenceDataTable)Tables["ModelCrossReference"]; }
		}

		public class ModelCrossReferenceDataTable : GxDataTable<ModelCrossReferenceRow>
		{
			public ModelCrossReferenceDataTable() : base("ModelCrossReference")
			{
				Columns.Add("ModelId", typeof(int));
				Columns.Add("ToEntityTypeId", typeof(int));
				Columns.Add("ToEntityId", typeof(int));
				Columns.Add("FromEntityTypeId", typeof(int));
				Columns.Add("FromEntityId", typeof(int));
				Columns.Add("LinkType", typeof(int));
				Columns.Add("LinkTypeDetailId", typeof(int));
				Columns.Add("LinkTypeInfo", typeof(string));
				Columns.Add("ReferenceType", typeof(int));
				// The key takes every column except LinkTypeInfo and ReferenceType. Adding a
				// second row with the same seven values throws ConstraintException, and once the
				// key is set the key columns no longer accept DBNull.
				PrimaryKey = new[] { Columns["ModelId"], Columns["ToEntityTypeId"], Columns["ToEntityId"], Columns["FromEntityTypeId"], Columns["FromEntityId"], Columns["LinkType"], Columns["LinkTypeDetailId"] };
			}

			public ModelCrossReferenceRow NewModelCrossReferenceRow()
			{
				// NewRow returns the object made by NewRowFromBuilder below, which is what makes
				// this cast succeed; the row stays detached until it is added to Rows.
				return (ModelCrossReferenceRow)NewRow();
			}

			/// <summary>
			/// Every column is assigned before Rows.Add, because the key check runs at Add. For
			/// example, two calls with identical model, entity, link and detail ids but a different
			/// linkTypeInfo fail on the second call.
			/// </summary>
			public ModelCrossReferenceRow AddModelCrossReferenceRow(int modelId, int toEntityTypeId, int toEntityId, int fromEntityTypeId, int fromEntityId, int linkType, int linkTypeDetailId, string linkTypeInfo, int referenceType)
			{
				ModelCrossReferenceRow row = NewModelCrossReferenceRow();
				row.ModelId = modelId;
				row.ToEntityTypeId = toEntityTypeId;
				row.ToEntityId = toEntityId;
				row.FromEntityTypeId = fromEntityTypeId;
				row.FromEntityId = fromEntityId;
				row.LinkType = linkType;
				row.LinkTypeDetailId = linkTypeDetailId;
				row.LinkTypeInfo = linkTypeInfo;
				row.ReferenceType = referenceType;
				Rows.Add(row);
				return row;
			}

			/// <summary>
			/// Overrides the DataTable factory so that rows the table creates itself, through
			/// NewRow or while loading data, come back as ModelCrossReferenceRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ModelCrossReferenceRow(builder);
			}
		}

		public class ModelCrossReferenceRow : DataRow
		{
			internal ModelCrossReferenceRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int ModelId
			{
				// A DBNull column reads as 0, so a missing value cannot be told apart from a
				// stored 0.
				get { return this["ModelId"] is DBNull ? default(int) : (int)this["ModelId"]; }
				// A boxed int is never null, so the DBNull branch is never reached for the int
				// properties; only the string setter below ever stores DBNull.
				set { this["ModelId"] = (object)value ?? DBNull.Value; }
			}

			public int ToEntityTypeId
			{
				get { return this["ToEntityTypeId"] is DBNull ? default(int) : (int)this["ToEntityTypeId"]; }
				set { this["ToEntityTypeId"] = (object)value ?? DBNull.Value; }
			}

			public int ToEntityId
			{
				get { return this["ToEntityId"] is DBNull ? default(int) : (int)this["ToEntityId"]; }
				set { this["ToEntityId"] = (object)value ?? DBNull.Value; }
			}

			public int FromEntityTypeId
			{
				get { return this["FromEntityTypeId"] is DBNull ? default(int) : (int)this["FromEntityTypeId"]; }
				set { this["FromEntityTypeId"] = (object)value ?? DBNull.Value; }
			}

			public int FromEntityId
			{
				get { return this["FromEntityId"] is DBNull ? default(int) : (int)this["FromEntityId"]; }
				set { this["FromEntityId"] = (object)value ?? DBNull.Value; }
			}

			public int LinkType
			{
				get { return this["LinkType"] is DBNull ? default(int) : (int)this["LinkType"]; }
				set { this["LinkType"] = (object)value ?? DBNull.Value; }
			}

			public int LinkTypeDetailId
			{
				get { return this["LinkTypeDetailId"] is DBNull ? default(int) : (int)this["LinkTypeDetailId"]; }
				set { this["LinkTypeDetailId"] = (object)value ?? DBNull.Value; }
			}

			public string LinkTypeInfo
			{
				// The as-cast turns DBNull into null and the setter turns null back into DBNull,
				// so a null LinkTypeInfo round-trips.
				get { return this["LinkTypeInfo"] as string; }
				set { this["LinkTypeInfo"] = (object)value ?? DBNull.Value; }
			}

			public int ReferenceType
			{
				// ReferenceType is outside the key, so unlike the key columns it may hold DBNull,
				// which reads here as 0.
				get { return this["ReferenceType"] is DBNull ? default(int) : (int)this["ReferenceType"]; }
				set { this["ReferenceType"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	/// <summary>
	/// Exposes only the adapter's fill-by-full-key and save operations; both take the typed data
	/// set, so the table shape is fixed.
	/// </summary>
	public interface IModelCrossReferenceDataAdapter
	{
		void Fill(ModelCrossReferenceDataSet dataSet, int modelId, int toEntityTypeId, int toEntityId, int fromEntityTypeId, int fromEntityId, int linkType, int linkTypeDetailId);
		void Update(ModelCrossReferenceDataSet dataSet);
	}

	public class ModelCrossReferenceDataAdapter : GxDataAdapter, IModelCrossReferenceDataAdapter
	{
		protected override string TableName
		{
			get { return "ModelCrossReference"; }
		}

		protected override string[] KeyColumns
		{
			// Values pair with these columns by position, so this order must match the argument
			// order Fill passes to FillWhere; it is also the order of the table's PrimaryKey. A
			// new array is returned on every get.
			get { return new[] { "ModelId", "ToEntityTypeId", "ToEntityId", "FromEntityTypeId", "FromEntityId", "LinkType", "LinkTypeDetailId" }; }
		}

		public void Fill(ModelCrossReferenceDataSet dataSet, int modelId, int toEntityTypeId, int toEntityId, int fromEntityTypeId, int fromEntityId, int linkType, int linkTypeDetailId)
		{
			// KeyColumns itself is passed as the filter columns, so Fill matches on the complete
			// seven-column key.
			FillWhere(dataSet, KeyColumns, modelId, toEntityTypeId, toEntityId, fromEntityTypeId, fromEntityId, linkType, linkTypeDetailId);
		}

		public void Update(ModelCrossReferenceDataSet dataSet)
		{
			// The base class sends the data set's pending row changes for this table to the
			// database.
			UpdateTable(dataSet);
		}
	}

	public class ModelCrossReferenceDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "ModelCrossReference"; }
		}

		public IDataReader OpenByModelId(int modelId)
		{
			return OpenWhere(new[] { "ModelId" }, modelId);
		}

		/// <summary>
		/// The filter is ModelId plus the "from" entity, so the reader returns every link leaving
		/// that entity, whatever its target, link type or detail.
		/// </summary>
		public IDataReader OpenByModelIdFromEntityTypeIdFromEntityId(int modelId, int fromEntityTypeId, int fromEntityId)
		{
			return OpenWhere(new[] { "ModelId", "FromEntityTypeId", "FromEntityId" }, modelId, fromEntityTypeId, fromEntityId);
		}

		/// <summary>
		/// The filter is ModelId plus the "to" entity, so the reader returns every link arriving at
		/// that entity from any source.
		/// </summary>
		public IDataReader OpenByModelIdToEntityTypeIdToEntityId(int modelId, int toEntityTypeId, int toEntityId)
		{
			return OpenWhere(new[] { "ModelId", "ToEntityTypeId", "ToEntityId" }, modelId, toEntityTypeId, toEntityId);
		}

		public IDataReader OpenByModelIdToEntityTypeIdToEntityIdFromEntityTypeIdFromEntityId(int modelId, int toEntityTypeId, int toEntityId, int fromEntityTypeId, int fromEntityId)
		{
			// Leaves out LinkType and LinkTypeDetailId, so the reader returns every kind of link
			// between one ordered pair of entities.
			return OpenWhere(new[] { "ModelId", "ToEntityTypeId", "ToEntityId", "FromEntityTypeId", "FromEntityId" }, modelId, toEntityTypeId, toEntityId, fromEntityTypeId, fromEntityId);
		}

		public IDataReader OpenByModelIdToEntityTypeIdToEntityIdFromEntityTypeIdFromEntityIdLinkTypeLinkTypeDetailId(int modelId, int toEntityTypeId, int toEntityId, int fromEntityTypeId, int fromEntityId, int linkType, int linkTypeDetailId)
		{
			return OpenWhere(new[] { "ModelId", "ToEntityTypeId", "ToEntityId", "FromEntityTypeId", "FromEntityId", "LinkType", "LinkTypeDetailId" }, modelId, toEntityTypeId, toEntityId, fromEntityTypeId, fromEntityId, linkType, linkTypeDetailId);
		}

		public int DeleteByModelId(int modelId)
		{
			// Matches on ModelId alone, so every cross-reference of the model goes regardless of
			// the entities involved.
			return DeleteWhere(new[] { "ModelId" }, modelId);
		}

		public int DeleteByModelIdFromEntityTypeIdFromEntityId(int modelId, int fromEntityTypeId, int fromEntityId)
		{
			// Removes only the links leaving the entity; clearing an entity from both directions
			// takes this call and the one below.
			return DeleteWhere(new[] { "ModelId", "FromEntityTypeId", "FromEntityId" }, modelId, fromEntityTypeId, fromEntityId);
		}

		public int DeleteByModelIdToEntityTypeIdToEntityId(int modelId, int toEntityTypeId, int toEntityId)
		{
			// Removes only the links arriving at the entity; links it makes to others remain until
			// the "from" variant is called.
			return DeleteWhere(new[] { "ModelId", "ToEntityTypeId", "ToEntityId" }, modelId, toEntityTypeId, toEntityId);
		}

	}
}
