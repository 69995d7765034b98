/*
 * Stores and loads entity versions in a SQL knowledge base through typed data sets and data
 * readers. Writes first allocate the version number with GetNextId, which raises a per-entity
 * counter in the Entity table. They then add an EntityVersion row and pass the data set to an
 * adapter. Reads open a reader from a factory keyed by the knowledge base name and turn each row
 * into an EntityVersionData, filling the owning entity from the same row. One class serves as both
 * the write-side mapper and the read-side provider.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Data;

using Jalnora.Common.Diagnostics;
using Jalnora.Common;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Udm.Architecture.Layers.Providers;
using Jalnora.Udm.Architecture.Layers.Mappers;
using Jalnora.Udm.Architecture.Common.DataObjects;
using Jalnora.Udm.Layers.Data.SQL;
using gxioSQL;

namespace Jalnora.Udm.Layers.Data.SQL.Mappers
{
	/// <summary>
	/// Holds no fields, so every instance works alone; MarshalByRefObject lets a caller in another
	/// application domain use it through a proxy rather than a copy.
	/// </summary>
	internal class EntityVersionMapper : MarshalByRefObject, IEntityVersionMapper, IEntityVersionProvider
	{
                /// <summary>
                /// Loads the entity's row by type id and entity id, increments its
                /// EntityLastVersionId, saves it at once and returns the new value. With a stored
                /// value of 4 the row is set to 5 and 5 is returned. When no entity row is found it
                /// returns 1 and writes nothing, so repeated calls for that key keep returning 1.
                /// </summary>
                internal static int GetNextId(UdmEntityKey key)
                {
                        int retId = 1;

                        EntityDataAdapter da = new EntityDataAdapter();
                        EntityDataSet ds = new EntityDataSet();
                        // Turns off data set constraint checking, so loading only the matching
                        // Entity row cannot fail on data set constraints.
                        ds.EnforceConstraints = false;

                        // BeginLoadData suspends notifications, index upkeep and constraints
                        // during the fill, and EndLoadData restores them.
                        ds.Entity.BeginLoadData();

                        da.FillByEntityTypeIdEntityId(ds, key.TypeKey.Id, key.Id);

                        ds.Entity.EndLoadData();

                        if (ds.Entity.Count > 0)
                        {
                                retId = ds.Entity[0].EntityLastVersionId;
                                // The counter is written back before the value is returned, so the
                                // next call for the same entity receives the following number.
                                ds.Entity[0].EntityLastVersionId = retId + 1;
                                da.Update(ds);
                                return retId + 1;
                        }
                        else
                                return 1;
                }

                /// <summary>
                /// Builds an EntityVersionData from a typed row after an insert. The timestamp is
                /// converted through DateTimeHelper and the binary column is wrapped in a
                /// BinaryStream. The entity object comes from the caller rather than being read,
                /// since the EntityVersion row carries only its ids.
                /// </summary>
                private EntityVersionData GetData(string kb, gxioSQL.EntityVersionDataSet.EntityVersionRow row, UdmEntityData udmEntity)
                {
                        EntityVersionData retValue = EntityVersionData.CreateEntityVersionData();
                        retValue.Key = EntityVersionData.CreateKey(kb, row.EntityTypeId, row.EntityId, row.EntityVersionId);
                        retValue.Name = row.EntityVersionName;
                        retValue.Description = row.EntityVersionDescription;
                        retValue.UserId = row.UserId;
                        retValue.Timestamp = gxioSQL.DateTimeHelper.ToDateTime(row.EntityVersionTimestamp);
                        retValue.ParentVersionId = row.ParentVersionId;
                        retValue.Comment = row.EntityVersionComment;
                        retValue.Categories = row.EntityVersionCategories;
                        retValue.Properties = row.EntityVersionProperties;
                        retValue.TypeVersionId = row.TypeVersionId;
                        retValue.Data = BinaryStream.FromBytes(row.EntityVersionData);
                        retValue.UdmEntity = udmEntity;
                        return retValue;
                }

                /// <summary>
                /// Builds a version from the current reader row. The same row must also carry the
                /// entity's columns, because UdmEntityMapper.ReadData fills a new UdmEntityData
                /// from it. Every query method below goes through here.
                /// </summary>
                private EntityVersionData GetData(string kb, IDataReader reader)
                {
                        EntityVersionData retValue = EntityVersionData.CreateEntityVersionData();
                        ReadData(kb, retValue, reader);
                        retValue.UdmEntity = UdmEntityData.CreateUdmEntityData();
                        UdmEntityMapper.ReadData(kb, retValue.UdmEntity, reader);
                        return retValue;
                }

                /// <summary>
                /// Copies the version columns of the current reader row into an existing object, by
                /// column name; the reader must already be positioned on a row. It matches the
                /// typed-row GetData field for field, except that the binary column is read with
                /// GetBlob.
                /// </summary>
                internal static void ReadData(string kb, EntityVersionData data, IDataReader reader)
                {
                        data.Key = EntityVersionData.CreateKey(kb, reader.GetInt32("EntityTypeId"), reader.GetInt32("EntityId"), reader.GetInt32("EntityVersionId"));
                        data.Name = reader.GetString("EntityVersionName");
                        data.Description = reader.GetString("EntityVersionDescription");
                        data.UserId = reader.GetInt32("UserId");
                        data.Timestamp = gxioSQL.DateTimeHelper.ToDateTime(reader.GetDateTime("EntityVersionTimestamp"));
                        data.ParentVersionId = reader.GetInt32("ParentVersionId");
                        data.Comment = reader.GetString("EntityVersionComment");
                        data.Categories = reader.GetString("EntityVersionCategories");
                        data.Properties = reader.GetString("EntityVersionProperties");
                        data.TypeVersionId = reader.GetInt32("TypeVersionId");
                        data.Data = reader.GetBlob("EntityVersionData");
                }

                #region IEntityVersionMapper Members

                /// <summary>
                /// Adds one EntityVersion row per item and sends them all in a single insert over
                /// the connection of the first item's knowledge base, so every item is expected to
                /// belong to that knowledge base. An empty list adds no rows and runs no insert.
                /// </summary>
                public void Insert(List<EntityVersionData> datas)
                {
                        SqlGxDataAdapter da = new SqlGxDataAdapter();
                        da.TableName = "EntityVersion";

                        using (EntityVersionDataSet ds = new EntityVersionDataSet())
                        {
                                ds.EnforceConstraints = false;

                                foreach (EntityVersionData data in datas)
                                {
                                        // Each call allocates and saves the next version number
                                        // for the item's entity, so two items of the same entity
                                        // get consecutive ids. The numbers are saved before the
                                        // insert runs.
                                        data.Id = GetNextId(data.UdmEntityKey);
                                        // EnsureRange is applied to the timestamp before it goes
                                        // into the row.
                                        ds.EntityVersion.AddEntityVersionRow(data.EntityTypeId, data.EntityId, data.Id, data.Name, data.Description, data.UserId, gxioSQL.DateTimeHelper.EnsureRange(data.Timestamp), data.ParentVersionId, data.Comment, data.Categories, data.Properties, data.TypeVersionId, data.Data.GetBytes());
                                }

                                da.DataTable = ds.EntityVersion;

                                if ((datas != null) && (datas.Count > 0))
                                {
                                        try
                                        {
                                                da.Connection = datas[0].Key.KB;
                                                da.ExecuteInsert(KnowledgeBaseData.GetConnection(datas[0].Key.KB));
                                        }
                                        catch { throw; }
                                }
                        }
                }

                /// <summary>
                /// Allocates the version number, adds the row and saves it through the adapter for
                /// the knowledge base. It then returns a new object rebuilt from the saved row,
                /// with the caller's entity attached. The Id of the passed object is updated as
                /// well.
                /// </summary>
                public EntityVersionData Insert(EntityVersionData data)
                {
                        IEntityVersionDataAdapter da = Factories.GetDataAdapterFactory(data.Key.KB).GetEntityVersionDataAdapter();
                        using (EntityVersionDataSet ds = new EntityVersionDataSet())
                        {
                                ds.EnforceConstraints = false;
                                data.Id = GetNextId(data.UdmEntityKey);
                                ds.EntityVersion.AddEntityVersionRow(data.EntityTypeId, data.EntityId, data.Id, data.Name, data.Description, data.UserId, gxioSQL.DateTimeHelper.EnsureRange(data.Timestamp), data.ParentVersionId, data.Comment, data.Categories, data.Properties, data.TypeVersionId, data.Data.GetBytes());
                                da.Update(ds);
                                return GetData(data.KB, ds.EntityVersion[0], data.UdmEntity);
                        }
                }

                /// <summary>
                /// Loads the single row matching entity type, entity and version id, marks it
                /// deleted, and lets Update apply that row state. If no row matches, indexing row 0
                /// throws and nothing is deleted.
                /// </summary>
                public void Delete(EntityVersionData data)
                {
                        IEntityVersionDataAdapter da = Factories.GetDataAdapterFactory(data.Key.KB).GetEntityVersionDataAdapter();
                        using (EntityVersionDataSet ds = new EntityVersionDataSet())
                        {
                                ds.EnforceConstraints = false;
                                ds.EntityVersion.BeginLoadData();
                                da.Fill(ds, data.EntityTypeId, data.EntityId, data.Id);
                                ds.EntityVersion.EndLoadData();
                                ds.EntityVersion[0].Delete();
                                da.Update(ds);
                        }
                }

                /// <summary>
                /// Removes every version of the entity in one call on the reader, without loading
                /// any rows first.
                /// </summary>
                public void DeleteByUdmEntity(UdmEntityKey udmEntity)
                {
                        using (EntityVersionDataReader reader = Factories.GetDataReaderFactory(udmEntity.KB).GetEntityVersionDataReader())
                        {
                                reader.DeleteByEntityTypeIdEntityId(udmEntity.EntityTypeId, udmEntity.Id);
                        }

                }

                /// <summary>
                /// Loads the stored row by its three ids and overwrites every non-key column from
                /// the passed object before saving, so the ids themselves never change here. As
                /// with Delete, a missing row makes indexing row 0 throw.
                /// </summary>
                public void Update(EntityVersionData data)
                {
                        IEntityVersionDataAdapter da = Factories.GetDataAdapterFactory(data.Key.KB).GetEntityVersionDataAdapter();
                        using (EntityVersionDataSet ds = new EntityVersionDataSet())
                        {
                                ds.EnforceConstraints = false;
                                ds.EntityVersion.BeginLoadData();
                                da.Fill(ds, data.EntityTypeId, data.EntityId, data.Id);
                                ds.EntityVersion.EndLoadData();
                                ds.EntityVersion[0].EntityVersionName = data.Name;
                                ds.EntityVersion[0].EntityVersionDescription = data.Description;
                                ds.EntityVersion[0].UserId = data.UserId;
                                // The timestamp passes through the same EnsureRange step
                                // that the insert methods apply.
                                ds.EntityVersion[0].EntityVersionTimestamp = gxioSQL.DateTimeHelper.EnsureRange(data.Timestamp);
                                ds.EntityVersion[0].ParentVersionId = data.ParentVersionId;
                                ds.EntityVersion[0].EntityVersionComment = data.Comment;
                                ds.EntityVersion[0].EntityVersionCategories = data.Categories;
                                ds.EntityVersion[0].EntityVersionProperties = data.Properties;
                                ds.EntityVersion[0].TypeVersionId = data.TypeVersionId;
                                ds.EntityVersion[0].EntityVersionData = data.Data.GetBytes();
                                da.Update(ds);
                        }
                }

                /// <summary>
                /// Validates against a fresh message list, which the caller never sees.
                /// </summary>
                public bool Validate(EntityVersionData data)
                {
                        OutputMessages output = new OutputMessages();
                        return this.Validate(data, output);
                }

                /// <summary>
                /// Returns true for any input and adds no messages to output.
                /// </summary>
                public bool Validate(EntityVersionData data, OutputMessages output)
                {
                        return true;
                }

                #endregion

                #region IEntityVersionProvider Members

                /// <summary>
                /// Returns the version matching all three ids, built from the first row read, or
                /// null when the query yields no row.
                /// </summary>
                public EntityVersionData Get(EntityVersionKey key)
                {
                        using (EntityVersionDataReader reader = Factories.GetDataReaderFactory(key.KB).GetEntityVersionDataReader())
                        {
                                using (IDataReader dr = reader.OpenByEntityTypeIdEntityIdEntityVersionId(key.EntityTypeId, key.EntityId, key.Id))
                                {
                                        if (dr.Read())
                                                return GetData(key.KB, dr);
                                }
                        }
                        return null;
                }

                /// <summary>
                /// The query methods below are iterators, so nothing is opened until enumeration
                /// starts. The reader and its data reader stay open until the caller finishes or
                /// disposes the enumerator. GetByKB yields every version in the knowledge base.
                /// </summary>
                public IEnumerable<EntityVersionData> GetByKB(string kB)
                {
                        using (EntityVersionDataReader reader = Factories.GetDataReaderFactory(kB).GetEntityVersionDataReader())
                        {
                                using (IDataReader dr = reader.Open())
                                {
                                        while (dr.Read())
                                                yield return GetData(kB, dr);
                                }
                        }
                }

                public IEnumerable<EntityVersionData> GetByUdmEntity(UdmEntityKey udmEntity)
                {
                        using (EntityVersionDataReader reader = Factories.GetDataReaderFactory(udmEntity.KB).GetEntityVersionDataReader())
                        {
                                using (IDataReader dr = reader.OpenByEntityTypeIdEntityId(udmEntity.EntityTypeId, udmEntity.Id))
                                {
                                        while (dr.Read())
                                                yield return GetData(udmEntity.KB, dr);
                                }
                        }
                }

                /// <summary>
                /// Runs the same three-id query as Get but yields every returned row instead of
                /// only the first.
                /// </summary>
                public IEnumerable<EntityVersionData> GetByCompoundEntityVersion(EntityVersionKey compoundEntityVersion)
                {
                        using (EntityVersionDataReader reader = Factories.GetDataReaderFactory(compoundEntityVersion.KB).GetEntityVersionDataReader())
                        {
                                using (IDataReader dr = reader.OpenByEntityTypeIdEntityIdEntityVersionId(compoundEntityVersion.EntityTypeId, compoundEntityVersion.EntityId, compoundEntityVersion.Id))
                                {
                                        while (dr.Read())
                                                yield return GetData(compoundEntityVersion.KB, dr);
                                }
                        }
                }

                public IEnumerable<EntityVersionData> GetByEntityType_EntityVersionName(EntityTypeKey entityType, string entityVersionName)
                {
                        using (EntityVersionDataReader reader = Factories.GetDataReaderFactory(entityType.KB).GetEntityVersionDataReader())
                        {
                                using (IDataReader dr = reader.OpenByEntityTypeIdEntityVersionName(entityType.Id, entityVersionName))
                                {
                                        while (dr.Read())
                                                yield return GetData(entityType.KB, dr);
                                }
                        }
                }

                /// <summary>
                /// Uses a dedicated reader for the type id and the name; which part of the name is
                /// matched is decided by that reader's query.
                /// </summary>
                public IEnumerable<EntityVersionData> GetByPartialEntityType_EntityVersionName(EntityTypeKey entityType, string entityVersionName)
                {
                        using (GetByPartialEntityType_EntityVersionNameDataReader reader = Factories.GetDataReaderFactory(entityType.KB).GetGetByPartialEntityType_EntityVersionNameDataReader())
                        {
                                using (IDataReader dr = reader.Open(entityType.Id, entityVersionName))
                                {
                                        while (dr.Read())
                                                yield return GetData(entityType.KB, dr);
                                }
                        }
                }

                /// <summary>
                /// Yields the entity's versions in whatever order the dedicated reader returns
                /// them.
                /// </summary>
                public IEnumerable<EntityVersionData> GetByUdmEntityVersionOrderByVersionDesc(UdmEntityKey udmEntity)
                {
                        using (GetEntityVersionOrderByVersionDescDataReader reader = Factories.GetDataReaderFactory(udmEntity.KB).GetGetEntityVersionOrderByVersionDescDataReader())
                        {
                                using (IDataReader dr = reader.Open(udmEntity.EntityTypeId, udmEntity.Id))
                                {
                                        while (dr.Read())
                                                yield return GetData(udmEntity.KB, dr);
                                }
                        }
                }

                /// <summary>
                /// Passes the timestamp, together with the entity's ids, to a dedicated reader's
                /// query and yields each row it returns; the two using statements share one block.
                /// </summary>
                public IEnumerable<EntityVersionData> GetByUdmEntity_VersionTimestamp(UdmEntityKey udmEntity, DateTime versionTimestamp)
                {
                        using (GetByUdmEntityDescendingVersionTimestampDataReader reader = Factories.GetDataReaderFactory(udmEntity.KB).GetGetByUdmEntityDescendingVersionTimestampDataReader())
                                using (IDataReader dr = reader.Open(udmEntity.EntityTypeId, udmEntity.Id, versionTimestamp))
                                {
                                        while (dr.Read())
                                                yield return GetData(udmEntity.KB, dr);
                                }
                }

                #endregion
        }
}
