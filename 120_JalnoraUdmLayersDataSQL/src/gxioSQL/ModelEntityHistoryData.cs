// Generated data classes of the KB table [ModelEntityHistory] (written from the mapper that uses them): the typed
// data set, its data adapter and its data reader.
using System;
using System.Data;

namespace gxioSQL
{
	/// <summary>
	/// Keeps a per-entity change log in [ModelEntityHistory]: each row is one numbered entry for an
	/// entity in a model, keyed by model, entity type, entity and HistoryEntryId. Each entry
	/// carries an operation code, a timestamp, an entity version, a source string and a user id.
	/// The typed table and row classes build entries in memory, and the adapter loads a single
	/// entry by key and saves pending changes. The reader runs the queries that walk the log by
	/// entry number or by time, including two that join to [ModelEntityOutput] to find entries no
	/// output of a given type has caught up with. GetLastHistoryEntryId reports the highest entry
	/// number recorded so far for an entity.
	/// </summary>
	public class ModelEntityHistoryDataSet : DataSet
	{
		public ModelEntityHistoryDataSet()
		{
			DataSetName = "ModelEntityHistoryDataSet";
			Tables.Add(new ModelEntityHistoryDataTable());
		}

		public ModelEntityHistoryDataTable ModelEntityHistory
		{
			get { return (ModelEntityHistoryDataTable)Tables["ModelEntityHistory"]; }
		}

		public class ModelEntityHistoryDataTable : GxDataTable<ModelEntityHistoryRow>
		{
			public ModelEntityHistoryDataTable() : base("ModelEntityHistory")
			{
				Columns.Add("ModelId", typeof(int));
				Columns.Add("EntityTypeId", typeof(int));
				Columns.Add("EntityId", typeof(int));
				Columns.Add("HistoryEntryId", typeof(int));
				Columns.Add("HistoryOperation", typeof(int));
				Columns.Add("HistoryTimestamp", typeof(DateTime));
				Columns.Add("HistoryEntityVersionId", typeof(int));
				Columns.Add("HistoryOperationSource", typeof(string));
				Columns.Add("HistoryUserId", typeof(int));
				// The key leaves out the timestamp and version, so entries of one entity are told
				// apart only by HistoryEntryId. Adding a repeated number for the same model and
				// entity throws ConstraintException at Rows.Add.
				PrimaryKey = new[] { Columns["ModelId"], Columns["EntityTypeId"], Columns["EntityId"], Columns["HistoryEntryId"] };
			}

			public ModelEntityHistoryRow NewModelEntityHistoryRow()
			{
				return (ModelEntityHistoryRow)NewRow();
			}

			/// <summary>
			/// All nine columns are set before Rows.Add, where the key check runs;
			/// historyOperationSource may be null and is then stored as DBNull.
			/// </summary>
			public ModelEntityHistoryRow AddModelEntityHistoryRow(int modelId, int entityTypeId, int entityId, int historyEntryId, int historyOperation, DateTime historyTimestamp, int historyEntityVersionId, string historyOperationSource, int historyUserId)
			{
				ModelEntityHistoryRow row = NewModelEntityHistoryRow();
				row.ModelId = modelId;
				row.EntityTypeId = entityTypeId;
				row.EntityId = entityId;
				row.HistoryEntryId = historyEntryId;
				row.HistoryOperation = historyOperation;
				row.HistoryTimestamp = historyTimestamp;
				row.HistoryEntityVersionId = historyEntityVersionId;
				row.HistoryOperationSource = historyOperationSource;
				row.HistoryUserId = historyUserId;
				Rows.Add(row);
				return row;
			}

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ModelEntityHistoryRow(builder);
			}
		}

		public class ModelEntityHistoryRow : DataRow
		{
			internal ModelEntityHistoryRow(DataRowBuilder builder) : base(builder)
			{
			}

			public int ModelId
			{
				get { return this["ModelId"] is DBNull ? default(int) : (int)this["ModelId"]; }
				// Unlike the row classes for the other tables, the int setters here assign the
				// value directly; the effect is the same, since a boxed int is never null.
				set { this["ModelId"] = value; }
			}

			public int EntityTypeId
			{
				get { return this["EntityTypeId"] is DBNull ? default(int) : (int)this["EntityTypeId"]; }
				set { this["EntityTypeId"] = value; }
			}

			public int EntityId
			{
				get { return this["EntityId"] is DBNull ? default(int) : (int)this["EntityId"]; }
				set { this["EntityId"] = value; }
			}

			public int HistoryEntryId
			{
				get { return this["HistoryEntryId"] is DBNull ? default(int) : (int)this["HistoryEntryId"]; }
				set { this["HistoryEntryId"] = value; }
			}

