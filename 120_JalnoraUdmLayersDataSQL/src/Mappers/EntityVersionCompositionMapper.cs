/*
 * Converts entity-version composition records (a component entity version linked to a compound
 * entity version, each named by entity id, type id and version id within a KB) between data
 * objects and SQL storage. Writes build a typed data set and hand it to an adapter; reads walk an
 * IDataReader and build each object through ReadData. Each call gets its own adapter or reader
 * from factories keyed by the KB string, so the class keeps no state between calls. The multi-row
 * queries are iterators, so nothing is read until the caller enumerates them.
 */
using System;
using System.Collections.Generic;
using System.Data;

using Jalnora.Common.Helpers;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Layers.Providers;
using Jalnora.Udm.Architecture.Layers.Mappers;

using Jalnora.Common.Diagnostics;

using gxioSQL;

namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	internal class EntityVersionCompositionMapper : MarshalByRefObject, IEntityVersionCompositionMapper, IEntityVersionCompositionProvider
	{
		#region Private Methods

		/// <summary>
		/// Builds a data object from a typed row; only the key is set, from the row's six id
		/// columns plus the given KB.
		/// </summary>
		private EntityVersionCompositionData GetData(string kb, gxioSQL.EntityVersionCompositionDataSet.EntityVersionCompositionRow row)
		{
			EntityVersionCompositionData data = EntityVersionCompositionData.CreateEntityVersionCompositionData();

			// CreateKey takes each entity's id before its type id, while
			// AddEntityVersionCompositionRow takes type id first; keep the argument order of each
			// call as it stands.
			data.Key = EntityVersionCompositionData.CreateKey(kb, row.ComponentEntityId, row.ComponentEntityTypeId, row.ComponentEntityVersionId, row.CompoundEntityId, row.CompoundEntityTypeId, row.CompoundEntityVersionId);

			return data;
		}

		private EntityVersionCompositionData GetData(string kb, IDataReader reader)
		{
			EntityVersionCompositionData data = EntityVersionCompositionData.CreateEntityVersionCompositionData();

			ReadData(kb, data, reader);

			return data;
		}

		/// <summary>
		/// Reads the six key columns by name from the reader's current row, so the caller must
		/// already have called Read and got true.
		/// </summary>
		internal static void ReadData(string kb, EntityVersionCompositionData data, IDataReader reader)
		{
			data.Key = EntityVersionCompositionData.CreateKey(kb, gxioSQL.DataReaderExtensions.GetInt32(reader, "ComponentEntityId"), gxioSQL.DataReaderExtensions.GetInt32(reader, "ComponentEntityTypeId"), gxioSQL.DataReaderExtensions.GetInt32(reader, "ComponentEntityVersionId"), gxioSQL.DataReaderExtensions.GetInt32(reader, "CompoundEntityId"), gxioSQL.DataReaderExtensions.GetInt32(reader, "CompoundEntityTypeId"), gxioSQL.DataReaderExtensions.GetInt32(reader, "CompoundEntityVersionId"));
		}

		#endregion

		#region IEntityVersionCompositionMapper Members

		/// <summary>
		/// Bulk insert: all rows go through one adapter call on the connection of the first item's
		/// KB, so every item is expected to share that KB.
		/// </summary>
		public void Insert(List<EntityVersionCompositionData> datas)
		{
			SqlGxDataAdapter adapter = new SqlGxDataAdapter();
			adapter.TableName = "EntityVersionComposition";
			using (gxioSQL.EntityVersionCompositionDataSet dataSet = new gxioSQL.EntityVersionCompositionDataSet())
			{
				// Constraint checks are turned off so rows can be added without the data set
				// validating keys or relations.
				dataSet.EnforceConstraints = false;

				foreach (EntityVersionCompositionData data in datas)
				{
					dataSet.EntityVersionComposition.AddEntityVersionCompositionRow(data.ComponentEntityTypeId, data.ComponentEntityId, data.ComponentEntityVersionId,
																				data.CompoundEntityTypeId, data.CompoundEntityId, data.CompoundEntityVersionId);
				}
				adapter.DataTable = dataSet.EntityVersionComposition;
				// With an empty list nothing is sent, and datas[0] is never read.
				if (datas.Count > 0)
				{
					try
					{
						adapter.Connection = datas[0].Key.KB;
						adapter.ExecuteInsert(KnowledgeBaseData.GetConnection(datas[0].Key.KB));
					}
					catch { throw; }
				}
			}
		}
		/// <summary>
		/// Single insert through the KB's generated adapter; the returned object is rebuilt from
		/// the row that was written, not the instance passed in.
		/// </summary>
		public EntityVersionCompositionData Insert(EntityVersionCompositionData data)
		{
			gxioSQL.IEntityVersionCompositionDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetEntityVersionCompositionDataAdapter();

			using (gxioSQL.EntityVersionCompositionDataSet dataSet = new gxioSQL.EntityVersionCompositionDataSet())
			{
				dataSet.EnforceConstraints = false;
				dataSet.EntityVersionComposition.AddEntityVersionCompositionRow(data.ComponentEntityTypeId, data.ComponentEntityId, data.ComponentEntityVersionId,
																				data.CompoundEntityTypeId, data.CompoundEntityId, data.CompoundEntityVersionId);
				adapter.Update(dataSet);

				// The data set was created empty and got exactly one row, so index 0 is that row.
				return GetData(data.KB, dataSet.EntityVersionComposition[0]);
			}
		}

		/// <summary>
		/// Loads the stored row matching all six key parts, marks it deleted, then lets the adapter
		/// write the change.
		/// </summary>
		public void Delete(EntityVersionCompositionData data)
		{
			gxioSQL.IEntityVersionCompositionDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetEntityVersionCompositionDataAdapter();

			using (gxioSQL.EntityVersionCompositionDataSet dataSet = new gxioSQL.EntityVersionCompositionDataSet())
			{
				dataSet.EnforceConstraints = false;

				// BeginLoadData suspends notifications and index maintenance while the fill runs;
				// EndLoadData restores them before the row is touched.
				dataSet.EntityVersionComposition.BeginLoadData();
				adapter.Fill(dataSet, data.ComponentEntityTypeId, data.ComponentEntityId, data.ComponentEntityVersionId,
										data.CompoundEntityTypeId, data.CompoundEntityId, data.CompoundEntityVersionId);
				dataSet.EntityVersionComposition.EndLoadData();
				// Index 0 is read without a check, so this expects the fill to have found a row
				// for the key.
				dataSet.EntityVersionComposition[0].Delete();

				adapter.Update(dataSet);
			}
		}

		/// <summary>
		/// Removes every composition row for this component entity, whatever the versions, through
		/// a single helper call rather than loading rows first.
		/// </summary>
		public void DeleteByComponentEntity(UdmEntityKey componentEntity)
		{
			using (gxioSQL.EntityVersionCompositionDataReader helper = Factories.GetDataReaderFactory(componentEntity.KB).GetEntityVersionCompositionDataReader())
			{
				helper.DeleteByComponentEntityTypeIdComponentEntityId(componentEntity.EntityTypeId, componentEntity.Id);
			}
		}

		/// <summary>
		/// Same as the component case, but matching the compound entity's type id and id.
		/// </summary>
		public void DeleteByCompoundEntity(UdmEntityKey compoundEntity)
		{
			using (gxioSQL.EntityVersionCompositionDataReader helper = Factories.GetDataReaderFactory(compoundEntity.KB).GetEntityVersionCompositionDataReader())
			{
				helper.DeleteByCompoundEntityTypeIdCompoundEntityId(compoundEntity.EntityTypeId, compoundEntity.Id);
			}
		}

		/// <summary>
		/// Reloads the row stored under the key and passes the data set back to the adapter.
		/// </summary>
		public void Update(EntityVersionCompositionData data)
		{
			gxioSQL.IEntityVersionCompositionDataAdapter adapter = Factories.GetDataAdapterFactory(data.Key.KB).GetEntityVersionCompositionDataAdapter();

			using (gxioSQL.EntityVersionCompositionDataSet dataSet = new gxioSQL.EntityVersionCompositionDataSet())
			{
				dataSet.EnforceConstraints = false;

				dataSet.EntityVersionComposition.BeginLoadData();
				adapter.Fill(dataSet, data.ComponentEntityTypeId, data.ComponentEntityId, data.ComponentEntityVersionId,
										data.CompoundEntityTypeId, data.CompoundEntityId, data.CompoundEntityVersionId);
				dataSet.EntityVersionComposition.EndLoadData();

				adapter.Update(dataSet);
			}
		}

		/// <summary>
		/// Convenience overload that discards the messages by using a fresh OutputMessages.
		/// </summary>
		public bool Validate(EntityVersionCompositionData data)
		{
			OutputMessages output = new OutputMessages();

			return this.Validate(data, output);
		}

		public bool Validate(EntityVersionCompositionData data, OutputMessages output)
		{
			bool isValid = true;

			return isValid;
		}

		#endregion

		#region IEntityVersionCompositionProvider Members

		/// <summary>
		/// Looks up one composition by its full six-part key; returns the first matching row, or
		/// null when the reader has none.
		/// </summary>
		public EntityVersionCompositionData Get(EntityVersionCompositionKey key)
		{
			using (gxioSQL.EntityVersionCompositionDataReader helper = Factories.GetDataReaderFactory(key.KB).GetEntityVersionCompositionDataReader())
			{
				using (IDataReader reader = helper.OpenByComponentEntityTypeIdComponentEntityIdComponentEntityVersionIdCompoundEntityTypeIdCompoundEntityIdCompoundEntityVersionId(key.ComponentEntityTypeId, key.ComponentEntityId, key.ComponentEntityVersionId, key.CompoundEntityTypeId, key.CompoundEntityId, key.CompoundEntityVersionId))
				{
					// Returning inside both using blocks still disposes the reader and the helper
					// before the caller gets the object.
					if (reader.Read())
						return GetData(key.KB, reader);
				}
			}

			return null;
		}

		/// <summary>
		/// Yields every composition in the KB; the helper and reader stay open until enumeration
		/// ends or the enumerator is disposed.
		/// </summary>
		public IEnumerable<EntityVersionCompositionData> GetByKB(string kB)
		{
			using (gxioSQL.EntityVersionCompositionDataReader helper = Factories.GetDataReaderFactory(kB).GetEntityVersionCompositionDataReader())
			{
				using (IDataReader reader = helper.Open())
				{
					while (reader.Read())
						yield return GetData(kB, reader);
				}
			}
		}

		/// <summary>
		/// Matches on all three parts of the component version, so only compositions of that exact
		/// version come back.
		/// </summary>
		public IEnumerable<EntityVersionCompositionData> GetByComponentEntityVersion(EntityVersionKey componentEntityVersion)
		{
			using (gxioSQL.EntityVersionCompositionDataReader helper = Factories.GetDataReaderFactory(componentEntityVersion.KB).GetEntityVersionCompositionDataReader())
			{
				using (IDataReader reader = helper.OpenByComponentEntityTypeIdComponentEntityIdComponentEntityVersionId(componentEntityVersion.EntityTypeId, componentEntityVersion.EntityId, componentEntityVersion.Id))
				{
					while (reader.Read())
						yield return GetData(componentEntityVersion.KB, reader);
				}
			}
		}

		/// <summary>
		/// As above, but filtering on the compound entity version.
		/// </summary>
		public IEnumerable<EntityVersionCompositionData> GetByCompoundEntityVersion(EntityVersionKey compoundEntityVersion)
		{
			using (gxioSQL.EntityVersionCompositionDataReader helper = Factories.GetDataReaderFactory(compoundEntityVersion.KB).GetEntityVersionCompositionDataReader())
			{
				using (IDataReader reader = helper.OpenByCompoundEntityTypeIdCompoundEntityIdCompoundEntityVersionId(compoundEntityVersion.EntityTypeId, compoundEntityVersion.EntityId, compoundEntityVersion.Id))
				{
					while (reader.Read())
						yield return GetData(compoundEntityVersion.KB, reader);
				}
			}
		}

		/// <summary>
		/// Matches only type id and id, so compositions of every version of the component entity
		/// are returned.
		/// </summary>
		public IEnumerable<EntityVersionCompositionData> GetByComponentEntity(UdmEntityKey componentEntity)
		{
			using (gxioSQL.EntityVersionCompositionDataReader helper = Factories.GetDataReaderFactory(componentEntity.KB).GetEntityVersionCompositionDataReader())
			{
				using (IDataReader reader = helper.OpenByComponentEntityTypeIdComponentEntityId(componentEntity.EntityTypeId, componentEntity.Id))
				{
					while (reader.Read())
						yield return GetData(componentEntity.KB, reader);
				}
			}
		}

		/// <summary>
		/// Compound counterpart of the entity-level query, returning rows for every version of the
		/// compound entity.
		/// </summary>
		public IEnumerable<EntityVersionCompositionData> GetByCompoundEntity(UdmEntityKey compoundEntity)
		{
			using (gxioSQL.EntityVersionCompositionDataReader helper = Factories.GetDataReaderFactory(compoundEntity.KB).GetEntityVersionCompositionDataReader())
			{
				using (IDataReader reader = helper.OpenByCompoundEntityTypeIdCompoundEntityId(compoundEntity.EntityTypeId, compoundEntity.Id))
				{
					while (reader.Read())
						yield return GetData(compoundEntity.KB, reader);
				}
			}
		}

		#endregion
	}
}
