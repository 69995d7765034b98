// Generated data classes of the KB table [EntityVersion] (written from the mappers that use them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Holds a single EntityVersionDataTable keyed by type, entity and version id.
	/// </summary>
	public class EntityVersionDataSet : DataSet
	{
		public EntityVersionDataSet()
		{
			DataSetName = "EntityVersionDataSet";
			Tables.Add(new EntityVersionDataTable());
		}

		public EntityVersionDataTable EntityVersion
		{
			get { return (EntityVersionDataTable)Tables["EntityVersion"]; }
		}

		public class EntityVersionDataTable : GxDataTable<EntityVersionRow>
		{
			public EntityVersionDataTable() : base("EntityVersion")
			{
				// Nothing auto-increments here. EntityVersionId, like the other two key columns,
				// must be set by the caller before the row is added.
				Columns.Add("EntityTypeId", typeof(int));
				Columns.Add("EntityId", typeof(int));
				Columns.Add("EntityVersionId", typeof(int));
				Columns.Add("EntityVersionName", typeof(string));
				Columns.Add("EntityVersionDescription", typeof(string));
				Columns.Add("UserId", typeof(int));
				Columns.Add("EntityVersionTimestamp", typeof(DateTime));
				Columns.Add("ParentVersionId", typeof(int));
				Columns.Add("EntityVersionComment", typeof(string));
				Columns.Add("EntityVersionCategories", typeof(string));
				Columns.Add("EntityVersionProperties", typeof(string));
				Columns.Add("TypeVersionId", typeof(int));
				Columns.Add("EntityVersionData", typeof(byte[]));
				// An entity may have many versions, but each version id appears once per entity.
				// (5,12,1) and (5,12,2) can coexist, while a second (5,12,1) throws
				// ConstraintException.
				PrimaryKey = new[] { Columns["EntityTypeId"], Columns["EntityId"], Columns["EntityVersionId"] };
			}

			public EntityVersionRow NewEntityVersionRow()
			{
				return (EntityVersionRow)NewRow();
			}

			/// <summary>
			/// Sets all thirteen columns at once. Null strings and a null byte array become DBNull;
			/// the ints and the DateTime are always stored as given, including 0.
			/// </summary>
			public EntityVersionRow AddEntityVersionRow(int entityTypeId, int entityId, int entityVersionId, string entityVersionName, string entityVersionDescription, int userId, DateTime entityVersionTimestamp, int parentVersionId, string entityVersionComment, string entityVersionCategories, string entityVersionProperties, int typeVersionId, byte[] entityVersionData)
			{
				EntityVersionRow row = NewEntityVersionRow();
				row.EntityTypeId = entityTypeId;
				row.EntityId = entityId;
				row.EntityVersionId = entityVersionId;
				row.EntityVersionName = entityVersionName;
				row.EntityVersionDescription = entityVersionDescription;
				row.UserId = userId;
				row.EntityVersionTimestamp = entityVersionTimestamp;
				row.ParentVersionId = parentVersionId;
				row.EntityVersionComment = entityVersionComment;
				row.EntityVersionCategories = entityVersionCategories;
				row.EntityVersionProperties = entityVersionProperties;
				row.TypeVersionId = typeVersionId;
				row.EntityVersionData = entityVersionData;
				Rows.Add(row);
				return row;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				// Makes NewRow return EntityVersionRow, so the cast in NewEntityVersionRow holds.
				return new EntityVersionRow(builder);
			}
		}

		public class EntityVersionRow : DataRow
		{
			internal EntityVersionRow(DataRowBuilder builder) : base(builder)
			{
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

			public string EntityVersionName
			{
				get { return this["EntityVersionName"] as string; }
				set { this["EntityVersionName"] = (object)value ?? DBNull.Value; }
			}

			public string EntityVersionDescription
			{
				get { return this["EntityVersionDescription"] as string; }
				set { this["EntityVersionDescription"] = (object)value ?? DBNull.Value; }
			}

			public int UserId
			{
				get { return this["UserId"] is DBNull ? default(int) : (int)this["UserId"]; }
				set { this["UserId"] = (object)value ?? DBNull.Value; }
			}

			public DateTime EntityVersionTimestamp
			{
				// A DBNull timestamp reads as DateTime.MinValue rather than as missing. Check
				// IsNull first where that matters.
				get { return this["EntityVersionTimestamp"] is DBNull ? default(DateTime) : (DateTime)this["EntityVersionTimestamp"]; }
				set { this["EntityVersionTimestamp"] = (object)value ?? DBNull.Value; }
			}

			public int ParentVersionId
			{
				// Reads 0 both when 0 is stored and when the cell is DBNull.
				get { return this["ParentVersionId"] is DBNull ? default(int) : (int)this["ParentVersionId"]; }
				set { this["ParentVersionId"] = (object)value ?? DBNull.Value; }
			}

			public string EntityVersionComment
			{
				get { return this["EntityVersionComment"] as string; }
				set { this["EntityVersionComment"] = (object)value ?? DBNull.Value; }
			}

			public string EntityVersionCategories
			{
				get { return this["EntityVersionCategories"] as string; }
				set { this["EntityVersionCategories"] = (object)value ?? DBNull.Value; }
			}

			public string EntityVersionProperties
			{
				get { return this["EntityVersionProperties"] as string; }
				set { this["EntityVersionProperties"] = (object)value ?? DBNull.Value; }
			}

			public int TypeVersionId
			{
				get { return this["TypeVersionId"] is DBNull ? default(int) : (int)this["TypeVersionId"]; }
				set { this["TypeVersionId"] = (object)value ?? DBNull.Value; }
			}

			public byte[] EntityVersionData
			{
				// "as byte[]" gives null for a DBNull cell, and the setter maps null back to
				// DBNull.
				get { return this["EntityVersionData"] as byte[]; }
				set { this["EntityVersionData"] = (object)value ?? DBNull.Value; }
			}

		}
	}

	public interface IEntityVersionDataAdapter
	{
		void Fill(EntityVersionDataSet dataSet, int entityTypeId, int entityId, int entityVersionId);
		void Update(EntityVersionDataSet dataSet);
	}

	public class EntityVersionDataAdapter : GxDataAdapter, IEntityVersionDataAdapter
	{
		protected override string TableName
		{
			get { return "EntityVersion"; }
		}

		protected override string[] KeyColumns
		{
			// The key order matches the Fill parameters: type, entity, version.
			get { return new[] { "EntityTypeId", "EntityId", "EntityVersionId" }; }
		}

		public void Fill(EntityVersionDataSet dataSet, int entityTypeId, int entityId, int entityVersionId)
		{
			// All three key values are given, so at most one version row is filled.
			FillWhere(dataSet, KeyColumns, entityTypeId, entityId, entityVersionId);
		}

		public void Update(EntityVersionDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class EntityVersionDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "EntityVersion"; }
		}

		/// <summary>
		/// Versions come with their entity's columns, which EntityVersionMapper reads with them.
		/// </summary>
		protected override string Select
		{
			get { return EntityVersionQueries.Select; }
		}

		protected override string Alias
		{
			// Returned together with the custom Select above, so change the two together.
			get { return "ev"; }
		}

		public IDataReader OpenByEntityTypeIdEntityId(int entityTypeId, int entityId)
		{
			// Returns every version of one entity; the three-part form below returns at most one
			// row.
			return OpenWhere(new[] { "EntityTypeId", "EntityId" }, entityTypeId, entityId);
		}

		public IDataReader OpenByEntityTypeIdEntityIdEntityVersionId(int entityTypeId, int entityId, int entityVersionId)
		{
			return OpenWhere(new[] { "EntityTypeId", "EntityId", "EntityVersionId" }, entityTypeId, entityId, entityVersionId);
		}

		public IDataReader OpenByEntityTypeIdEntityVersionName(int entityTypeId, string entityVersionName)
		{
			// Looks up by name within one entity type rather than by key. Nothing here makes names
			// unique, so several rows may come back.
			return OpenWhere(new[] { "EntityTypeId", "EntityVersionName" }, entityTypeId, entityVersionName);
		}

		public int DeleteByEntityTypeIdEntityId(int entityTypeId, int entityId)
		{
			// Removes every version of the entity in one call, whatever its version id.
			return DeleteWhere(new[] { "EntityTypeId", "EntityId" }, entityTypeId, entityId);
		}

	}
}