			public int HistoryOperation
			{
				get { return this["HistoryOperation"] is DBNull ? default(int) : (int)this["HistoryOperation"]; }
				set { this["HistoryOperation"] = value; }
			}

			public DateTime HistoryTimestamp
			{
				// A DBNull timestamp reads as default(DateTime), midnight of 1 January in year 1,
				// not as null.
				get { return this["HistoryTimestamp"] is DBNull ? default(DateTime) : (DateTime)this["HistoryTimestamp"]; }
				set { this["HistoryTimestamp"] = value; }
			}

			public int HistoryEntityVersionId
			{
				get { return this["HistoryEntityVersionId"] is DBNull ? default(int) : (int)this["HistoryEntityVersionId"]; }
				set { this["HistoryEntityVersionId"] = value; }
			}

			public string HistoryOperationSource
			{
				// DBNull reads as null and null is written as DBNull, so the source is the one
				// value of this row that can come back as null.
				get { return this["HistoryOperationSource"] is DBNull ? default(string) : (string)this["HistoryOperationSource"]; }
				set { this["HistoryOperationSource"] = (object)value ?? DBNull.Value; }
			}

			public int HistoryUserId
			{
				get { return this["HistoryUserId"] is DBNull ? default(int) : (int)this["HistoryUserId"]; }
				set { this["HistoryUserId"] = value; }
			}
		}
	}

	public class ModelEntityHistoryDataAdapter : GxDataAdapter
	{
		protected override string TableName
		{
			get { return "ModelEntityHistory"; }
		}

		protected override string[] KeyColumns
		{
			// Values pair with these columns by position, so the order must match Fill's
			// arguments; it is also the order of the table's PrimaryKey.
			get { return new[] { "ModelId", "EntityTypeId", "EntityId", "HistoryEntryId" }; }
		}

		public void Fill(ModelEntityHistoryDataSet dataSet, int modelId, int entityTypeId, int entityId, int historyEntryId)
		{
			// Filtering on the complete key matches at most the one entry with that number for the
			// entity.
			FillWhere(dataSet, KeyColumns, modelId, entityTypeId, entityId, historyEntryId);
		}

		public void Update(ModelEntityHistoryDataSet dataSet)
		{
			UpdateTable(dataSet);
		}
	}

	public class ModelEntityHistoryDataReader : GxDataReader
	{
		protected override string TableName
		{
			get { return "ModelEntityHistory"; }
		}

		public IDataReader OpenByModelIdEntityTypeIdEntityIdHistoryEntryId(int modelId, int entityTypeId, int entityId, int historyEntryId)
		{
			return OpenWhere(new[] { "ModelId", "EntityTypeId", "EntityId", "HistoryEntryId" }, modelId, entityTypeId, entityId, historyEntryId);
		}

		public IDataReader OpenByModelIdEntityTypeIdEntityId(int modelId, int entityTypeId, int entityId)
		{
			// The SQL is written out rather than built by OpenWhere so that it can add ORDER BY
			// [HistoryEntryId], returning the entity's entries in numbering order. The
			// placeholders @p0 to @p2 bind to the arguments by position.
			return OpenQuery(Select + " WHERE [ModelId] = @p0 AND [EntityTypeId] = @p1 AND [EntityId] = @p2 ORDER BY [HistoryEntryId]", modelId, entityTypeId, entityId);
		}

		public IDataReader OpenByModelId(int modelId)
		{
			return OpenWhere(new[] { "ModelId" }, modelId);
		}

		public IDataReader OpenByEntityTypeIdEntityIdHistoryEntityVersionId(int entityTypeId, int entityId, int historyEntityVersionId)
		{
			// Has no ModelId filter, so it returns entries recording this entity version in every
			// model.
			return OpenWhere(new[] { "EntityTypeId", "EntityId", "HistoryEntityVersionId" }, entityTypeId, entityId, historyEntityVersionId);
		}

		/// <summary>
		/// The model's entries stamped at or after the time, oldest first.
		/// </summary>
		public IDataReader OpenByStartModelIdHistoryTimestamp(int modelId, DateTime historyTimestamp)
		{
			// Ordering by timestamp rather than entry number interleaves the entries of all the
			// model's entities in time order; entries with equal timestamps have no defined order
			// among themselves.
			return OpenQuery(Select + " WHERE [ModelId] = @p0 AND [HistoryTimestamp] >= @p1 ORDER BY [HistoryTimestamp]", modelId, historyTimestamp);
		}

		/// <summary>
		/// The entity's entries in the model stamped at or after the time, oldest first.
		/// </summary>
		public IDataReader OpenByStartModelIdEntityTypeIdEntityIdHistoryTimestamp(int modelId, int entityTypeId, int entityId, DateTime historyTimestamp)
		{
			// Ordered by timestamp, not HistoryEntryId, so if numbering and stamps ever disagree
			// the timestamps decide the order.
			return OpenQuery(Select + " WHERE [ModelId] = @p0 AND [EntityTypeId] = @p1 AND [EntityId] = @p2 AND [HistoryTimestamp] >= @p3 ORDER BY [HistoryTimestamp]", modelId, entityTypeId, entityId, historyTimestamp);
		}

		/// <summary>
		/// The entries made by other operations than the given one (another state guid), stamped at or
		/// after the time, oldest first.
		/// </summary>
		public IDataReader OpenByOtherHistoryOperationSourceStartHistoryTimestamp(string historyOperationSource, DateTime historyTimestamp)
		{
			// The IS NULL test is needed because in SQL "NULL <> @p0" is unknown rather than true,
			// so entries with no source would otherwise be dropped. No model filter is applied, so
			// the query spans all models.
			return OpenQuery(Select + " WHERE ([HistoryOperationSource] IS NULL OR [HistoryOperationSource] <> @p0) AND [HistoryTimestamp] >= @p1 ORDER BY [HistoryTimestamp]", historyOperationSource, historyTimestamp);
		}

		/// <summary>
		/// The model's entries stamped at or after the checkout time for which no output of the given
		/// type was produced since (the changes not yet committed), oldest first.
		/// </summary>
		public IDataReader OpenByModelIdOutputTypeIdCheckOutDate(int modelId, int outputTypeId, DateTime checkOutDate)
		{
			// The "h" appended after Select serves as this table's alias in every condition.
			// Placeholders bind by position: @p0 is modelId, @p1 outputTypeId and @p2
			// checkOutDate, even though @p2 appears first. An entry is kept unless the same entity
			// has an output of that type stamped at or after it. For an entry at 10:00, an output
			// at 10:05 hides it, one at 09:55 does not, and an output of another type never does;
			// OutputEntityVersionId plays no part.
			return OpenQuery(Select + " h WHERE h.[ModelId] = @p0 AND h.[HistoryTimestamp] >= @p2 AND NOT EXISTS (SELECT 1 FROM [ModelEntityOutput] o WHERE o.[ModelId] = h.[ModelId] AND o.[EntityTypeId] = h.[EntityTypeId] AND o.[EntityId] = h.[EntityId] AND o.[OutputTypeId] = @p1 AND o.[OutputTimestamp] >= h.[HistoryTimestamp]) ORDER BY h.[HistoryTimestamp]", modelId, outputTypeId, checkOutDate);
		}

		/// <summary>
		/// The same for one entity.
		/// </summary>
		public IDataReader OpenByModelIdOutputTypeIdCheckOutDateEntityTypeIdEntityId(int modelId, int outputTypeId, DateTime checkOutDate, int entityTypeId, int entityId)
		{
			// The entity filter is added as @p3 and @p4 after the three shared parameters, so the
			// argument order again differs from the order in the text; the NOT EXISTS test is
			// unchanged.
			return OpenQuery(Select + " h WHERE h.[ModelId] = @p0 AND h.[HistoryTimestamp] >= @p2 AND h.[EntityTypeId] = @p3 AND h.[EntityId] = @p4 AND NOT EXISTS (SELECT 1 FROM [ModelEntityOutput] o WHERE o.[ModelId] = h.[ModelId] AND o.[EntityTypeId] = h.[EntityTypeId] AND o.[EntityId] = h.[EntityId] AND o.[OutputTypeId] = @p1 AND o.[OutputTimestamp] >= h.[HistoryTimestamp]) ORDER BY h.[HistoryTimestamp]", modelId, outputTypeId, checkOutDate, entityTypeId, entityId);
		}

		/// <summary>
		/// The entity's last entry number in the model (0 when it has none).
		/// </summary>
		public int GetLastHistoryEntryId(int modelId, int entityTypeId, int entityId)
		{
			// MAX is computed on the database side over the entity's entries. The aggregate has no
			// GROUP BY, so the query yields exactly one row, and the using block disposes the
			// reader after that row is read.
			using (IDataReader reader = OpenQuery("SELECT MAX([HistoryEntryId]) AS [HistoryEntryId] FROM [ModelEntityHistory] WHERE [ModelId] = @p0 AND [EntityTypeId] = @p1 AND [EntityId] = @p2", modelId, entityTypeId, entityId))
				return reader.Read() ? reader.GetInt32("HistoryEntryId") : 0;
		}

		public int DeleteByModelId(int modelId)
		{
			// Matches on ModelId alone, removing the whole change log of the model for every
			// entity.
			return DeleteWhere(new[] { "ModelId" }, modelId);
		}
	}
}
