// Generated data classes of the KB table [EntityVersionComposition] (written from the mappers that use them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Each row links one (type, entity, version) triple on the Component side to one triple on the
	/// Compound side. The set holds only that table.
	/// </summary>
	public class EntityVersionCompositionDataSet : DataSet
	{
		public EntityVersionCompositionDataSet()
		{
			DataSetName = "EntityVersionCompositionDataSet";
			Tables.Add(new EntityVersionCompositionDataTable());
		}

		public EntityVersionCompositionDataTable EntityVersionComposition
		{
			// The cast relies on the constructor having added the table under
			// "EntityVersionComposition".
			get { return (EntityVersionCompositionDataTable)Tables["EntityVersionComposition"]; }
		}

		public class EntityVersionCompositionDataTable : GxDataTable<EntityVersionCompositionRow>
		{
			public EntityVersionCompositionDataTable() : base("EntityVersionComposition")
			{
				// No column auto-increments, so every key value has to come from the caller.
				Columns.Add("ComponentEntityTypeId", typeof(int));
				Columns.Add("ComponentEntityId", typeof(int));
				Columns.Add("ComponentEntityVersionId", typeof(int));
				Columns.Add("CompoundEntityTypeId", typeof(int));
				Columns.Add("CompoundEntityId", typeof(int));
				Columns.Add("CompoundEntityVersionId", typeof(int));
				// All six columns form the key, so a given pair of triples can be stored only
				// once, and a second add throws ConstraintException. The same component under two
				// compounds gives two distinct rows. Key columns also reject DBNull.
				PrimaryKey = new[] { Columns["ComponentEntityTypeId"], Columns["ComponentEntityId"], Columns["ComponentEntityVersionId"], Columns["CompoundEntityTypeId"], Columns["CompoundEntityId"], Columns["CompoundEntityVersionId"] };
			}

			public EntityVersionCompositionRow NewEntityVersionCompositionRow()
			{
				// The row comes back detached, with every column DBNull, and its getters read 0.
				// It joins the table only through Rows.Add, after all six key columns are set.
				return (EntityVersionCompositionRow)NewRow();
			}

			/// <summary>
			/// Sets all six key columns before Rows.Add, so the key is complete when constraints
			/// are checked. For example, adding (1,10,2, 3,20,1) twice fails on the second call.
			/// </summary>
			public EntityVersionCompositionRow AddEntityVersionCompositionRow(int componentEntityTypeId, int componentEntityId, int componentEntityVersionId, int compoundEntityTypeId, int compoundEntityId, int compoundEntityVersionId)
			{
				EntityVersionCompositionRow row = NewEntityVersionCompositionRow();
				row.ComponentEntityTypeId = componentEntityTypeId;
				row.ComponentEntityId = componentEntityId;
				row.ComponentEntityVersionId = componentEntityVersionId;
				row.CompoundEntityTypeId = compoundEntityTypeId;
				row.CompoundEntityId = compoundEntityId;
				row.CompoundEntityVersionId = compoundEntityVersionId;
				Rows.Add(row);
				return row;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// Makes NewRow hand out EntityVersionCompositionRow objects, which the cast in
				// NewEntityVersionCompositionRow depends on.
				return new EntityVersionCompositionRow(builder);
			}
		}

		public class EntityVersionCompositionRow : DataRow
		{
			internal EntityVersionCompositionRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int ComponentEntityTypeId
			{
				// DBNull reads as 0, which the getter cannot tell apart from a real id of 0.
				get { return this["ComponentEntityTypeId"] is DBNull ? default(int) : (int)this["ComponentEntityTypeId"]; }
				// Boxing an int never yields null, so this always stores the value. DBNull can
				// only be written through the row indexer directly.
				set { this["ComponentEntityTypeId"] = (object)value ?? DBNull.Value; }
			}

			public int ComponentEntityId
			{
				get { return this["ComponentEntityId"] is DBNull ? default(int) : (int)this["ComponentEntityId"]; }
				set { this["ComponentEntityId"] = (object)value ?? DBNull.Value; }
			}

			public int ComponentEntityVersionId
			{
				get { return this["ComponentEntityVersionId"] is DBNull ? default(int) : (int)this["ComponentEntityVersionId"]; }
				set { this["ComponentEntityVersionId"] = (object)value ?? DBNull.Value; }
			}

			public int CompoundEntityTypeId
			{
				get { return this["CompoundEntityTypeId"] is DBNull ? default(int) : (int)this["CompoundEntityTypeId"]; }
				set { this["CompoundEntityTypeId"] = (object)value ?? DBNull.Value; }
			}

			public int CompoundEntityId
			{
				get { return this["CompoundEntityId"] is DBNull ? default(int) : (int)this["CompoundEntityId"]; }
				set { this["CompoundEntityId"] = (object)value ?? DBNull.Value; }
			}

			public int CompoundEntityVersionId
			{
				get { return this["CompoundEntityVersionId"] is DBNull ? default(int) : (int)this["CompoundEntityVersionId"]; }
				set { this["CompoundEntityVersionId"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public interface IEntityVersionCompositionDataAdapter
	{
		void Fill(EntityVersionCompositionDataSet dataSet, int componentEntityTypeId, int componentEntityId, int componentEntityVersionId, int compoundEntityTypeId, int compoundEntityId, int compoundEntityVersionId);
		void Update(EntityVersionCompositionDataSet dataSet);
	}

	public class EntityVersionCompositionDataAdapter : GxDataAdapter, IEntityVersionCompositionDataAdapter
	{
		protected override string TableName
		{
			get { return "EntityVersionComposition"; }
		}

		protected override string[] KeyColumns
		{
			// Order matters: Fill passes its six values in this same order, and each value pairs
			// with the column at its position.
			get { return new[] { "ComponentEntityTypeId", "ComponentEntityId", "ComponentEntityVersionId", "CompoundEntityTypeId", "CompoundEntityId", "CompoundEntityVersionId" }; }
		}

		public void Fill(EntityVersionCompositionDataSet dataSet, int componentEntityTypeId, int componentEntityId, int componentEntityVersionId, int compoundEntityTypeId, int compoundEntityId, int compoundEntityVersionId)
		{
			// Every key column is given, so the fill matches at most one row.
			FillWhere(dataSet, KeyColumns, componentEntityTypeId, componentEntityId, componentEntityVersionId, compoundEntityTypeId, compoundEntityId, compoundEntityVersionId);
		}

		public void Update(EntityVersionCompositionDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class EntityVersionCompositionDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "EntityVersionComposition"; }
		}

		/// <summary>
		/// Matches on the component's type and entity only. It returns links for every version of
		/// that component and every compound it sits in.
		/// </summary>
		public IDataReader OpenByComponentEntityTypeIdComponentEntityId(int componentEntityTypeId, int componentEntityId)
		{
			return OpenWhere(new[] { "ComponentEntityTypeId", "ComponentEntityId" }, componentEntityTypeId, componentEntityId);
		}

		/// <summary>
		/// Adding the version narrows the result to the compounds that hold that one component
		/// version.
		/// </summary>
		public IDataReader OpenByComponentEntityTypeIdComponentEntityIdComponentEntityVersionId(int componentEntityTypeId, int componentEntityId, int componentEntityVersionId)
		{
			return OpenWhere(new[] { "ComponentEntityTypeId", "ComponentEntityId", "ComponentEntityVersionId" }, componentEntityTypeId, componentEntityId, componentEntityVersionId);
		}

		/// <summary>
		/// Uses the full key, so zero or one row comes back; this is the primary key check done
		/// against the store.
		/// </summary>
		public IDataReader OpenByComponentEntityTypeIdComponentEntityIdComponentEntityVersionIdCompoundEntityTypeIdCompoundEntityIdCompoundEntityVersionId(int componentEntityTypeId, int componentEntityId, int componentEntityVersionId, int compoundEntityTypeId, int compoundEntityId, int compoundEntityVersionId)
		{
			return OpenWhere(new[] { "ComponentEntityTypeId", "ComponentEntityId", "ComponentEntityVersionId", "CompoundEntityTypeId", "CompoundEntityId", "CompoundEntityVersionId" }, componentEntityTypeId, componentEntityId, componentEntityVersionId, compoundEntityTypeId, compoundEntityId, compoundEntityVersionId);
		}

		/// <summary>
		/// The reverse direction: links for all components of any version of the compound entity.
		/// </summary>
		public IDataReader OpenByCompoundEntityTypeIdCompoundEntityId(int compoundEntityTypeId, int compoundEntityId)
		{
			return OpenWhere(new[] { "CompoundEntityTypeId", "CompoundEntityId" }, compoundEntityTypeId, compoundEntityId);
		}

		/// <summary>
		/// Links for the components of one compound version only.
		/// </summary>
		public IDataReader OpenByCompoundEntityTypeIdCompoundEntityIdCompoundEntityVersionId(int compoundEntityTypeId, int compoundEntityId, int compoundEntityVersionId)
		{
			return OpenWhere(new[] { "CompoundEntityTypeId", "CompoundEntityId", "CompoundEntityVersionId" }, compoundEntityTypeId, compoundEntityId, compoundEntityVersionId);
		}

		/// <summary>
		/// Deletes links where the entity is the component, across all its versions and all
		/// compounds, and returns the int from DeleteWhere.
		/// </summary>
		public int DeleteByComponentEntityTypeIdComponentEntityId(int componentEntityTypeId, int componentEntityId)
		{
			return DeleteWhere(new[] { "ComponentEntityTypeId", "ComponentEntityId" }, componentEntityTypeId, componentEntityId);
		}

		/// <summary>
		/// Mirror of the component-side delete. Each call removes links on one side only, so an
		/// entity that is both component and compound keeps its other-side links after just one
		/// call.
		/// </summary>
		public int DeleteByCompoundEntityTypeIdCompoundEntityId(int compoundEntityTypeId, int compoundEntityId)
		{
			return DeleteWhere(new[] { "CompoundEntityTypeId", "CompoundEntityId" }, compoundEntityTypeId, compoundEntityId);
		}

	}
}
