/*
 * Runs the SQL behind a UDM store. It copies one model's rows into another and answers statistics,
 * model comparison, revision and consistency queries. Each query or command method gets a command
 * factory through GetFactory, builds SQL text, and binds named parameters with AddParameter. It
 * then either executes the command or passes it to ReadValues, which drains the reader into a list
 * before returning. Model copying covers ModelEntityVersion, ModelCrossReference,
 * ModelEntityProperty and ModelEntityToTable, and the factory's Version decides between
 * delete/insert statements and MERGE statements. Id lists reach the SQL as comma-separated text
 * built by GetStrEntityTypes, and several consistency checks have a companion method that rewrites
 * the rows the check reports.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Jalnora.Common.Data;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Architecture.Common.Statistics;
using Jalnora.Udm.Layers.Common;
using Vallevan.Data;
using Jalnora.Udm.Architecture.Common.Keys;
using Jalnora.Common;
using Jalnora.Common.Collections;
using System.Linq;
using Jalnora.Common.Diagnostics;

namespace Jalnora.Udm.Layers.Data.SQL
{
	/// <summary>
	/// Implements IUdmCommandEngine over SQL. It holds no state besides the connection info, so
	/// each call builds, runs and disposes its own commands.
	/// </summary>
	public class SQLCommands : IUdmCommandEngine
	{
		/// <summary>
		/// Only Location is read from this, to pick the factory that creates every command.
		/// </summary>
		private readonly KBConnectionInfo m_ConnectionInfo;

		public SQLCommands(KBConnectionInfo info)
		{
			m_ConnectionInfo = info;
		}

		/// <summary>
		/// Looks the factory up again on every call rather than caching it. The Version it reports
		/// picks the SQL dialect in CopyModel and CopyEntities.
		/// </summary>
		private ICommandFactory GetFactory()
		{
			return Factories.GetFactory(m_ConnectionInfo.Location);
		}

		/// <summary>
		/// Removes every output row of the given output type for the model, whatever entity it
		/// belongs to.
		/// </summary>
		public void DeleteModelEntityOutput(int modelId, int outputTypeId)
		{
			using (IDbCommand command = this.GetFactory().GetCommandFromSelect("DELETE FROM [ModelEntityOutput] WHERE [ModelId] = @ModelId AND OutputTypeId = @OutputTypeId"))
			{
				AddModelIdParameter(command, modelId);
				AddParameter(command, "OutputTypeId", DbType.Int32, outputTypeId);
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Uses 2 as the lower bound, so the entity's outgoing references with ReferenceType 2 or
		/// above are deleted and those below 2 stay.
		/// </summary>
		public void DeleteExternalReferences(int modelId, int fromEntityTypeId, int fromEntityId)
		{
			DeleteExternalReferences(modelId, fromEntityTypeId, fromEntityId, 2);
		}

		/// <summary>
		/// Deletes only references going out of the given entity (matched on the From columns)
		/// whose ReferenceType is at least the bound. References that point to the entity are not
		/// touched.
		/// </summary>
		private void DeleteExternalReferences(int modelId, int fromEntityTypeId, int fromEntityId, int lowerWeakExternalRefType)
		{
			using (IDbCommand command = this.GetFactory().GetCommandFromSelect("DELETE FROM [ModelCrossReference] WHERE [ModelId] = @ModelId and [FromEntityTypeId] = @FromEntityTypeId and [FromEntityId] = @FromEntityId and ReferenceType >= @ReferenceType"))
			{
				AddModelIdParameter(command, modelId);
				AddParameter(command, "FromEntityTypeId", DbType.Int32, fromEntityTypeId);
				AddParameter(command, "FromEntityId", DbType.Int32, fromEntityId);
				AddParameter(command, "ReferenceType", DbType.Int32, lowerWeakExternalRefType);
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Same target rows as the bounded overload, but ReferenceType must be one of the listed
		/// values. For example, [2, 5] becomes "ReferenceType IN (2,5)" through GetStrEntityTypes.
		/// </summary>
		public void DeleteExternalReferences(int modelId, int fromEntityTypeId, int fromEntityId, IEnumerable<int> referenceTypes)
		{
			using (IDbCommand command = this.GetFactory().GetCommandFromSelect(string.Format("DELETE FROM [ModelCrossReference] WHERE [ModelId] = @ModelId and [FromEntityTypeId] = @FromEntityTypeId and [FromEntityId] = @FromEntityId and ReferenceType IN ({0})", GetStrEntityTypes(referenceTypes))))
			{
				AddModelIdParameter(command, modelId);
				AddParameter(command, "FromEntityTypeId", DbType.Int32, fromEntityTypeId);
				AddParameter(command, "FromEntityId", DbType.Int32, fromEntityId);
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Makes the target model's rows in the four model tables match the source model's. Entity
		/// rows that are added or changed get the given timestamp. The weak-reference notification
		/// runs after entity versions are synchronised but before cross references are, because it
		/// reads target cross references that the later step may remove.
		/// </summary>
		public void CopyModel(int modelIdSource, int modelIdTarget, CopyModelOptions options, DateTime timestamp, int lowerWeakExternalRefType, IEnumerable<int> objectTypesIds)
		{
			// Below Version 10, each table first loses target rows with no exactly equal source
			// row, then gains source rows the target lacks. A changed entity version or parent is
			// therefore handled as a delete plus a re-insert carrying the new timestamp. Otherwise
			// a single MERGE per table does the insert, update and delete.
			if ((int)GetFactory().Version < 10)
			{
				// delete entities not in target model
                ExecuteCopyModelCommand(@"delete from ModelEntityVersion from ModelEntityVersion as mev1 where mev1.ModelId = @ModelIdTarget and not exists
(select 1 from ModelEntityVersion mev2 where mev2.ModelId = @ModelIdSource and mev2.EntityTypeId = mev1.EntityTypeId and mev2.EntityId = mev1.EntityId and mev2.EntityVersionId = mev1.EntityVersionId and mev2.ModelParentEntityId = mev1.ModelParentEntityId and mev2.ModelParentEntityTypeId = mev1.ModelParentEntityTypeId);", modelIdSource, modelIdTarget);

				// notify weak external refs of entity types to take care
				NotifyCopyModelWeakDeletes(modelIdSource, modelIdTarget, options, timestamp, lowerWeakExternalRefType, objectTypesIds);

				// delete external refs not in target model
                ExecuteCopyModelCommand(@"delete from ModelCrossReference from ModelCrossReference as mcr1 where mcr1.ModelId = @ModelIdTarget and not exists
(select 1 from ModelCrossReference mcr2 where mcr2.ModelId = @ModelIdSource and mcr2.ToEntityTypeId = mcr1.ToEntityTypeId and mcr2.ToEntityId = mcr1.ToEntityId and mcr2.FromEntityTypeId = mcr1.FromEntityTypeId and mcr2.FromEntityId = mcr1.FromEntityId and mcr2.LinkType = mcr1.LinkType and mcr2.LinkTypeDetailId = mcr1.LinkTypeDetailId and mcr2.ReferenceType = mcr1.ReferenceType and mcr2.LinkTypeInfo = mcr1.LinkTypeInfo);", modelIdSource, modelIdTarget);

                // The delete compares property values as varbinary(max), so a property whose
                // stored value differs in any byte is removed here and brought back with the
                // source value by the following insert.
                ExecuteCopyModelCommand(@"delete from ModelEntityProperty from ModelEntityProperty as mep1 where mep1.ModelId = @ModelIdTarget and not exists
(select 1 from ModelEntityProperty mep2 where mep2.ModelId = @ModelIdSource and mep2.EntityTypeId = mep1.EntityTypeId and mep2.EntityId = mep1.EntityId and mep2.ModelEntityPropertyId = mep1.ModelEntityPropertyId and convert(varbinary(max), mep2.ModelEntityPropertyValue) = convert(varbinary(max), mep1.ModelEntityPropertyValue));", modelIdSource, modelIdTarget);
                // Inserts source properties whose type, entity and property id are absent from the
                // target. After the delete above, that includes every property whose value
                // changed.
                ExecuteCopyModelCommand(@"insert into ModelEntityProperty (ModelId, EntityTypeId, EntityId, ModelEntityPropertyId, ModelEntityPropertyValueShort, ModelEntityPropertyValue)
select @ModelIdTarget as ModelId, mep1.EntityTypeId, mep1.EntityId, mep1.ModelEntityPropertyId, mep1.ModelEntityPropertyValueShort, mep1.ModelEntityPropertyValue from ModelEntityProperty mep1 where mep1.ModelId = @ModelIdSource and not exists
(select 1 from ModelEntityProperty mep2 where mep2.ModelId = @ModelIdTarget and mep2.EntityTypeId = mep1.EntityTypeId and mep2.EntityId = mep1.EntityId and mep2.ModelEntityPropertyId = mep1.ModelEntityPropertyId);", modelIdSource, modelIdTarget);

				// delete references to mapped tables external to the model
				ExecuteCopyModelCommand(@"delete from ModelEntityToTable from ModelEntityToTable as mett1 where mett1.ModelId = @ModelIdTarget and not exists
(select 1 from ModelEntityToTable mett2 where mett2.ModelId = @ModelIdSource and mett2.EntityTypeId = mett1.EntityTypeId and mett2.EntityId = mett1.EntityId and mett2.TableId = mett1.TableId and mett2.TablePK = mett1.TablePK);", modelIdSource, modelIdTarget);
				// Mapping rows are matched on all of their columns, so this insert only adds pairs
				// the target does not already hold.
				ExecuteCopyModelCommand(@"insert into ModelEntityToTable (ModelId, EntityTypeId, EntityId, TableId, TablePK)
select @ModelIdTarget as ModelId, mett1.EntityTypeId, mett1.EntityId, mett1.TableId, mett1.TablePK from ModelEntityToTable mett1 where mett1.ModelId = @ModelIdSource and not exists
(select 1 from ModelEntityToTable mett2 where mett2.ModelId = @ModelIdTarget and mett2.EntityTypeId = mett1.EntityTypeId and mett2.EntityId = mett1.EntityId and mett2.TableId = mett1.TableId and mett2.TablePK = mett1.TablePK);", modelIdSource, modelIdTarget);

				// update/add entities in target model
				ExecuteCopyModelCommand(@"insert into ModelEntityVersion (ModelId, EntityTypeId, EntityId, EntityVersionId, ModelEntityVersionTimestamp, ModelEntityVersionName, ModelEntityVersionDescription, ModelParentEntityTypeId, ModelParentEntityId, ModelUserId)
select @ModelIdTarget as ModelId, mev1.EntityTypeId, mev1.EntityId, mev1.EntityVersionId, @Timestamp as ModelEntityVersionTimestamp, mev1.ModelEntityVersionName, mev1.ModelEntityVersionDescription, mev1.ModelParentEntityTypeId, mev1.ModelParentEntityId, mev1.ModelUserId from ModelEntityVersion mev1 where mev1.ModelId = @ModelIdSource and not exists
(select 1 from ModelEntityVersion mev2 where mev2.ModelId = @ModelIdTarget and mev2.EntityTypeId = mev1.EntityTypeId and mev2.EntityId = mev1.EntityId);", modelIdSource, modelIdTarget, new QueryParm("Timestamp", DbType.DateTime, timestamp));
                // Source references are matched on six columns, without LinkTypeInfo and
                // ReferenceType. A reference that differed only in those two was removed by the
                // all-column delete earlier, so it is re-added here with the source values.
                ExecuteCopyModelCommand(@"insert into ModelCrossReference (ModelId, ToEntityTypeId, ToEntityId, FromEntityTypeId, FromEntityId, LinkType, LinkTypeDetailId, LinkTypeInfo, ReferenceType)
select @ModelIdTarget as ModelId, mcr1.ToEntityTypeId, mcr1.ToEntityId, mcr1.FromEntityTypeId, mcr1.FromEntityId, mcr1.LinkType, mcr1.LinkTypeDetailId, mcr1.LinkTypeInfo, mcr1.ReferenceType from ModelCrossReference mcr1 where mcr1.ModelId = @ModelIdSource and not exists
(select 1 from ModelCrossReference mcr2 where mcr2.ModelId = @ModelIdTarget and mcr2.ToEntityTypeId = mcr1.ToEntityTypeId and mcr2.ToEntityId = mcr1.ToEntityId and mcr2.FromEntityTypeId = mcr1.FromEntityTypeId and mcr2.FromEntityId = mcr1.FromEntityId and mcr2.LinkType = mcr1.LinkType and mcr2.LinkTypeDetailId = mcr1.LinkTypeDetailId);", modelIdSource, modelIdTarget);
            }
            else
            {
                // The tgt CTE narrows the MERGE target to the target model's rows, so "not matched
                // by source" deletes only inside that model and other models keep their rows. Rows
                // are updated, and their timestamp refreshed, only when version or parent differ,
                // so unchanged entities keep their old timestamp.
                ExecuteCopyModelCommand(@"with tgt as (select * from ModelEntityVersion where ModelId = @ModelIdTarget) merge tgt
using (select * from ModelEntityVersion where ModelId = @ModelIdSource) src
on tgt.EntityTypeId = src.EntitytypeId and tgt.EntityId = src.EntityId
when not matched by target
then insert values(@ModelIdTarget, EntityTypeId, EntityId, EntityVersionId, @Timestamp, ModelEntityVersionName, ModelEntityVersionDescription, ModelParentEntityTypeId, ModelParentEntityId, ModelUserId)
when matched and (tgt.EntityVersionId != src.EntityVersionId or tgt.ModelParentEntityId != src.ModelParentEntityId or tgt.ModelParentEntityTypeId != src.ModelParentEntityTypeId)
then update set tgt.EntityVersionId = src.EntityVersionId, tgt.ModelEntityVersionName = src.ModelEntityVersionName, tgt.ModelEntityVersionDescription = src.ModelEntityVersionDescription, tgt.ModelEntityVersionTimestamp = @Timestamp, tgt.ModelParentEntityId = src.ModelParentEntityId, tgt.ModelParentEntityTypeId = src.ModelParentEntityTypeId
when not matched by source
then delete;", modelIdSource, modelIdTarget, new QueryParm("Timestamp", DbType.DateTime, timestamp));

                // notify weak external refs of entity types to take care
                NotifyCopyModelWeakDeletes(modelIdSource, modelIdTarget, options, timestamp, lowerWeakExternalRefType, objectTypesIds);

	            // References are keyed on the same six columns as the older insert path. A match
	            // whose LinkTypeInfo or ReferenceType differs is updated in place rather than
	            // deleted and re-inserted.
	            ExecuteCopyModelCommand(@"with tgt as (select * from ModelCrossReference where ModelId = @ModelIdTarget) merge tgt
using (select * from ModelCrossReference where ModelId = @ModelIdSource) src
on tgt.ToEntityTypeId = src.ToEntityTypeId and tgt.ToEntityId = src.ToEntityId and tgt.FromEntityTypeId = src.FromEntityTypeId and tgt.FromEntityId = src.FromEntityId and tgt.LinkType = src.LinkType and tgt.LinkTypeDetailId = src.LinkTypeDetailId
when not matched by target
then insert values(@ModelIdTarget, ToEntityTypeId, ToEntityId, FromEntityTypeId, FromEntityId, LinkType, LinkTypeDetailId, LinkTypeInfo, ReferenceType)
when matched and (tgt.LinkTypeInfo != src.LinkTypeInfo or tgt.ReferenceType != src.ReferenceType)
then update set tgt.LinkTypeInfo = src.LinkTypeInfo, tgt.ReferenceType = src.ReferenceType
when not matched by source
then delete;", modelIdSource, modelIdTarget);

	            // Properties are keyed on type, entity and property id. Matched rows are rewritten
	            // only when their values differ as varbinary(max).
	            ExecuteCopyModelCommand(@"with tgt as (select * from ModelEntityProperty where ModelId = @ModelIdTarget) merge tgt
using (select * from ModelEntityProperty where ModelId = @ModelIdSource) src
on tgt.EntityTypeId = src.EntityTypeId and tgt.EntityId = src.EntityId and tgt.ModelEntityPropertyId = src.ModelEntityPropertyId
when not matched by target
then insert values(@ModelIdTarget, EntityTypeId, EntityId, ModelEntityPropertyId, ModelEntityPropertyValue, ModelEntityPropertyValueShort)
when matched and convert(varbinary(max), tgt.ModelEntityPropertyValue) != convert(varbinary(max), src.ModelEntityPropertyValue)
then update set tgt.ModelEntityPropertyValue = src.ModelEntityPropertyValue, tgt.ModelEntityPropertyValueShort = src.ModelEntityPropertyValueShort
when not matched by source
then delete;", modelIdSource, modelIdTarget);

	            // Every column is part of the match key, so there is no update branch; mapping
	            // rows are only inserted or deleted.
	            ExecuteCopyModelCommand(@"with tgt as (select * from ModelEntityToTable where ModelId = @ModelIdTarget) merge tgt
using (select * from ModelEntityToTable where ModelId = @ModelIdSource) src
on tgt.EntityTypeId = src.EntityTypeId and tgt.EntityId = src.EntityId and tgt.TableId = src.TableId and tgt.TablePK = src.TablePK
when not matched by target
then insert values(@ModelIdTarget, EntityTypeId, EntityId, TableId, TablePK)
when not matched by source
then delete;", modelIdSource, modelIdTarget);
			}
		}
		
		/// <summary>
		/// When the NotifyWeakDeletes option is set, it refreshes the timestamp of target entities
		/// that hold weak references to entities missing from the source model. Qualifying
		/// references are target rows with ReferenceType at or above the bound and a To type in the
		/// list. The left join with "mevTo.ModelId is null" keeps those whose To entity has no
		/// source row. Their From entities get ModelEntityVersionTimestamp set to the timestamp,
		/// but only if they are still in the target and their type is also in the list.
		/// </summary>
		private void NotifyCopyModelWeakDeletes(int modelIdSource, int modelIdTarget, CopyModelOptions options, DateTime timestamp, int lowerWeakExternalRefType, IEnumerable<int> objectTypesIds)
		{
			// Tests the flag bit, so other options combined with NotifyWeakDeletes still trigger
			// the update.
			if ((options & CopyModelOptions.NotifyWeakDeletes) == CopyModelOptions.NotifyWeakDeletes)
			{
				// The same id text fills all three {0} slots: the referenced types, the source
				// entity types and the referencing entity types.
				string strEntityTypes = GetStrEntityTypes(objectTypesIds);
                
                // update timestamp of entities tied to deleted entities via weak external refs
                ExecuteCopyModelCommand(string.Format(@"update ModelEntityVersion set ModelEntityVersionTimestamp = @Timestamp from ModelEntityVersion mev inner join
(
	select mcr.ModelId, mcr.FromEntityTypeId, mcr.FromEntityId from
		(select ModelId, ToEntityTypeId, ToEntityId, FromEntityTypeId, FromEntityId from ModelCrossReference where ModelId = @ModelIdTarget and ReferenceType >= @ReferenceType and ToEntityTypeId in ({0})) as mcr
	left outer join
		(select @ModelIdTarget as ModelId, EntityTypeId, EntityId from ModelEntityVersion where ModelId = @ModelIdSource and EntityTypeId in ({0})) mevTo
	on mcr.ModelId = mevTo.ModelId and mcr.ToEntityTypeId = mevTo.EntityTypeId and mcr.ToEntityId = mevTo.EntityId
	where mevTo.ModelId is null
) as mcr on mev.ModelId = mcr.ModelId and mev.EntityTypeId = mcr.FromEntityTypeId and mev.EntityId = mcr.FromEntityId
where mev.ModelId = @ModelIdTarget and mev.EntityTypeId in ({0})", strEntityTypes), modelIdSource, modelIdTarget, new QueryParm("Timestamp", DbType.DateTime, timestamp), new QueryParm("ReferenceType", DbType.Int32, lowerWeakExternalRefType));
			}
		}

		/// <summary>
		/// Appends one ModelEntityHistory row per entity that differs between the two models,
		/// joined in full on type and id. A row present only in the target is logged as a delete, a
		/// row present only in the source as an insert, and a version or parent mismatch as an
		/// update. Since it logs only while the models still differ, it has to run before CopyModel
		/// makes them equal. Each entry id is one above that entity's highest target history id, or
		/// 1 when it has none, so an entity with entries 1 to 3 gets 4.
		/// </summary>
		public void UpdateCopyModelHistory(int modelIdSource, int modelIdTarget, string operationSource, DateTime historyTimestamp)
		{
            ExecuteCopyModelCommand(@"insert into ModelEntityHistory (ModelId, EntityTypeId, EntityId, HistoryEntryId, HistoryOperation, HistoryTimestamp, HistoryEntityVersionId, HistoryOperationSource, HistoryUserId)
select @ModelIdTarget, mev.EntityTypeId, mev.EntityId, COALESCE(meh.EntryId, 1), mev.HistoryOp, @Timestamp, mev.EntityVersionId, @HistoryOpSource, mev.ModelUserId from
	(select COALESCE(mev1.EntityTypeId, mev2.EntityTypeId) as EntityTypeId,
		COALESCE(mev1.EntityId, mev2.EntityId) as EntityId,
		COALESCE(mev1.EntityVersionId, mev2.EntityVersionId) as EntityVersionId,
		COALESCE(mev1.ModelUserId, mev2.ModelUserId) as ModelUserId,
		HistoryOp = case
			when mev1.EntityTypeId is null then @HistoryOpDel
			when mev2.EntityTypeId is null then @HistoryOpIns
			else @HistoryOpUpd
		end
	from
		(select EntityTypeId, EntityId, EntityVersionId, ModelParentEntityTypeId, ModelParentEntityId, ModelUserId from ModelEntityVersion where ModelId = @ModelIdSource) mev1
	full outer join
		(select EntityTypeId, EntityId, EntityVersionId, ModelParentEntityTypeId, ModelParentEntityId, ModelUserId from ModelEntityVersion where ModelId = @ModelIdTarget) mev2
	on mev1.EntityTypeId = mev2.EntityTypeId and mev1.EntityId = mev2.EntityId
	where mev1.EntityTypeId is null or mev2.EntityTypeId is null or mev1.EntityVersionId <> mev2.EntityVersionId or mev1.ModelParentEntityTypeId <> mev2.ModelParentEntityTypeId or mev1.ModelParentEntityId <> mev2.ModelParentEntityId) mev
left outer join
	(select EntityTypeId, EntityId, (max(HistoryEntryId) + 1) as EntryId from ModelEntityHistory where ModelId = @ModelIdTarget group by EntityTypeId, EntityId) meh
on mev.EntityTypeId = meh.EntityTypeId and mev.EntityId = meh.EntityId", modelIdSource, modelIdTarget,
				new QueryParm("Timestamp", DbType.DateTime, historyTimestamp),
				new QueryParm("HistoryOpIns", DbType.Int32, (int)HistoryOperation.Insert),
				new QueryParm("HistoryOpDel", DbType.Int32, (int)HistoryOperation.Delete),
				new QueryParm("HistoryOpUpd", DbType.Int32, (int)HistoryOperation.Update),
				new QueryParm("HistoryOpSource", DbType.String, operationSource));
        }

		/// <summary>
		/// Synchronises outputs for the listed output types only. A target output that matches a
		/// source output on entity, version, type and type version, but has a different
		/// OutputTimestamp, is deleted and then re-inserted from the source. Target outputs with no
		/// source counterpart are kept. For example, target timestamp T1 against source T2 means
		/// delete, then insert the source row with T2 and its OutputData.
		/// </summary>
		public void CopyModelOutput(int modelIdSource, int modelIdTarget, IEnumerable<int> outputTypeIds)
		{
			string strEntityTypes = GetStrEntityTypes(outputTypeIds);

            // delete outputs not matching target
			ExecuteCopyModelCommand(string.Format(@"delete from ModelEntityOutput from ModelEntityOutput as meo1 inner join
(select EntityTypeId, EntityId, OutputEntityVersionId, OutputTypeId, OutputTypeVersion, OutputTimestamp from ModelEntityOutput where ModelId = @ModelIdSource and OutputTypeId in ({0})) meo2
on meo1.EntityTypeId = meo2.EntityTypeId and meo1.EntityId = meo2.EntityId and meo1.OutputEntityVersionId = meo2.OutputEntityVersionId and meo1.OutputTypeId = meo2.OutputTypeId and meo1.OutputTypeVersion = meo2.OutputTypeVersion
where meo1.ModelId = @ModelIdTarget and meo1.OutputTypeId in ({0}) and meo1.OutputTimestamp <> meo2.OutputTimestamp", strEntityTypes), modelIdSource, modelIdTarget);
            
            // update/add new outputs
            ExecuteCopyModelCommand(string.Format(@"insert into ModelEntityOutput (ModelId, EntityTypeId, EntityId, OutputEntityVersionId, OutputTypeId, OutputTypeVersion, OutputTimestamp, OutputData)
select @ModelIdTarget as ModelId, meo1.EntityTypeId, meo1.EntityId, meo1.OutputEntityVersionId, meo1.OutputTypeId, meo1.OutputTypeVersion, meo1.OutputTimestamp, meo1.OutputData from ModelEntityOutput meo1 where meo1.ModelId = @ModelIdSource and meo1.OutputTypeId in ({0}) and not exists
(select 1 from ModelEntityOutput meo2 where meo2.ModelId = @ModelIdTarget and meo2.EntityTypeId = meo1.EntityTypeId and meo2.EntityId = meo1.EntityId and meo2.OutputEntityVersionId = meo1.OutputEntityVersionId and meo2.OutputTypeId = meo1.OutputTypeId and meo2.OutputTypeVersion = meo1.OutputTypeVersion)", strEntityTypes), modelIdSource, modelIdTarget);
		}

        public bool CopyEntities(int modelIdSource, int modelIdTarget, IEnumerable<UdmEntityKey> entities, DateTime timestamp)
        {
            if ((int)GetFactory().Version < 10) 
            {
                return false;
            }
            // Each ExecuteCopyModelCommand call runs as its own batch, and a table variable lives
            // only for its batch. That is why this declare-and-fill text is prefixed to each of
            // the four statements instead of running once.
            string valuesClause = string.Format(@"declare @ToSync as table(EntityTypeId int, EntityId int, primary key(EntityTypeId, EntityId));
insert into @ToSync(EntityTypeId, EntityId) values{0};", GetKeyValues(entities));

            // Both sides of the MERGE are filtered to keys in @ToSync. A listed entity present
            // only in the target is deleted, and entities outside the set are left alone.
            ExecuteCopyModelCommand(string.Format(@"{0}
with tgt as (select * from ModelEntityVersion mev where ModelId = @ModelIdTarget and exists (select null from @ToSync ts where mev.EntityTypeId = ts.EntityTypeId and mev.EntityId = ts.EntityId)) merge tgt
using (select * from ModelEntityVersion mev where ModelId = @ModelIdSource and exists (select null from @ToSync ts where mev.EntityTypeId = ts.EntityTypeId and mev.EntityId = ts.EntityId)) src
on tgt.EntityTypeId = src.EntitytypeId and tgt.EntityId = src.EntityId
when not matched by target
then insert values(@ModelIdTarget, EntityTypeId, EntityId, EntityVersionId, @Timestamp, ModelEntityVersionName, ModelEntityVersionDescription, ModelParentEntityTypeId, ModelParentEntityId, ModelUserId)
when matched and (tgt.EntityVersionId != src.EntityVersionId or tgt.ModelParentEntityId != src.ModelParentEntityId or tgt.ModelParentEntityTypeId != src.ModelParentEntityTypeId)
then update set tgt.EntityVersionId = src.EntityVersionId, tgt.ModelEntityVersionName = src.ModelEntityVersionName, tgt.ModelEntityVersionDescription = src.ModelEntityVersionDescription, tgt.ModelEntityVersionTimestamp = @Timestamp, tgt.ModelParentEntityId = src.ModelParentEntityId, tgt.ModelParentEntityTypeId = src.ModelParentEntityTypeId
when not matched by source
then delete;", valuesClause), modelIdSource, modelIdTarget, new QueryParm("Timestamp", DbType.DateTime, timestamp));
            // References are picked by their From entity, so references owned by listed entities
            // are synchronised even when they point to entities outside the set.
            ExecuteCopyModelCommand(string.Format(@"{0}
with tgt as (select * from ModelCrossReference mcr where ModelId = @ModelIdTarget and exists (select null from @ToSync ts where mcr.FromEntityTypeId = ts.EntityTypeId and mcr.FromEntityId = ts.EntityId)) merge tgt
using (select * from ModelCrossReference mcr where ModelId = @ModelIdSource and exists (select null from @ToSync ts where mcr.FromEntityTypeId = ts.EntityTypeId and mcr.FromEntityId = ts.EntityId)) src
on tgt.ToEntityTypeId = src.ToEntityTypeId and tgt.ToEntityId = src.ToEntityId and tgt.FromEntityTypeId = src.FromEntityTypeId and tgt.FromEntityId = src.FromEntityId and tgt.LinkType = src.LinkType and tgt.LinkTypeDetailId = src.LinkTypeDetailId
when not matched by target
then insert values(@ModelIdTarget, ToEntityTypeId, ToEntityId, FromEntityTypeId, FromEntityId, LinkType, LinkTypeDetailId, LinkTypeInfo, ReferenceType)
when matched and (tgt.LinkTypeInfo != src.LinkTypeInfo or tgt.ReferenceType != src.ReferenceType)
then update set tgt.LinkTypeInfo = src.LinkTypeInfo, tgt.ReferenceType = src.ReferenceType
when not matched by source
then delete;", valuesClause), modelIdSource, modelIdTarget);
            // Properties of the listed entities are merged as in CopyModel, with values compared
            // as varbinary(max).
            ExecuteCopyModelCommand(string.Format(@"{0}
with tgt as (select * from ModelEntityProperty mep where ModelId = @ModelIdTarget and exists (select null from @ToSync ts where mep.EntityTypeId = ts.EntityTypeId and mep.EntityId = ts.EntityId)) merge tgt
using (select * from ModelEntityProperty mep where ModelId = @ModelIdSource and exists (select null from @ToSync ts where mep.EntityTypeId = ts.EntityTypeId and mep.EntityId = ts.EntityId)) src
on tgt.EntityTypeId = src.EntityTypeId and tgt.EntityId = src.EntityId and tgt.ModelEntityPropertyId = src.ModelEntityPropertyId
when not matched by target
then insert values(@ModelIdTarget, EntityTypeId, EntityId, ModelEntityPropertyId, ModelEntityPropertyValue, ModelEntityPropertyValueShort)
when matched and convert(varbinary(max), tgt.ModelEntityPropertyValue) != convert(varbinary(max), src.ModelEntityPropertyValue)
then update set tgt.ModelEntityPropertyValue = src.ModelEntityPropertyValue, tgt.ModelEntityPropertyValueShort = src.ModelEntityPropertyValueShort
when not matched by source
then delete;", valuesClause), modelIdSource, modelIdTarget);
            // Mapping rows of the listed entities are inserted or deleted only, since every column
            // is part of the key.
            ExecuteCopyModelCommand(string.Format(@"{0}
with tgt as (select * from ModelEntityToTable mett where ModelId = @ModelIdTarget and exists (select null from @ToSync ts where mett.EntityTypeId = ts.EntityTypeId and mett.EntityId = ts.EntityId)) merge tgt
using (select * from ModelEntityToTable mett where ModelId = @ModelIdSource and exists (select null from @ToSync ts where mett.EntityTypeId = ts.EntityTypeId and mett.EntityId = ts.EntityId)) src
on tgt.EntityTypeId = src.EntityTypeId and tgt.EntityId = src.EntityId and tgt.TableId = src.TableId and tgt.TablePK = src.TablePK
when not matched by target
then insert values(@ModelIdTarget, EntityTypeId, EntityId, TableId, TablePK)
when not matched by source
then delete;", valuesClause), modelIdSource, modelIdTarget);
            // True means all four statements ran.
            return true;
        }

        /// <summary>
        /// Renders keys as a VALUES list of (TypeId,Id) pairs: keys (5,7) and (5,9) give "
        /// (5,7),(5,9)". The leading space separates the list from the preceding "values" keyword.
        /// </summary>
        private static string GetKeyValues(IEnumerable<UdmEntityKey> entities)
        {
            StringBuilder valuesBuilder = new StringBuilder();
            // Starts as a space and becomes a comma after the first pair, so only the pairs after
            // the first are comma-prefixed.
            char openingParenthesis = ' ';
            foreach (UdmEntityKey key in entities)
            {
                valuesBuilder.Append(openingParenthesis).Append('(').Append(key.TypeId).Append(',').Append(key.Id).Append(')');
                openingParenthesis = ',';
            }
            string valuesClause = valuesBuilder.ToString();
            return valuesClause;
        }

        /// <summary>
        /// Runs one copy statement inside a timing scope. The scope covers both building and
        /// executing the command, and the command is disposed before the scope closes.
        /// </summary>
        private void ExecuteCopyModelCommand(string sqlCommand, int modelIdSource, int modelIdTarget, params QueryParm[] queryParms)
        {
            using (IDisposable measureScope = GetCopyModelCommandMeasureScope(sqlCommand, modelIdSource, modelIdTarget, queryParms))
            {
                using (var command = GetCopyModelCommand(sqlCommand, modelIdSource, modelIdTarget, queryParms))
                {
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Passes a lambda, so the label text with SQL, both model ids and the extra parameters is
        /// only formatted if the scope calls it.
        /// </summary>
        private static IDisposable GetCopyModelCommandMeasureScope(string sqlCommand, int modelIdSource, int modelIdTarget, params QueryParm[] queryParms)
        {
            return ScopedMeasureTime.Begin(() =>
                    string.Format(
                    "CopyModelCommand:" + "\r\n{0}\r\nModelIdSource:{1}\r\nModelIdTarget:{2}\r\n{3}",
                    sqlCommand,
                    modelIdSource,
                    modelIdTarget,
                    GetOtherParmsString(queryParms))
                );
        }

        /// <summary>
        /// Binds ModelIdSource and ModelIdTarget on every copy command, then each extra QueryParm
        /// in the order given. The caller owns and disposes the returned command.
        /// </summary>
        private IDbCommand GetCopyModelCommand(string sqlCommand, int modelIdSource, int modelIdTarget, params QueryParm[] queryParms)
        {
            IDbCommand command = GetFactory().GetCommandFromSelect(sqlCommand);
            AddParameter(command, "ModelIdSource", DbType.Int32, modelIdSource);
            AddParameter(command, "ModelIdTarget", DbType.Int32, modelIdTarget);
            foreach (QueryParm qp in queryParms)
            {
                AddParameter(command, qp.Name, qp.DbType, qp.Value);
            }
            // Overrides the factory's default timeout with the shared handler value, since copy
            // statements can touch every row of a model.
            command.CommandTimeout = Vallevan.Data.SqlBaseHandler.CommandTimeout;
            return command;
        }

        /// <summary>
        /// Formats extra parameters for the timing label, one "\r\nName:Value" per parameter. A
        /// Timestamp parameter gives "\r\nTimestamp:" followed by the value's ToString, and a null
        /// or empty array gives "".
        /// </summary>
        private static string GetOtherParmsString(params QueryParm[] queryParms)
        {
            if (queryParms == null || queryParms.Length == 0)
            {
                return "";
            }
            StringBuilder otherParms = new StringBuilder();
            foreach (QueryParm qp in queryParms)
            {
                otherParms.Append("\r\n").Append(qp.Name).Append(':').Append(qp.Value);
            }
            return otherParms.ToString();
        }

        /// <summary>
        /// Immutable name, type and value triple, so copy methods can pass extra bindings to
        /// GetCopyModelCommand through a params array.
        /// </summary>
        private class QueryParm
        {
            public QueryParm(string name, DbType dbType, object value)
            {
                Name = name;
                DbType = dbType;
                Value = value;
            }

            public string Name { get; private set; }
            public DbType DbType { get; private set; }
            public object Value { get; private set; }
        }

        #region Statistics

		/// <summary>
		/// An empty name turns off the name filter in the main overload.
		/// </summary>
		public IEnumerable<EntityValue> GetEntitiesByDate(int modelId, int entityTypeId, int count)
		{
			return GetEntitiesByDate(modelId, entityTypeId, string.Empty, count);
		}

		/// <summary>
		/// Counts entity versions of one type per calendar day of ModelEntityVersionTimestamp,
		/// newest day first, and keeps at most count days. When entityName is given, only versions
		/// with exactly that ModelEntityVersionName are counted.
		/// </summary>
		public IEnumerable<EntityValue> GetEntitiesByDate(int modelId, int entityTypeId, string entityName, int count)
		{
			// The name clause and the Name parameter are added under the same test, so the SQL
			// text and the bound parameters always agree.
			string whereName = string.Empty;
			if(!string.IsNullOrEmpty(entityName))
				whereName = " and ModelEntityVersionName = @Name";
			// Casting datetime to float gives days with the time of day as the fraction; FLOOR
			// drops that fraction and the cast back gives midnight. A value of 3.75 days becomes
			// 3.0, so all of that day's versions fall into one group.
			string commandString = @"SELECT TOP " + count	+ @" CAST(FLOOR(CAST(ModelEntityVersionTimestamp  AS float)) AS datetime) OnlyDate,
						COUNT(ModelEntityVersionTimestamp) AS Total
						FROM         ModelEntityVersion
						WHERE       (ModelId= @ModelId and EntityTypeId = @TypeId " + whereName + @" )
						GROUP BY    CAST(FLOOR(CAST(ModelEntityVersionTimestamp  AS float)) AS datetime)
						ORDER BY    CAST(FLOOR(CAST(ModelEntityVersionTimestamp  AS float)) AS datetime) Desc";

			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(commandString))
			{
				AddModelIdParameter(command, modelId);
				AddParameter(command, "TypeId", DbType.Int32, entityTypeId);
				if (!string.IsNullOrEmpty(entityName))
					AddParameter(command, "Name", DbType.String, entityName);

				// COUNT yields an int, so the unboxing cast matches; OnlyDate is stored as the
				// reader returned it.
				return ReadValues(command, data =>
				                             	{
				                                   	EntityValue entityValue = new EntityValue();
				                             		entityValue.Properties["Date"] = data["OnlyDate"];
													entityValue.Properties["Total"] = (int)data["Total"];
				                                   	return entityValue;
				                             	});
			}
		}

		/// <summary>
		/// Counts entity versions in the model whose type belongs to the 'Objects' namespace. Both
		/// tables are read with nolock, so rows written by uncommitted transactions may be counted.
		/// </summary>
		public int GetEntitiesCount(int modelId)
		{
			string commandString = @"select count(*) from ModelEntityVersion with (nolock)
where ModelId = @ModelId
and EntityTypeId in (select EntityTypeId from EntityType with (nolock) where EntityTypeNamespace = 'Objects')";
			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(commandString))
			{
				AddModelIdParameter(command, modelId);
				return (int)command.ExecuteScalar();
			}
		}

		/// <summary>
		/// Returns the ten target entities of the 'Objects' namespace that receive the most
		/// references with LinkType 1 and ReferenceType 1, highest count first. Value holds that
		/// count.
		/// </summary>
		public IEnumerable<EntityValue> GetMostReferencedEntities(int modelId)
		{
			string commandString = @"select top 10 ToEntityTypeId, ToEntityId, count(*) as Number from ModelCrossReference
where ModelId = @ModelId and LinkType=1 and ReferenceType=1
and ToEntityTypeId in (select EntityTypeId from EntityType where EntityTypeNamespace = 'Objects')
group by ToEntityTypeId, ToEntityId
order by Number desc
";
			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(commandString))
			{
				AddModelIdParameter(command, modelId);
				return ReadValues(command, data =>
				{
					EntityValue entityValue = new EntityValue();
					entityValue.Properties["ToEntityTypeId"] = data["ToEntityTypeId"];
					entityValue.Properties["ToEntityId"] = data["ToEntityId"];
					entityValue.Properties["Value"] = data["Number"];
					return entityValue;
				});
			}
		}

		/// <summary>
		/// Same filter and grouping as GetMostReferencedEntities, in ascending order. Only entities
		/// referenced at least once can appear, so entities with no such reference are never listed
		/// here.
		/// </summary>
		public IEnumerable<EntityValue> GetLessReferencedEntities(int modelId)
		{
			string commandString = @"select top 10 ToEntityTypeId, ToEntityId, count(*) as Number from ModelCrossReference
where ModelId = @ModelId and LinkType=1 and ReferenceType=1
and ToEntityTypeId in (select EntityTypeId from EntityType where EntityTypeNamespace = 'Objects')
group by ToEntityTypeId, ToEntityId
order by Number asc
";
			using (IDbCommand command = this.GetFactory().GetCommandFromSelect(commandString))
			{
				AddModelIdParameter(command, modelId);
				return ReadValues(command, data =>
				{
					EntityValue entityValue = new EntityValue();
					entityValue.Properties["ToEntityTypeId"] = data["ToEntityTypeId"];
					entityValue.Properties["ToEntityId"] = data["ToEntityId"];
					entityValue.Properties["Value"] = data["Number"];
					return entityValue;
				});
			}
		}

		/// <summary>
		/// Lists 'Objects'-namespace entities of the model that no cross reference of any link or
		/// reference type points to.
		/// </summary>
		public IEnumerable<EntityValue> GetNoReferencedEntities(int modelId)
		{
			string commandString = @"select * from ModelEntityVersion mev
where ModelId = @ModelId 
and EntityTypeId in (select EntityTypeId from EntityType where EntityTypeNamespace = 'Objects')
and not exists (
select * from ModelCrossReference xr where xr.ModelId = mev.ModelId and xr.ToEntityTypeId = mev.EntityTypeId and xr.ToEntityId = mev.EntityId)
";
			using (IDbCommand command = this.GetFactory().GetCommandFromSelect(commandString))
			{
				AddModelIdParameter(command, modelId);
				return ReadValues(command, data =>
				{
					EntityValue entityValue = new EntityValue();
					entityValue.Properties["EntityTypeId"] = data["EntityTypeId"];
					entityValue.Properties["EntityId"] = data["EntityId"];
					return entityValue;
				});
			}
		}


		/// <summary>
		/// Counts the model's entity versions per entity type, for the types whose Entity row,
		/// stored with EntityTypeId 1 and EntityId equal to the type id, has a listed GUID. Results
		/// are ordered by count, largest first.
		/// </summary>
		public IEnumerable<EntityValue> GetEntitiesTypeCount(int modelId, List<Guid> includes)
		{
			// Each GUID is quoted and joined with commas, for example "'<g1>','<g2>'", and placed
			// in the IN list.
			string typeGuids = string.Join(",", includes.Select(val => string.Format("'{0}'", val)).ToArray());
			string commandString =
				string.Format(@"select Entity.EntityGuid, count(ModelEntityVersion.EntityTypeId) as [Count]
from ModelEntityVersion Join Entity on (
Entity.EntityId=ModelEntityVersion.EntityTypeId and Entity.EntityTypeId=1)
where modelid=@ModelId  and Entity.EntityGuid in ({0}) group by Entity.EntityGuid 
order by [Count] desc
", typeGuids);
			
			using (IDbCommand command = this.GetFactory().GetCommandFromSelect(commandString))
			{
				AddModelIdParameter(command, modelId);
				// Reads by column position: 0 is EntityGuid and 1 is the count, matching the
				// select order.
				return ReadValues(command, data =>
				{
					EntityValue entityValue = new EntityValue();
					entityValue.Properties["EntityGuid"] = data[0];
					entityValue.Properties["Value"] = data[1];
					return entityValue;
				});
			}
		}

		#endregion

		#region Queries
		
		/// <summary>
		/// Compares entity versions between two models for the requested KeyStatus, optionally
		/// limited to entity types. Each row carries both models' version and parent ids, with 0
		/// for a side where the entity is absent.
		/// </summary>
		public IEnumerable<EntityValue> GetKeysVersionInModels(int modelIdSource, int modelIdTarget, IEnumerable<int> entityTypeIds, KeyStatus status)
		{
			string strEntityTypes = GetStrEntityTypes(entityTypeIds);
			// An empty type list gives an empty string, which tells the command builders to leave
			// out the type filter.
			return GetKeysVersionInModels(modelIdSource, modelIdTarget, GetKeysCommandText(status, !string.IsNullOrEmpty(strEntityTypes)), strEntityTypes);
		}

		/// <summary>
		/// Three combined statuses have dedicated single queries. Any other value is built by
		/// joining one query per set flag with UNION, in the order Added, Deleted, Changed, Same;
		/// Added|Changed, for example, gives the added query, then "union", then the changed query.
		/// A status with none of these flags yields "", which GetKeysVersionInModels turns into an
		/// empty result.
		/// </summary>
		private static string GetKeysCommandText(KeyStatus status, bool filterByType)
		{
			if (status == KeyStatus.AddedOrChanged)
			{
				return GetNotEqualCommandText(filterByType);
			}
			if(status == KeyStatus.Any)
			{
				return GetAnyCommandText(filterByType);
			}
			if (status == KeyStatus.ChangedOrSame)
			{
				return GetChangedOrEqualCommandText(filterByType);
			}

			// AppendFormat inserts each query text as an argument, not as a format string, so the
			// "{0}" type placeholder inside survives for the later string.Format.
			StringBuilder commandText = new StringBuilder();
			string union = "{0}";
			if((status & KeyStatus.Added) == KeyStatus.Added)
			{
				commandText.AppendFormat(union, GetAddedCommandText(filterByType));
				union = "\r\nunion\r\n{0}\r\n";
			}
			if((status & KeyStatus.Deleted) == KeyStatus.Deleted)
			{
				commandText.AppendFormat(union, GetDeletedCommandText(filterByType));
				union = "\r\nunion\r\n{0}\r\n";
			}
			if((status & KeyStatus.Changed) == KeyStatus.Changed)
			{
				commandText.AppendFormat(union, GetChangedCommandText(filterByType));
				union = "\r\nunion\r\n{0}\r\n";
			}
			if((status & KeyStatus.Same) == KeyStatus.Same)
			{
				commandText.AppendFormat(union, GetEqualCommandText(filterByType));
			}
			return commandText.ToString();
		}

		/// <summary>
		/// Entities present in both models, whether or not they differ.
		/// </summary>
		private static string GetChangedOrEqualCommandText(bool filterByType)
		{
			string commandText = @"
select
	mev1.EntityTypeId as EntityTypeId,
	mev1.EntityId as EntityId,
	mev1.EntityVersionId as SourceVersionId,
	mev2.EntityVersionId as TargetVersionId,
	mev1.ModelParentEntityTypeId as SourceParentTypeId,
	mev2.ModelParentEntityTypeId as TargetParentTypeId,
	mev1.ModelParentEntityId as SourceParentId,
	mev2.ModelParentEntityId as TargetParentId
from
	ModelEntityVersion mev1 inner join ModelEntityVersion mev2
on
	mev1.EntityTypeId = mev2.EntityTypeId and
	mev1.EntityId = mev2.EntityId
where
	mev1.ModelId = @ModelIdSource
	and mev2.ModelId = @ModelIdTarget
";
			// Leaves a literal {0} for the type list, filled in later by GetKeysVersionInModels.
			if(filterByType)
			{
				commandText += @"	and mev1.EntityTypeId in ({0})
";
			}
			return commandText;
		}

		/// <summary>
		/// Entities present in both models with equal version and both parent ids.
		/// </summary>
		private static string GetEqualCommandText(bool filterByType)
		{
			string commandText = @"
select
	mev1.EntityTypeId as EntityTypeId,
	mev1.EntityId as EntityId,
	mev1.EntityVersionId as SourceVersionId,
	mev2.EntityVersionId as TargetVersionId,
	mev1.ModelParentEntityTypeId as SourceParentTypeId,
	mev2.ModelParentEntityTypeId as TargetParentTypeId,
	mev1.ModelParentEntityId as SourceParentId,
	mev2.ModelParentEntityId as TargetParentId
from
	ModelEntityVersion mev1 inner join ModelEntityVersion mev2
on
	mev1.EntityTypeId = mev2.EntityTypeId and
	mev1.EntityId = mev2.EntityId
where
	mev1.ModelId = @ModelIdSource
	and mev2.ModelId = @ModelIdTarget
	and mev1.EntityVersionId = mev2.EntityVersionId
	and mev1.ModelParentEntityId = mev2.ModelParentEntityId
	and mev1.ModelParentEntityTypeId = mev2.ModelParentEntityTypeId
";
			if(filterByType)
			{
				commandText += @"	and mev1.EntityTypeId in ({0})
";
			}
			return commandText;
		}

		/// <summary>
		/// Entities present in both models whose version or either parent id differs.
		/// </summary>
		private static string GetChangedCommandText(bool filterByType)
		{
			string commandText = @"
select
	mev1.EntityTypeId as EntityTypeId,
	mev1.EntityId as EntityId,
	mev1.EntityVersionId as SourceVersionId,
	mev2.EntityVersionId as TargetVersionId,
	mev1.ModelParentEntityTypeId as SourceParentTypeId,
	mev2.ModelParentEntityTypeId as TargetParentTypeId,
	mev1.ModelParentEntityId as SourceParentId,
	mev2.ModelParentEntityId as TargetParentId
from
	ModelEntityVersion mev1 inner join ModelEntityVersion mev2
on
	mev1.EntityTypeId = mev2.EntityTypeId and
	mev1.EntityId = mev2.EntityId
where
	mev1.ModelId = @ModelIdSource
	and mev2.ModelId = @ModelIdTarget
	and (
		mev1.EntityVersionId <> mev2.EntityVersionId or
		mev1.ModelParentEntityId <> mev2.ModelParentEntityId or
		mev1.ModelParentEntityTypeId <> mev2.ModelParentEntityTypeId
		)
";
			if(filterByType)
			{
				commandText += @"	and mev1.EntityTypeId in ({0})
";
			}
			return commandText;
		}

		/// <summary>
		/// Rows that exist in the source model but not in the target, with zero target columns. The
		/// type filter placeholder is inserted through string.Format, where the "{0}" argument text
		/// stays literal for the second formatting pass.
		/// </summary>
		private static string GetDeletedCommandText(bool filterByType)
		{
			return string.Format(@"
select
	mev1.EntityTypeId as EntityTypeId,
	mev1.EntityId as EntityId,
	mev1.EntityVersionId as SourceVersionId,
	0 as TargetVersionId,
	mev1.ModelParentEntityTypeId as SourceParentTypeId,
	0 as TargetParentTypeId,
	mev1.ModelParentEntityId as SourceParentId,
	0 as TargetParentId
from
	ModelEntityVersion mev1
where
	mev1.ModelId = @ModelIdSource and
{0}	not exists(
		select *
		from
			ModelEntityVersion mev2
		where
			mev2.ModelId = @ModelIdTarget and
			mev2.EntityTypeId = mev1.EntityTypeId and
			mev2.EntityId = mev1.EntityId)
", filterByType ? "	mev1.EntityTypeId in ({0}) and\r\n" : string.Empty);
		}

		/// <summary>
		/// Rows that exist in the target model but not in the source; the source columns are zero
		/// and the target columns come from mev1, which here reads the target model.
		/// </summary>
		private static string GetAddedCommandText(bool filterByType)
		{
			return string.Format(@"
select
	mev1.EntityTypeId as EntityTypeId,
	mev1.EntityId as EntityId,
	0 as SourceVersionId,
	mev1.EntityVersionId as TargetVersionId,
	0 as SourceParentTypeId,
	mev1.ModelParentEntityTypeId as TargetParentTypeId,
	0 as SourceParentId,
	mev1.ModelParentEntityId as TargetParentId
from
	ModelEntityVersion mev1
where
	mev1.ModelId = @ModelIdTarget and
{0}	not exists(
		select *
		from
			ModelEntityVersion mev2
		where
			mev2.ModelId = @ModelIdSource and
			mev2.EntityTypeId = mev1.EntityTypeId and
			mev2.EntityId = mev1.EntityId)
", filterByType ? "	mev1.EntityTypeId in ({0}) and\r\n" : string.Empty);
		}

		/// <summary>
		/// Full outer join of both models with missing sides turned into 0, kept where version or
		/// parent differ. An entity at source version 4 and absent from the target gives
		/// SourceVersionId 4 and TargetVersionId 0, and is kept because 4 differs from 0. The type
		/// filter goes into both inner selects.
		/// </summary>
		private static string GetNotEqualCommandText(bool filterByType)
		{
			return string.Format(@"
select
	COALESCE(mev1.EntityTypeId, mev2.EntityTypeId) as EntityTypeId,
	COALESCE(mev1.EntityId, mev2.EntityId) as EntityId,
	COALESCE(mev1.EntityVersionId, 0) as SourceVersionId,
	COALESCE(mev2.EntityVersionId, 0) as TargetVersionId,
	COALESCE(mev1.ModelParentEntityTypeId, 0) as SourceParentTypeId,
	COALESCE(mev2.ModelParentEntityTypeId, 0) as TargetParentTypeId,
	COALESCE(mev1.ModelParentEntityId, 0) as SourceParentId,
	COALESCE(mev2.ModelParentEntityId, 0) as TargetParentId
from
	(select
		EntityTypeId,
		EntityId,
		EntityVersionId,
		ModelParentEntityTypeId,
		ModelParentEntityId
	from
		ModelEntityVersion
	where
		ModelId = @ModelIdSource
{0}	) mev1
full outer join
	(select
		EntityTypeId,
		EntityId,
		EntityVersionId,
		ModelParentEntityTypeId,
		ModelParentEntityId
	from
		ModelEntityVersion
	where
		ModelId = @ModelIdTarget
{0}	) mev2
on
	mev1.EntityTypeId = mev2.EntityTypeId and
	mev1.EntityId = mev2.EntityId
where
	COALESCE(mev1.EntityVersionId, 0) <> COALESCE(mev2.EntityVersionId, 0) or
	COALESCE(mev1.ModelParentEntityId, 0) <> COALESCE(mev2.ModelParentEntityId, 0) or
	COALESCE(mev1.ModelParentEntityTypeId, 0) <> COALESCE(mev2.ModelParentEntityTypeId, 0)
", filterByType ? "		and EntityTypeId in ({0})\r\n" : string.Empty);
		}

		/// <summary>
		/// Same full outer join as GetNotEqualCommandText but without the difference test, so every
		/// entity of either model is returned.
		/// </summary>
		private static string GetAnyCommandText(bool filterByType)
		{
			return string.Format(@"
select
	COALESCE(mev1.EntityTypeId, mev2.EntityTypeId) as EntityTypeId,
	COALESCE(mev1.EntityId, mev2.EntityId) as EntityId,
	COALESCE(mev1.EntityVersionId, 0) as SourceVersionId,
	COALESCE(mev2.EntityVersionId, 0) as TargetVersionId,
	COALESCE(mev1.ModelParentEntityTypeId, 0) as SourceParentTypeId,
	COALESCE(mev2.ModelParentEntityTypeId, 0) as TargetParentTypeId,
	COALESCE(mev1.ModelParentEntityId, 0) as SourceParentId,
	COALESCE(mev2.ModelParentEntityId, 0) as TargetParentId
from
	(select
		EntityTypeId,
		EntityId,
		EntityVersionId,
		ModelParentEntityTypeId,
		ModelParentEntityId
	from
		ModelEntityVersion
	where
		ModelId = @ModelIdSource
{0}	) mev1
full outer join
	(select
		EntityTypeId,
		EntityId,
		EntityVersionId,
		ModelParentEntityTypeId,
		ModelParentEntityId
	from
		ModelEntityVersion
	where
		ModelId = @ModelIdTarget
{0}	) mev2
on
	mev1.EntityTypeId = mev2.EntityTypeId and
	mev1.EntityId = mev2.EntityId
", filterByType ? "		and EntityTypeId in ({0})\r\n" : string.Empty);
		}


		/// <summary>
		/// Runs a comparison query built by the command-text builders and maps its eight columns
		/// into EntityValue properties.
		/// </summary>
		private IEnumerable<EntityValue> GetKeysVersionInModels(int modelIdSource, int modelIdTarget, string commandText, string strEntityTypes)
		{
			if(string.IsNullOrEmpty(commandText))
			{
				return new EntityValue[]{};
			}

			bool filterByType = !string.IsNullOrEmpty(strEntityTypes);
			if(filterByType)
			{
				// Only formatted when a type list exists. Without a filter the text contains no
				// placeholder, so it can be used as is.
				commandText = string.Format(commandText, strEntityTypes);
			}

			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(commandText))
			{
				AddParameter(command, "ModelIdSource", DbType.Int32, modelIdSource);
				AddParameter(command, "ModelIdTarget", DbType.Int32, modelIdTarget);

				return ReadValues(command, data =>
				{
					EntityValue entityValue = new EntityValue();
					entityValue.Properties["EntityTypeId"] = data["EntityTypeId"];
					entityValue.Properties["EntityId"] = data["EntityId"];
					entityValue.Properties["SourceVersionId"] = data["SourceVersionId"];
					entityValue.Properties["TargetVersionId"] = data["TargetVersionId"];
					entityValue.Properties["SourceParentTypeId"] = data["SourceParentTypeId"];
					entityValue.Properties["TargetParentTypeId"] = data["TargetParentTypeId"];
					entityValue.Properties["SourceParentId"] = data["SourceParentId"];
					entityValue.Properties["TargetParentId"] = data["TargetParentId"];
					return entityValue;
				});
			}
		}

		/// <summary>
		/// Returns the model's cross references whose To type is in the first list and From type in
		/// the second list; note the argument order in the formatted IN clauses.
		/// </summary>
		public IEnumerable<EntityValue> GetModelCrossReference(int modelId, IEnumerable<int> fromEntityTypeIds, IEnumerable<int> toEntityTypeIds)
		{
			string strFromEntityTypes = GetStrEntityTypes(fromEntityTypeIds);
			string strToEntityTypes = GetStrEntityTypes(toEntityTypeIds);
			string commandText = string.Format("select * from ModelCrossReference where ModelId = @ModelId and ToEntityTypeId in ({0}) and FromEntityTypeId in ({1})", strToEntityTypes, strFromEntityTypes);
			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(commandText))
			{
				AddModelIdParameter(command, modelId);

				return ReadValues(command, data =>
				{
					EntityValue entityValue = new EntityValue();
					entityValue.Properties["ToEntityTypeId"] = data["ToEntityTypeId"];
					entityValue.Properties["ToEntityId"] = data["ToEntityId"];
					entityValue.Properties["FromEntityTypeId"] = data["FromEntityTypeId"];
					entityValue.Properties["FromEntityId"] = data["FromEntityId"];
					entityValue.Properties["LinkType"] = data["LinkType"];
					entityValue.Properties["LinkTypeInfo"] = data["LinkTypeInfo"];
					entityValue.Properties["ReferenceType"] = data["ReferenceType"];
					return entityValue;
				});
			}
		}

		/// <summary>
		/// Joins ids with commas and no spaces: [3, 8, 12] gives "3,8,12", and an empty sequence
		/// gives "".
		/// </summary>
		private static string GetStrEntityTypes(IEnumerable<int> entityTypeIds)
		{
			StringBuilder strTypeIds = new StringBuilder();
			string separator = "";
			foreach(int typeId in entityTypeIds)
			{
				strTypeIds.Append(separator).Append(typeId);
				separator = ",";
			}
			return strTypeIds.ToString();
		}

		#endregion

		#region Common

		internal static void AddParameter(IDbCommand command, string parameterName, DbType parameterType, object value)
		{
			IDbDataParameter parameter = command.CreateParameter();
			parameter.ParameterName = parameterName;
			parameter.DbType = parameterType;
			parameter.Value = value;
			command.Parameters.Add(parameter);
		}

		internal static void AddModelIdParameter(IDbCommand command, int modelId)
		{
			AddParameter(command, "ModelId", DbType.Int32, modelId);
		}


		/// <summary>
		/// Finds the latest timestamp in the store across global entity versions and, for every
		/// model, its entity versions, history and outputs. Tables with no rows contribute
		/// DateTime.MinValue, so that is the result when the store is empty.
		/// </summary>
		public DateTime MaximumStoredDate()
		{
			List<DateTime> dates = new List<DateTime>();
			dates.Add(ReadMaxDate("select Max(EntityVersionTimestamp) as Date from EntityVersion with (nolock)"));
			foreach(int modelId in AllModels())
			{
				dates.Add(ReadMaxDate(string.Format("select Max(ModelEntityVersionTimestamp) as Date from ModelEntityVersion with (nolock) where ModelId = {0}", modelId)));
				dates.Add(ReadMaxDate(string.Format("select Max(HistoryTimestamp) as Date from ModelEntityHistory with (nolock) where ModelId = {0}", modelId)));
				dates.Add(ReadMaxDate(string.Format("select Max(OutputTimestamp) as Date from ModelEntityOutput with (nolock) where ModelId = {0}", modelId)));
			}
			DateTime resultDate = Range.Maximum(dates); // WARNING assuming the same timezone in DB singling off DateTimeKind
			// SpecifyKind only relabels the value as UTC; the clock time itself is not converted.
			return DateTime.SpecifyKind(resultDate, DateTimeKind.Utc);
		}

		/// <summary>
		/// MAX over no rows returns one NULL row, which ReadValues skips, so the loop body never
		/// runs and MinValue is returned.
		/// </summary>
		private DateTime ReadMaxDate(string query)
		{
			foreach(DateTime date in ReadValues<DateTime>(query, 0))
			{
				return date;
			}
			return DateTime.MinValue;
		}

		/// <summary>
		/// Distinct entity type ids that have at least one global entity version, read with nolock.
		/// </summary>
		public IEnumerable<int> GetTypesInUse()
		{
			return ReadValues<int>("select distinct entitytypeid from entityversion WITH (nolock)", 0);
		}

		/// <summary>
		/// Returns one page of revision ids in the model. Each RevisionsQuery becomes its own
		/// subselect of revision versions, filtered by ids, operations, comment and commit time,
		/// user name and contained objects. The subselects are combined with union all, grouped by
		/// EntityId so a revision matched by several queries counts once, and numbered by EntityId
		/// descending. pageNumber is zero-based: page 2 with pageSize 20 gives rows 41 to 60.
		/// </summary>
		public IEnumerable<UdmEntityKey> GetRevisionsBy(int modelId, int revisionTypeId, int userTypeId, DateTime? after, DateTime? before, int pageSize, int pageNumber, IEnumerable<RevisionsQuery> queries)
		{
			string or = string.Empty;

			StringBuilder query = new StringBuilder();
			query.Append( @"with Revisions as
(
	select q.EntityId, ROW_NUMBER() over (order by q.EntityId DESC) as RowNumber from
	(");	
   
            
		// Set when any query filters by user, so @UserTypeId is bound exactly when some subselect
		// refers to it.
		bool addUsers = false;
		foreach(RevisionsQuery q in queries)
		{
			string usersQuery = FormatSequence(q.users, "EntityVersionName");
			string commentsQuery = FormatSequence(q.comments, "Comment");
			string belongstoQuery = FormatSequence(q.objects, "EntityVersionName");
			// Built from the type ids only to test whether a type filter exists; the filter itself
			// uses GetStrEntityTypes on the same ids.
			string belongstoTypesQuery = FormatSequence(Jalnora.Common.Collections.Enumerable.ConvertAll(q.objectTypesIds, (type) => type.ToString()), "EntityVersionName");
            string revisionIdsQuery = FormatIntSequence(q.revisionsIds, "EntityId");
			// Operations are matched by their ToString text as substrings of
			// ModelEntityVersionDescription.
			string operationsQuery = FormatSequence(Jalnora.Common.Collections.Enumerable.ConvertAll(q.operations, op => op.ToString()), "ModelEntityVersionDescription");
			bool filterUser = !string.IsNullOrEmpty(usersQuery);
			addUsers = addUsers || filterUser;
			bool filterComment = !string.IsNullOrEmpty(commentsQuery);
			bool filterTimestamps = after.HasValue || before.HasValue;
			bool filterBelongsto = !string.IsNullOrEmpty(belongstoTypesQuery);
			bool filterBelongstoName = !string.IsNullOrEmpty(belongstoQuery);
			bool applyFilterIds = !q.revisionsIds.IsEmpty();

			// Empty before the first subselect and " union all " before each later one.
			query.Append(or);
			or = " union all ";
			query.Append(@"(select revisions.* from ((select revisions.EntityId, revisions.EntityVersionId, revisions.UserId from
			(select EntityId, EntityVersionId, ModelUserId as UserId from ModelEntityVersion where ModelId = @ModelId and EntityTypeId = @RevisionTypeId ");
            // FormatIntSequence is only used when ids are present, because it always emits an IN
            // clause, even an empty one.
            if (applyFilterIds)
            {
                query.Append("	AND " + revisionIdsQuery);
            }
			if(!q.operations.IsEmpty())
			{
				query.Append("and (" + operationsQuery + ")");
			}
			query.Append(") revisions");
			// Joins the global EntityVersion rows of the revision, matched on id and version id,
			// when a comment or commit-time filter is needed. The time bounds are inclusive.
			if(filterComment || filterTimestamps)
			{
				query.Append(@"			inner join 
			(select EntityId, EntityVersionId, EntityVersionTimestamp as CommitDate, EntityVersionComment as Comment from EntityVersion where EntityTypeId = @RevisionTypeId");
				if(filterTimestamps)
				{
					if(after.HasValue)
					{
						query.Append(@" and EntityVersionTimestamp >= @AfterTimestamp");
					}
					if(before.HasValue)
					{
						query.Append(@" and EntityVersionTimestamp <= @BeforeTimestamp");
					}
				}
				query.Append(@") comments
			on revisions.EntityId = comments.EntityId and revisions.EntityVersionId = comments.EntityVersionId
");
				if(filterComment)
				{
					query.Append(@"			where (").Append(commentsQuery).Append(@")
");
				}
			}
			query.Append(@"		) revisions
");
			// Keeps revisions whose ModelUserId is a user entity whose version name contains one
			// of the given strings.
			if(filterUser)
			{
				query.Append(@"		inner join
		(select EntityId as UserId from EntityVersion where EntityTypeId = @UserTypeId and (").
					Append(usersQuery).Append(@")) users
		on revisions.UserId = users.UserId
");
			}
			// Keeps revisions whose composition contains a component version of a listed type, a
			// matching name, or both, joined on all three component columns.
			if(filterBelongsto || filterBelongstoName)
			{
				query.Append(@"		inner join
		(select * from EntityVersionComposition where CompoundEntityTypeId = @RevisionTypeId) composition
		on revisions.EntityId = composition.CompoundEntityId and revisions.EntityVersionId = composition.CompoundEntityVersionId
		inner join
		(select * from EntityVersion where
");
				if(filterBelongsto)
				{
					query.Append("		 EntityTypeId in (").Append(GetStrEntityTypes(q.objectTypesIds)).Append(")");
				}
				if(filterBelongsto)
				{
					if(filterBelongstoName)
					{
						query.Append(" and ");
					}
				}
				if(filterBelongstoName)
				{
					query.Append("(").Append(belongstoQuery).Append(")");
				}
				query.Append(@") objectNames 
			on composition.ComponentEntityTypeId = objectNames.EntityTypeId and composition.ComponentEntityId = objectNames.EntityId and composition.ComponentEntityVersionId = objectNames.EntityVersionId
");
			}
			// Joining a one-row constant on 1 = 1 leaves the rows unchanged; this branch is used
			// when neither the user nor the object-name join was added.
			if(!filterUser && !filterBelongstoName)
			{
				query.Append(@"		inner join
		(select 1 as Dummy) dummy
		on 1 = 1
");
			}
			query.Append(@"))");
		}
		// Grouping happens before ROW_NUMBER in the CTE, so the page bounds count distinct
		// revisions.
		query.Append(@") q group by q.EntityId
)
select EntityId from Revisions
where RowNumber between @PageNumber * @PageSize + 1 and @PageNumber * @PageSize + @PageSize
order by RowNumber asc");

			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(query.ToString()))
			{
				AddModelIdParameter(command, modelId);
				AddParameter(command, "RevisionTypeId", DbType.Int32, revisionTypeId);
				if(addUsers)
				{
					AddParameter(command, "UserTypeId", DbType.Int32, userTypeId);
				}
				if(after.HasValue)
				{
					AddParameter(command, "AfterTimestamp", DbType.DateTime, after.Value);
				}
				if(before.HasValue)
				{
					AddParameter(command, "BeforeTimestamp", DbType.DateTime, before.Value);
				}
				AddParameter(command, "PageNumber", DbType.Int32, pageNumber);
				AddParameter(command, "PageSize", DbType.Int32, pageSize);

				// Keys are built with an empty type name and the revision type id passed in.
				return ReadValues(command, reader =>
				                           	{
												int id = (int)reader["EntityId"];
												return new UdmEntityKey(new EntityTypeKey(string.Empty, revisionTypeId), id);
				                           	});
			}
		}

		/// <summary>
		/// Returns one page of revision ids in the model whose composition contains the given
		/// object as a component, optionally limited by operation text. Rows are numbered by
		/// CompoundEntityId descending and paged zero-based, as in the other overload.
		/// </summary>
		public IEnumerable<UdmEntityKey> GetRevisionsBy(int modelId, int revisionTypeId, int objectTypeId, int objectId, int pageSize, int pageNumber, IEnumerable<Guid> operations)
		{
			string operationsQuery = FormatSequence(System.Linq.Enumerable.Select(operations, op => op.ToString()), "ModelEntityVersionDescription");
			StringBuilder query = new StringBuilder();
			query.Append(@"with Revisions as
(
	select ComponentEntityId, ComponentEntityTypeId, CompoundEntityId, ROW_NUMBER() over (order by CompoundEntityId DESC) as RowNumber from EntityVersionComposition  
	inner join
	(select * from modelEntityVersion) byModel
		on byModel.ModelId=@ModelId and byModel.EntityTypeId = @RevisionTypeId and byModel.EntityId = CompoundEntityId
	where ComponentEntityTypeId = @ObjectTypeId and ComponentEntityId= @ObjectId");
        
			// Without operations the LIKE clause is left out, so any operation matches.
			if (!string.IsNullOrEmpty(operationsQuery))
			{
				query.Append(" and (" + operationsQuery + ")");
			}
			query.Append(@")
	select CompoundEntityId from Revisions
	where RowNumber between @PageNumber * @PageSize + 1 and @PageNumber * @PageSize + @PageSize
	order by RowNumber asc");

			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(query.ToString()))
			{
				AddModelIdParameter(command, modelId);
				AddParameter(command, "RevisionTypeId", DbType.Int32, revisionTypeId);
				AddParameter(command, "ObjectTypeId", DbType.Int32, objectTypeId);
				AddParameter(command, "ObjectId", DbType.Int32, objectId);
				AddParameter(command, "PageNumber", DbType.Int32, pageNumber);
				AddParameter(command, "PageSize", DbType.Int32, pageSize);
				return ReadValues(command, reader =>
				                           	{
												int compoundEntityId = (int)reader["CompoundEntityId"];
				                           		return new UdmEntityKey(new EntityTypeKey(string.Empty, revisionTypeId), compoundEntityId);
				                           	});
			}
		}

		/// <summary>
		/// Walks the composition chain upward with a recursive CTE, starting from the component
		/// version the model holds for the given entity. With rootTypeId 0 it returns the highest
		/// ancestor, by step count, whose version is the one in the model. Otherwise it stops
		/// climbing past compounds of rootTypeId and returns one such compound in the model. When
		/// nothing matches, FirstOrDefault returns the type's default value.
		/// </summary>
		public UdmEntityKey GetRootCompoundKey(int modelId, int entityTypeId, int entityId, int rootTypeId)
		{
			string query;
			if(rootTypeId == 0)
			{
				query = @"with GetCompoundRoot as (
	select CompoundEntityTypeId, CompoundEntityId, CompoundEntityVersionId, 1 as Step from EntityVersionComposition
	where ComponentEntityTypeId = @EntityTypeId
		and ComponentEntityId = @EntityId
		and ComponentEntityVersionId = (select EntityVersionId from ModelEntityVersion where ModelId = @ModelId and EntityTypeId = @EntityTypeId and EntityId = @EntityId)
	union all
	select c.CompoundEntityTypeId, c.CompoundEntityId, c.CompoundEntityVersionId, g.Step + 1 as Step from EntityVersionComposition c
	inner join GetCompoundRoot g
	on c.ComponentEntityTypeId = g.CompoundEntityTypeId
		and c.ComponentEntityId = g.CompoundEntityId
		and c.ComponentEntityVersionId = g.CompoundEntityVersionId
)
select top(1) CompoundEntityTypeId, CompoundEntityId from GetCompoundRoot where exists(select null from ModelEntityVersion where ModelId = @ModelId and EntityTypeId = CompoundEntityTypeId and EntityId = CompoundEntityId and EntityVersionId = CompoundEntityVersionId) order by Step desc;";
			} else
			{
				query = @"with GetCompoundRoot as (
	select CompoundEntityTypeId, CompoundEntityId, CompoundEntityVersionId from EntityVersionComposition
	where ComponentEntityTypeId = @EntityTypeId
		and ComponentEntityId = @EntityId
		and ComponentEntityVersionId = (select EntityVersionId from ModelEntityVersion where ModelId = @ModelId and EntityTypeId = @EntityTypeId and EntityId = @EntityId)
	union all
	select c.CompoundEntityTypeId, c.CompoundEntityId, c.CompoundEntityVersionId as Step from EntityVersionComposition c
	inner join GetCompoundRoot g
	on c.ComponentEntityTypeId = g.CompoundEntityTypeId
		and c.ComponentEntityId = g.CompoundEntityId
		and c.ComponentEntityVersionId = g.CompoundEntityVersionId
	where g.CompoundEntityTypeId <> @RootTypeId
)
select top(1) CompoundEntityTypeId, CompoundEntityId from GetCompoundRoot where CompoundEntityTypeId = @RootTypeId and exists(select null from ModelEntityVersion where ModelId = @ModelId and EntityTypeId = CompoundEntityTypeId and EntityId = CompoundEntityId and EntityVersionId = CompoundEntityVersionId);";
			}
			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(query))
			{
				AddModelIdParameter(command, modelId);
				AddParameter(command, "EntityTypeId", DbType.Int32, entityTypeId);
				AddParameter(command, "EntityId", DbType.Int32, entityId);
				// Only the second query text refers to @RootTypeId, so it is bound only in that
				// case.
				if (rootTypeId != 0)
				{
					AddParameter(command, "RootTypeId", DbType.Int32, rootTypeId);
				}
				return ReadValues(command, reader =>
				                           	{
				                           		int compoundEntityTypeId = (int)reader["CompoundEntityTypeId"];
				                           		int compoundEntityId = (int)reader["CompoundEntityId"];
				                           		return new UdmEntityKey(new EntityTypeKey(string.Empty, compoundEntityTypeId), compoundEntityId);
				                           	}).FirstOrDefault();
			}
		}

		/// <summary>
		/// Turns strings into LIKE conditions joined with OR, doubling single quotes so each value
		/// stays inside its literal. ["o'k", "bob"] with "Comment" gives "Comment like '%o''k%' OR
		/// Comment like '%bob%'". An empty sequence gives "", which callers read as no filter.
		/// </summary>
		private static string FormatSequence(IEnumerable<string> sequence, string attribute)
		{
			string or = "";
			StringBuilder usersQueryBuilder = new StringBuilder();
			string user;
			foreach(string userStr in sequence)
			{
				user = userStr.Replace("'", "''");
				usersQueryBuilder.Append(or);
				usersQueryBuilder.Append(attribute).Append(" like '%");
				usersQueryBuilder.Append(user);
				usersQueryBuilder.Append("%'");
				or = " OR ";
			}
			return usersQueryBuilder.ToString();
		}

        /// <summary>
        /// Produces "attribute in (…) " with the numbers comma-joined: [3, 5] with "EntityId" gives
        /// "EntityId in (3,5) ". The clause is emitted even for an empty sequence.
        /// </summary>
        private static string FormatIntSequence(IEnumerable<int> sequence, string attribute)
        {
            string or = "";
            StringBuilder sb = new StringBuilder();
            sb.Append(attribute).Append(" in (");
            foreach (int num in sequence)
            {
                sb.Append(or);
                sb.Append(num);
                or = ",";
            }
            sb.Append(") ");
            return sb.ToString();
        }

		/// <summary>
		/// Finds compound versions in the model, of the listed types, whose composition refers to a
		/// component version the same model does not hold.
		/// </summary>
		public IEnumerable<UdmEntityKey> GetEntitiesWithWrongComponentVersionInModelEntityVersion(int modelId, IEnumerable<int> types)
		{
			string sqlCommand = string.Format(@"select mev.* from ModelEntityVersion mev WITH (nolock), EntityVersionComposition evc WITH (nolock)
	where mev.ModelId = @ModelId
	and mev.EntityTypeId in ({0})
	and evc.CompoundEntityTypeId = mev.EntityTypeId
	and evc.CompoundEntityId = mev.EntityId
	and evc.CompoundEntityVersionId = mev.EntityVersionId
	and not exists
	(
		select * from ModelEntityVersion mev2 WITH (nolock)
		where mev2.ModelId = mev.ModelId
		and mev2.EntityTypeId = evc.ComponentEntityTypeId
		and mev2.EntityId = evc.ComponentEntityId
		and mev2.EntityVersionId = evc.ComponentEntityVersionId
	)", GetStrEntityTypes(types));
			return ExecuteQueryCommandOfUdmKeys(modelId, sqlCommand);
		}

		/// <summary>
		/// Finds model property rows of the listed types whose property id exceeds
		/// EntityTypeLastObjectId of the type named 'Udm.Types.Property'.
		/// </summary>
		public IEnumerable<UdmEntityKey> GetEntitiesWithInvalidModelEntityProperties(int modelId, IEnumerable<int> types)
		{
			string sqlCommand = string.Format(@"
select * from ModelEntityProperty with (nolock)
where ModelId = @ModelId and EntityTypeId in ({0}) and
ModelEntityPropertyId > (select EntityTypeLastObjectId from EntityType with (nolock) where EntityTypeName = 'Udm.Types.Property')", GetStrEntityTypes(types));
			return ExecuteQueryCommandOfUdmKeys(modelId, sqlCommand);
		}

		/// <summary>
		/// Reads EntityTypeId and EntityId into keys with an empty type name, then applies Distinct
		/// and materialises a list.
		/// </summary>
		private IEnumerable<UdmEntityKey> ExecuteQueryCommandOfUdmKeys(int modelId, string commandText)
		{
			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(commandText))
			{
				// A modelId of 0 or below skips the @ModelId binding, which the global queries
				// that pass 0 do not use.
				if(modelId > 0)
				{
					AddModelIdParameter(command, modelId);
				}
				return ReadValues(command, data =>
				                           	{
				                           		int typeId = (int)data["EntityTypeId"];
				                           		int id = (int)data["EntityId"];
												return new UdmEntityKey(new EntityTypeKey(string.Empty, typeId), id);

				                           	}).Distinct().ToList();
			}
		}

		/// <summary>
		/// Lists compound versions that have a composition row whose compound or component version
		/// is missing from EntityVersion; union all plus distinct report each compound version
		/// once. No row is skipped.
		/// </summary>
		public IEnumerable<EntityVersionKey> GetEntitiesWithCompositionIntegrityIssues()
		{
			return ReadValues(@"
select distinct * from
(
	select CompoundEntityTypeId, CompoundEntityId, CompoundEntityVersionId from EntityVersionComposition evc
	where not exists(select * from EntityVersion ev where ev.EntityTypeId = evc.CompoundEntityTypeId and ev.EntityId = evc.CompoundEntityId and ev.EntityVersionId = evc.CompoundEntityVersionId)
	union all
	select CompoundEntityTypeId, CompoundEntityId, CompoundEntityVersionId from EntityVersionComposition evc
	where not exists(select * from EntityVersion ev where ev.EntityTypeId = evc.ComponentEntityTypeId and ev.EntityId = evc.ComponentEntityId and ev.EntityVersionId = evc.ComponentEntityVersionId)
) wrongevc",
				data => false,
				data =>
					{
						int typeId = (int)data["CompoundEntityTypeId"];
						int id = (int)data["CompoundEntityId"];
						int versionId = (int)data["CompoundEntityVersionId"];
						return new EntityVersionKey(new UdmEntityKey(new EntityTypeKey(string.Empty, typeId), id), versionId);
					});
		}


		/// <summary>
		/// Entities whose EntityLastVersionId is lower than the highest version id in
		/// EntityVersion; entities without versions never appear, because of the inner join.
		/// </summary>
		public IEnumerable<UdmEntityKey> GetEntitiesWithInvalidLastVersionId()
		{
			const string sqlCommand = @"
select e.EntityTypeId, e.EntityId from Entity e inner join
(select EntityTypeId, EntityId, MAX(EntityVersionId) as MaxEntityVersionId from EntityVersion group by EntityTypeId, EntityId) ev
on e.EntityTypeId = ev.EntityTypeId and e.EntityId = ev.EntityId
where e.EntityLastVersionId < ev.MaxEntityVersionId";
			return ExecuteQueryCommandOfUdmKeys(0, sqlCommand);
		}

		/// <summary>
		/// Entity types whose EntityTypeLastObjectId is lower than the largest entity id found in
		/// either Entity or EntityVersion for that type.
		/// </summary>
		public IEnumerable<int> GetEntityTypesWithInvalidLastObjectId()
		{
			return ReadValues<int>(@"
select et.EntityTypeId from EntityType et inner join
(select EntityTypeId, MAX(MaxEntityId) MaxEntityId from (
select EntityTypeId, MAX(EntityId) as MaxEntityId from Entity group by EntityTypeId
union all
select EntityTypeId, MAX(EntityId) as MaxEntityId from EntityVersion group by EntityTypeId
) e group by e.EntityTypeId) e
on et.EntityTypeId = e.EntityTypeId
where et.EntityTypeLastObjectId < e.MaxEntityId", 0);
		}

		/// <summary>
		/// Lists indexes of user tables (type 'U'; index_id 0, the heap, is excluded) whose average
		/// fragmentation is at least minReorganize. Each index is tagged Reorganize below
		/// minRebuild and Rebuild from there up. With 10 and 30, 12.5 percent gives Reorganize, 45
		/// gives Rebuild, and 8 is not listed.
		/// </summary>
		public IEnumerable<EntityValue> CheckIndexesFragmentation(int minReorganize, int minRebuild)
		{
			string sqlCommand = @"select o.name as TableName, i.name as IndexName, ips.avg_fragmentation_in_percent as Fragmentation from sys.objects o inner join sys.indexes i on
o.object_id = i.object_id inner join sys.dm_db_index_physical_stats (db_id(), NULL, NULL, NULL, NULL) as ips on
i.object_id = ips.object_id and i.index_id = ips.index_id
where o.type = 'U' and i.index_id > 0 and avg_fragmentation_in_percent >= @MinFragmentation;";
			using (IDbCommand command = this.GetFactory().GetCommandFromSelect(sqlCommand))
			{
				AddParameter(command, "MinFragmentation", DbType.Int32, minReorganize);
				return ReadValues(command, data => new EntityValue
				{
					Properties = new Dictionary<string, object>
					{
						{ "Table", data["TableName"] },
						{ "Index", data["IndexName"] },
						{ "Action", data.GetDouble(data.GetOrdinal("Fragmentation")) < minRebuild ? "Reorganize" : "Rebuild" }
					}
				});
			}
		}

		/// <summary>
		/// Runs the action CheckIndexesFragmentation assigned to each index, one ALTER INDEX at a
		/// time; rebuilds use fill factor 80.
		/// </summary>
		public void FixIndexesFragmentation(int minReorganize, int minRebuild)
		{
			List<EntityValue> fragmentedIndexes = CheckIndexesFragmentation(minReorganize, minRebuild).ToList();
			foreach (EntityValue fragmentedIndex in fragmentedIndexes)
			{
				// Doubling "]" keeps names that contain a bracket intact inside the [ ] quoting.
				string tableName = ((string)fragmentedIndex.Properties["Table"]).Replace("]", "]]");
				string indexName = ((string)fragmentedIndex.Properties["Index"]).Replace("]", "]]");
				string action = (string)fragmentedIndex.Properties["Action"];
				string sql = string.Format(action == "Reorganize" ? @"ALTER INDEX [{1}] ON [{0}] REORGANIZE;" : @"ALTER INDEX [{1}] ON [{0}] REBUILD WITH (FILLFACTOR = 80)", tableName, indexName);
				using (IDbCommand command = GetFactory().GetCommandFromSelect(sql))
				{
					// Raises the timeout to at least 1800 seconds, since an index rebuild can take
					// long; a larger configured timeout is kept.
					if (command.CommandTimeout < 1800)
					{
						command.CommandTimeout = 1800;
					}
					command.ExecuteNonQuery();
				}
			}
		}

		/// <summary>
		/// Deletes the composition rows that GetEntitiesWithCompositionIntegrityIssues reports,
		/// matching them on all six key columns.
		/// </summary>
		public void FixCompositionThatFailsIntegrity()
		{
			using (IDbCommand command = this.GetFactory().GetCommandFromSelect(@"
delete from EntityVersionComposition from EntityVersionComposition evc inner join
(
	select * from EntityVersionComposition evc where not exists(select * from EntityVersion ev where ev.EntityTypeId = evc.CompoundEntityTypeId and ev.EntityId = evc.CompoundEntityId and ev.EntityVersionId = evc.CompoundEntityVersionId)
	union all
	select * from EntityVersionComposition evc where not exists(select * from EntityVersion ev where ev.EntityTypeId = evc.ComponentEntityTypeId and ev.EntityId = evc.ComponentEntityId and ev.EntityVersionId = evc.ComponentEntityVersionId)
) wrongevc
on evc.ComponentEntityTypeId = wrongevc.ComponentEntityTypeId and evc.ComponentEntityId = wrongevc.ComponentEntityId and evc.ComponentEntityVersionId = wrongevc.ComponentEntityVersionId and evc.CompoundEntityTypeId = wrongevc.CompoundEntityTypeId and evc.CompoundEntityId = wrongevc.CompoundEntityId and evc.CompoundEntityVersionId = wrongevc.CompoundEntityVersionId"))
			{
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Finds compositions, among compounds of the listed types, that hold the same component at
		/// more than one version, and reports each row that is not at the highest version. The map
		/// goes from the compound version to the component types involved. A compound holding
		/// component X at versions 2 and 5 yields the row for version 2.
		/// </summary>
		public MultiDictionary<EntityVersionKey, EntityTypeKey> GetEntitiesWithDuplicateComponents(IEnumerable<int> types)
		{
			string sqlCommand = string.Format(
			@" select A.*, B.CorrectComponentVersion from EntityVersionComposition A WITH (nolock), 
		(select
			CompoundEntityTypeId, CompoundEntityId, CompoundEntityVersionId, 
			ComponentEntityTypeId, ComponentEntityId,
			MAX(ComponentEntityVersionId) as CorrectComponentVersion
			from EntityVersionComposition WITH (nolock)
			group by
			CompoundEntityTypeId, CompoundEntityId, CompoundEntityVersionId, 
			ComponentEntityTypeId, ComponentEntityId
			having COUNT(*) > 1) B

	where A.CompoundEntityTypeId in ({0})
	and A.CompoundEntityTypeId = B.CompoundEntityTypeId
	and A.CompoundEntityId = B.CompoundEntityId
	and A.CompoundEntityVersionId = B.CompoundEntityVersionId
	and A.ComponentEntityTypeId = B.ComponentEntityTypeId
	and A.ComponentEntityId = B.ComponentEntityId
	and A.ComponentEntityVersionId <> B.CorrectComponentVersion", GetStrEntityTypes(types));
			MultiDictionary<EntityVersionKey, EntityTypeKey> entitiesAndComponentTypes = new MultiDictionary<EntityVersionKey, EntityTypeKey>();
			using (IDbCommand command = this.GetFactory().GetCommandFromSelect(sqlCommand))
			{
				using (System.Data.IDataReader reader = command.ExecuteReader())
				{
					while(reader.Read())
					{
						int compoundEntityTypeId = (int)reader["CompoundEntityTypeId"];
						int compoundEntityId = (int)reader["CompoundEntityId"];
						int compoundEntityVersionId = (int)reader["CompoundEntityVersionId"];
						int componentEntityTypeId = (int)reader["ComponentEntityTypeId"];
						EntityVersionKey key = new EntityVersionKey(new UdmEntityKey(new EntityTypeKey(string.Empty, compoundEntityTypeId), compoundEntityId), compoundEntityVersionId);
						EntityTypeKey value = new EntityTypeKey(string.Empty, componentEntityTypeId);
						entitiesAndComponentTypes.Add(key, value);
					}
				}
				return entitiesAndComponentTypes;
			}

		}

		/// <summary>
		/// Remove one instance from duplicated components and keeps the one with the highest component version
		/// </summary>
		/// <param name="types"></param>
		public void FixEntitiesWithDuplicateComponents(IEnumerable<int> types)
		{
			// Only compounds whose type is in the list are touched; duplicate rows of other
			// compounds stay.
			string sqlCommand = string.Format(
			@"  delete from EntityVersionComposition from
			(select
				CompoundEntityTypeId, CompoundEntityId, CompoundEntityVersionId, 
				ComponentEntityTypeId, ComponentEntityId,
				MAX(ComponentEntityVersionId) as CorrectComponentVersion
			 from EntityVersionComposition WITH (nolock)
			 group by
				CompoundEntityTypeId, CompoundEntityId, CompoundEntityVersionId, 
				ComponentEntityTypeId, ComponentEntityId
			 having COUNT(*) > 1) B

			where EntityVersionComposition.CompoundEntityTypeId in ({0})
			and EntityVersionComposition.CompoundEntityTypeId = B.CompoundEntityTypeId
			and EntityVersionComposition.CompoundEntityId = B.CompoundEntityId
			and EntityVersionComposition.CompoundEntityVersionId = B.CompoundEntityVersionId
			and EntityVersionComposition.ComponentEntityTypeId = B.ComponentEntityTypeId
			and EntityVersionComposition.ComponentEntityId = B.ComponentEntityId
			and EntityVersionComposition.ComponentEntityVersionId <> B.CorrectComponentVersion", GetStrEntityTypes(types));
			using (IDbCommand command = this.GetFactory().GetCommandFromSelect(sqlCommand))
			{
					command.ExecuteNonQuery();
			}
		}


		/// <summary>
		/// Sets the timestamp of every Insert history entry at or before referenceDate to the
		/// earliest of referenceDate, the earliest EntityVersion timestamp and the earliest history
		/// timestamp. With referenceDate D and an earliest version time E before D, those entries
		/// all become E unless some history entry is earlier still.
		/// </summary>
		public void FixHistoryTimestamp(DateTime referenceDate)
		{
			string update = @"
update ModelEntityHistory set
HistoryTimestamp = (select MIN([Timestamp]) from (select @ReferenceTimestamp as [Timestamp] union select MIN(EntityVersionTimestamp) as [Timestamp] from EntityVersion union select MIN(HistoryTimestamp) as [Timestamp] from ModelEntityHistory) MinTS)
where HistoryTimestamp <= @ReferenceTimestamp and HistoryOperation = @HistoryOp";

			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(update))
			{
				AddParameter(command, "ReferenceTimestamp", DbType.DateTime, referenceDate);
				AddParameter(command, "HistoryOp", DbType.Int32, (int)HistoryOperation.Insert);
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Raises each entity's EntityLastVersionId to the highest version id in EntityVersion;
		/// last version ids that are already higher stay as they are.
		/// </summary>
		public void FixEntitiesWithInvalidLastVersionId()
		{
			const string sqlCommand =@"
update Entity set EntityLastVersionId = MaxEntityVersionId from Entity e inner join
(select EntityTypeId, EntityId, MAX(EntityVersionId) as MaxEntityVersionId from EntityVersion group by EntityTypeId, EntityId) ev
on e.EntityTypeId = ev.EntityTypeId and e.EntityId = ev.EntityId
where e.EntityLastVersionId < ev.MaxEntityVersionId";
			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(sqlCommand))
			{
				command.ExecuteNonQuery();
			}
		}

		/// <summary>
		/// Raises EntityTypeLastObjectId to the largest entity id seen in Entity or EntityVersion,
		/// touching only types whose stored value is lower.
		/// </summary>
		public void FixEntityTypesWithInvalidLastObjectId()
		{
			const string sqlCommand = @"
update EntityType set EntityTypeLastObjectId = MaxEntityId from EntityType et inner join
(select EntityTypeId, MAX(MaxEntityId) MaxEntityId from (
select EntityTypeId, MAX(EntityId) as MaxEntityId from Entity group by EntityTypeId
union all
select EntityTypeId, MAX(EntityId) as MaxEntityId from EntityVersion group by EntityTypeId
) e group by e.EntityTypeId) e
on et.EntityTypeId = e.EntityTypeId
where et.EntityTypeLastObjectId < e.MaxEntityId";
			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(sqlCommand))
			{
				command.ExecuteNonQuery();
			}
		}
		
		/// <summary>
		/// Ids of every model in UdmModel, used by MaximumStoredDate to read each model's tables.
		/// </summary>
		private IEnumerable<int> AllModels()
		{
			return ReadValues<int>("select ModelId from UdmModel", 0);
		}

		/// <summary>
		/// Reads one column by position, skipping NULLs and casting each value to TData.
		/// </summary>
		private IEnumerable<TData> ReadValues<TData>(string commandText, int fieldIndex)
		{
			return ReadValues(commandText, 
				(data) => data.IsDBNull(fieldIndex), 
				(data) => (TData)data[fieldIndex]);
		}

		/// <summary>
		/// Owns the command it creates and applies the shared handler timeout; the commands built
		/// elsewhere keep the factory's default timeout. Returning from inside the using is fine
		/// because ReadValues has already filled its list.
		/// </summary>
		private IEnumerable<TData> ReadValues<TData>(string commandText, Func<IDataReader, bool> shouldSkip, Func<IDataReader, TData> reader)
		{
			using(IDbCommand command = this.GetFactory().GetCommandFromSelect(commandText))
			{
				command.CommandTimeout = Vallevan.Data.SqlBaseHandler.CommandTimeout;
                return ReadValues(command, shouldSkip, reader);
			}
		}

		/// <summary>
		/// Runs a command and reads its results
		/// </summary>
		/// <typeparam name="TData">Type of the data the reader builds</typeparam>
		/// <param name="command">Command to run</param>
		/// <param name="reader">Function who reads the current data and builds the item it represents</param>
		/// <returns>Any values read</returns>
		private static IEnumerable<TData> ReadValues<TData>(IDbCommand command, Func<IDataReader, TData> reader)
		{
			return ReadValues(command, data => false, reader);
		}
		
		/// <summary>
		/// Runs a command and reads its results
		/// </summary>
		/// <typeparam name="TData">Type of the data the reader builds</typeparam>
		/// <param name="command">Command to run</param>
		/// <param name="shouldSkip">Function who determines if the different fields on the current data make the current item invalid</param>
		/// <param name="reader">Function who reads the current data and builds the item it represents</param>
		/// <returns>Any values read, read in full before they are handed out, so the caller may run
		/// other commands on the thread's connection while it goes through them</returns>
		private static IEnumerable<TData> ReadValues<TData>(IDbCommand command, Func<IDataReader, bool> shouldSkip, Func<IDataReader, TData> reader)
		{
			// The list is filled, and the reader disposed, before the method returns. Skipped rows
			// are never passed to the item builder.
			List<TData> values = new List<TData>();
			using (IDataReader dataReader = command.ExecuteReader())
			{
				while (dataReader.Read())
				{
					if (!shouldSkip(dataReader))
					{
						values.Add(reader(dataReader));
					}
				}
			}
			return values;
		}

		#endregion
	}
}
