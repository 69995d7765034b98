/*
 * Coordinates normalization work when transactions, attributes, domains, groups, tables and data
 * views are saved or deleted, handing each case to NormalizationFunctions. Most save and delete
 * paths collect the keys of objects the normalization changed into a list. ReprocessObjects then
 * reloads each of those objects (LoadObject, with MatchIndexes for tables) and re-saves it with
 * Flags.InternalSave set. The Save* handlers check that flag, so these saves are not normalized
 * again. Two event handlers cancel deletion of tables and structure indexes unless the
 * normalization functions permit it, the KB is converting, or MatchIndexes is running. A third
 * handler clears normalization caches when remote changes are reconciled.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using static Jalnora.Common.Properties.PropertyManager;
using Jalnora.Architecture.Common.Exceptions;
using Jalnora.Udm.Framework;
using GenexusWrappers;
using System.Runtime.InteropServices;
using Jalnora.Packages.CalroRa.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Events;
using Jalnora.Common.Helpers;
using Jalnora.Udm.Framework.References;
using Microsoft.Practices.CompositeUI.EventBroker;
using System.Linq;


namespace Jalnora.Packages.CalroRa.Services
{
	using Elderen = CaldaTro;

	[Guid("26F701CD-0C51-4354-8D18-47674BBCF571")]
	internal class NormalizationService : AbstractService, INormalizationService
	{
		/// <summary>
		/// The first five names of m_DomainTouchProperties are checked only for domains; attributes
		/// use the rest of the list.
		/// </summary>
		private const int cDomainOnlyProperties = 5;
		/// <summary>
		/// Properties whose change touches dependent attributes; domains check all eleven names.
		/// </summary>
		private static readonly string[] m_DomainTouchProperties = new string[] { "ATTCUSTOMTYPE", "Type", "Length", "Decimals", "AttMaxLen", "AUTONUMBER", "AUTONUMBER_START", "AUTONUMBER_STEP", "AUTOGENERATE_GUID", "DB_NLS_SUPPORT", "idBasedOn" };
		/// <summary>
		/// A view of the array with offset 5 and length 11 - 5 = 6, so attributes check the names
		/// from AUTONUMBER on.
		/// </summary>
		private static readonly IEnumerable<string> m_AttTouchProperties = new SubArray<string>(m_DomainTouchProperties, cDomainOnlyProperties, m_DomainTouchProperties.Length - cDomainOnlyProperties);

		/// <summary>
		/// Set only while MatchIndexes runs, so that BeforeDeleteObject does not cancel the
		/// deletion of the structure indexes removed there; a finally block resets it.
		/// </summary>
		[ThreadStatic]
		private bool DeleteIndexesAllowed = false;

		public void ClearAllCaches()
		{
			NormalizationFunctions.ClearAllCaches();
		}

		public void SaveTransaction(Transaction transaction)
		{
			List<EntityKey> affectedObjects = new List<EntityKey>();
			// Normalizes the transaction and fills affectedObjects with the keys of the objects it
			// changed, which are then reloaded and re-saved.
			NormalizationFunctions.SaveTransaction(transaction, affectedObjects);
 
			ReprocessObjects(transaction.Model, transaction, affectedObjects);

			// While importing, temporary index names are left in place and the associated tables'
			// nullability and redundancy are not synchronized.
			if (BLServices.KnowledgeManager.GetIsImporting(transaction.KB) == false)
			{
				Table.RenameTemporaryIndexNames(transaction.Model);
				SaveTransactionTableData(transaction);
			}
		}

		public void SaveTransactionTableData(Transaction transaction)
		{
			// Brackets the per-level table updates with AfterNormalization and AfterSaveTableData
			// on the structure; levels without an associated table are skipped.
			transaction.Structure.AfterNormalization();
			// update the associated tables
			foreach (TransactionLevel level in transaction.Structure.GetLevels())
			{
				// One read of the level's table: each read loads it anew, so the changes go to the one saved.
				Table table = level.AssociatedTable;
				if (table != null)
				{
					foreach (TransactionAttribute attr in level.Attributes)
					{
						// update the nullability of the table attributes
						TableAttribute tableAttribute = table.TableStructure.GetAttribute(attr.Key);
						// Attributes missing from the table structure are skipped for nullability,
						// but their redundancy is still set.
						if (tableAttribute != null && tableAttribute.IsNullable != attr.IsNullable)
						{
							tableAttribute.IsNullable = attr.IsNullable;
						}
						// update the redundancy
						table.TableStructure.SetRedundancy(attr.Attribute, attr.IsRedundant);
					}
					// Each table is saved once, after all of its level's attributes are applied;
					// AllowSaveInNoDesign follows the model's AllowSaveInReadOnly.
					table.Save(new KBObjectSavePreferences() { AllowSaveInNoDesign = transaction.Model.AllowSaveInReadOnly});
				}
			}
			transaction.Structure.AfterSaveTableData();
		}

		public void SaveAttribute(CaldaTro.Common.Objects.Attribute attribute)
		{
			// Re-saves from ReprocessObjects carry InternalSave, so they skip normalization here.
			if (attribute.Flags.InternalSave == false)
			{
				bool touchPropertiesChanged = VerifyPropertiesChanged(attribute);

				NormalizationFunctions.SaveAttribute(attribute, touchPropertiesChanged);
			}
		}

		public static bool VerifyPropertiesChanged(KBObject attOrDom)
		{
			// Domains check all eleven names and everything else checks the last six. A domain
			// whose only dirty property is Length returns true, while an attribute with the same
			// change returns false.
			var properties = attOrDom.Type == Elderen.Common.ObjClass.Domain ? m_DomainTouchProperties : m_AttTouchProperties;
			return attOrDom.DirtyProperties.Any(descriptor => properties.Contains(descriptor.Name));
		}

		public static HashSet<Property> GetTouchPropertyValues(KBObject kbObj)
		{
			var properties = kbObj.Type == Elderen.Common.ObjClass.Domain ? m_DomainTouchProperties : m_AttTouchProperties;
            // Collects the current values of the touch properties, not only the dirty ones;
            // PropertyCompare decides which entries count as duplicates in the set.
            return new HashSet<Property>(kbObj.Properties.Where(descriptor => properties.Contains(descriptor.Name)), new PropertyCompare());
		}

		public void SaveDomain(Domain domain)
		{
			// Domains being added or deleted touch nothing; in update mode, attributes are touched
			// only when a touch property is dirty.
			if (domain.Mode == Jalnora.Common.Mode.Update)
			{
				if (VerifyPropertiesChanged(domain))
				{
					TouchDomainAttributes(domain);
				}
			}
		}

		public static void TouchDomainAttributes(KBObject attdomain)
		{
			TouchDomainAttributes(attdomain.Model, attdomain.Key);
		}

		public static void TouchDomainAttributes(KBModel model, EntityKey attdomainKey)
		{
			// An attribute key is touched directly; any other key is treated as a domain and its
			// referrers are walked.
			if (attdomainKey.Type == Elderen.Common.ObjClass.Attribute)
			{
				NormalizationFunctions.TouchAttribute(model, attdomainKey);
			}
			else
			{
				// Attributes referring to the domain are touched and domains based on it are
				// followed recursively, so for a chain domain A <- domain B <- attribute X, saving
				// A touches X; other referrers are ignored.
				foreach (EntityReference reference in model.GetReferencesTo(attdomainKey))
				{
					if (reference.From.Type == Elderen.Common.ObjClass.Attribute)
					{
						NormalizationFunctions.TouchAttribute(model, reference.From);
					}
					else if (reference.From.Type == Elderen.Common.ObjClass.Domain)
					{
						//Domains de Domains
						TouchDomainAttributes(model, reference.From);
					}
				}
			}
		}

		private void NotifyGroupsChanged(Group savedGroup, List<EntityKey> affectedObjects)
		{
			// Without a SaveOutput there is nowhere to report, so nothing is checked.
			if (savedGroup.SaveOutput != null)
			{
				foreach (EntityKey key in affectedObjects)
				{
					// Only groups other than the one being saved produce a warning; keys that no
					// longer resolve to a group are passed over.
					if (key.Type == Elderen.Common.ObjClass.Group && key != savedGroup.Key)
					{
						Group updatedGroup = Group.Get(savedGroup.Model, key.Id);
						if (updatedGroup != null)
						{
							savedGroup.SaveOutput.Add(new OutputError(Messages.FormatGroupWasReprocessed(updatedGroup.Name), MessageLevel.Warning));
						}
					}
				}
			}
		}

		public void SaveGroup(Group group)
		{
			if (group.Flags.InternalSave == false)
			{
				List<EntityKey> affectedObjects = new List<EntityKey>();
				NormalizationFunctions.SaveGroup(group, affectedObjects);

				// Reprocessing runs before the rename, so the indexes reloaded there are renamed
				// too; the warnings are added last, from the same key list.
				ReprocessObjects(group.Model, group, affectedObjects);

				if (BLServices.KnowledgeManager.GetIsImporting(group.KB) == false)
				{
					Table.RenameTemporaryIndexNames(group.Model);
				}

				NotifyGroupsChanged(group, affectedObjects);
			}
		}

		public void SaveTable(Table table)
		{
			// InternalSave is set while ReprocessObjects re-saves a table, so the table is not
			// normalized again.
			if (table.Flags.InternalSave == false)
			{
				NormalizationFunctions.SaveTable(table);
			}
		}

		public void SaveDataView(DataView dataview, int oldAssocTableId)
		{
			NormalizationFunctions.SaveDataView(dataview, oldAssocTableId);
		}

		public void RenameTemporaryTableNames(KBModel model, bool bAbortOnError)
		{
			List<EntityKey> affectedObjects = new List<EntityKey>();
			NormalizationFunctions.RenameTemporaryTableNames(model, bAbortOnError, affectedObjects);
			// No saving object is passed, so among the reprocessed objects only attributes keep
			// their user name and last-update date.
			ReprocessObjects(model, null, affectedObjects);
			Table.RenameTemporaryIndexNames(model);
		}

		public void DefineAllIndexes(KBModel model)
		{
			List<EntityKey> affectedObjects = new List<EntityKey>();
			NormalizationFunctions.DefineAllIndexes(model, affectedObjects);
			ReprocessObjects(model, null, affectedObjects);	
		}
	
		public void DeleteTransaction(Transaction transaction)
		{
			List<EntityKey> affectedObjects = new List<EntityKey>();
			NormalizationFunctions.DeleteTransaction(transaction, affectedObjects);

			ReprocessObjects(transaction.Model, transaction, affectedObjects);
		}

		public void DeleteTable(Table table)
		{
			// Only referrers that may be prompts, and are prompts tied to this table through
			// PMPTAssocTable, are handled; all others are left alone.
			foreach (EntityReference reference in table.GetReferencesTo())
			{
				if (KBObjectHelper.MayBePrompt(reference.From.Type))
				{
					KBObject fromObj = KBObject.Get(table.Model, reference.From);
					if (fromObj != null && fromObj.GetPropertyValue<bool>("IsPrompt"))
					{
						KBObjectReference objRef = fromObj.GetPropertyValue<KBObjectReference>("PMPTAssocTable");
						if (objRef != null && objRef.EntityKey.Id == table.Id)
						{
							// A user prompt is kept but unlinked: its table reference and both
							// prompt flags are cleared and it is saved. Any other such prompt is
							// deleted.
							if (fromObj.GetPropertyValue<bool>("IsUserPrompt"))
							{
								fromObj.SetPropertyValue("PMPTAssocTable", null);
								fromObj.SetPropertyValue("IsPrompt", false);
								fromObj.SetPropertyValue("IsUserPrompt", false);
								fromObj.Save();
							}
							else
							{
								fromObj.Delete();
							}
						}
					}
				}
			}
		}

		public void DeleteAttribute(CaldaTro.Common.Objects.Attribute attribute)
		{
			NormalizationFunctions.DeleteAttribute(attribute);
		}

		public void DeleteGroup(Group group)
		{
			List<EntityKey> affectedObjects = new List<EntityKey>();
			NormalizationFunctions.DeleteGroup(group, affectedObjects);

			ReprocessObjects(group.Model, group, affectedObjects);
		}

		public void DeleteDataView(DataView dataview)
		{
			List<EntityKey> affectedObjects = new List<EntityKey>();
			NormalizationFunctions.DeleteDataView(dataview, affectedObjects);

			ReprocessObjects(dataview.Model, dataview, affectedObjects);
		}

		public void DeleteObject(KBObject kbObject)
		{
			NormalizationFunctions.DeleteObject(kbObject);
		}

		public void ReprocessObjects(KBModel model)
		{
			List<EntityKey> affectedObjects = new List<EntityKey>();
			// Queues every table, then every attribute, then every group, and reprocesses them in
			// that order with no saving object.
			NormalizationFunctions.LoadAllTables(model, affectedObjects);
			NormalizationFunctions.LoadAllAttributes(model, affectedObjects);
			NormalizationFunctions.LoadAllGroups(model, affectedObjects);
			ReprocessObjects(model, null, affectedObjects);
		}

		public void StartingNormalization()
		{
			NormalizationFunctions.StartingNormalization();
		}

		public void EndNormalization()
		{
			NormalizationFunctions.EndNormalization();
		}

		/// <summary>
		/// Reprocesses a set of objects.
		/// Objects that are not being added keep their user name and LastUpdate date when they are
		/// attributes, or when they are the saving object and it is not being deleted.
		/// </summary>
		public void ReprocessObjects(KBModel model, KBObject savingObject, IEnumerable<EntityKey> objects)
		{
			foreach (EntityKey key in objects)
			{
				// Keys that no longer resolve to an object are skipped.
				KBObject kbObject = KBObject.Get(model, key);
				if (kbObject != null)
				{
					string userName = null;
					DateTime? lastUpdate = null;
					// Objects being added get no preserved values. Otherwise, attributes keep
					// theirs, and any other object keeps them only if it is the saving object and
					// that object is not being deleted. For example, saving transaction T in
					// update mode keeps T's user and date, while a table in the list does not.
					if (kbObject.Mode != Common.Mode.Add)
					{
						if ((kbObject.Type == Elderen.Common.ObjClass.Attribute) || ((savingObject != null) &&
							(savingObject.Mode != Common.Mode.Delete) &&
							(kbObject.Key == savingObject.Key)))
						{	// keep the user name and the date of the last update
							userName = kbObject.UserName;
							lastUpdate = kbObject.LastUpdate;
						}
					}
					// Reloads the normalized content before saving; types other than group,
					// attribute and table are saved without reloading.
					LoadObject(kbObject);
					// Marks the save as internal so the Save* handlers skip normalization; the
					// finally block clears the mark even if Save throws.
					kbObject.Flags.InternalSave = true;
					try
					{
						if (userName != null)
						{
							kbObject.UserName = userName;
						}
						kbObject.Save(new KBObjectSavePreferences());
						if (lastUpdate != null)
						{
							// The preserved last-update date is written back after the save.
							kbObject.SaveModelEntityDate(301, 0, lastUpdate.Value);
						}
					}
					finally
					{
						kbObject.Flags.InternalSave = false;
					}
				}
			}
		}

		private void LoadObject(KBObject kbObject)
		{
			if (kbObject.Type == Elderen.Common.ObjClass.Group)
			{
				NormalizationFunctions.LoadGroup(kbObject as Group);
			}
			else if (kbObject.Type == Elderen.Common.ObjClass.Attribute)
			{
				NormalizationFunctions.LoadAttribute(kbObject as CaldaTro.Common.Objects.Attribute);
			}
			else if (kbObject.Type == Elderen.Common.ObjClass.Table)
			{
				//The index name is temporary until RenameTemporaryIndexNames based on model.GetSignificantLength() is called.
				Table table = kbObject as Table;

				// The name, structure and indexes are all read from the normalized table data
				// identified by the table's Id.
				table.Name = GenexusWrappers.TableFunctions.GetTableName(table.Model, table.Id);

				GenexusWrappers.TableFunctions.LoadTableStructure(table.Model, table.Id, table.TableStructure);
				
				TableIndexesPart tableIndexes = table.TableIndexes;
				const bool isSubtypeIndex = false;
				BaseCollection<CaldaTro.Common.Objects.Index> newIndexes = new BaseCollection<CaldaTro.Common.Objects.Index>();
				// Only non-subtype indexes are read, and only those with Structure source are
				// kept, each with its members loaded and linked to this table.
				foreach (int indexId in GenexusWrappers.TableFunctions.GetAllIndexes(table.Model, table.Id, isSubtypeIndex))
				{
					CaldaTro.Common.Objects.Index index = GenexusWrappers.IndexFunctions.GetIndex(table.Model, table.Id, indexId, isSubtypeIndex);
					if (index != null && (index.Source == IndexSource.Structure))
					{
						GenexusWrappers.IndexFunctions.LoadIndexPart(table.Model, table.Id, indexId, index.IndexStructure);
						index.Table = table;
						newIndexes.Add(index);
					}
				}
				MatchIndexes(tableIndexes, newIndexes);
			}
		}

		/// <summary>
		/// Remove the existing system defined indexes that do not exist in the normalized indexes
		/// and add the new normalized indexes
		/// </summary>
		private void MatchIndexes(TableIndexesPart tblIdxPart, BaseCollection<CaldaTro.Common.Objects.Index> normIndexes)
		{
			try
			{
				// Lets BeforeDeleteObject allow the Delete calls below on structure indexes.
				DeleteIndexesAllowed = true;

				// One flag per normalized index, set when some existing table index matches it.
				bool[] boolNormIndexesFound = new bool[normIndexes.Count];

				for (int ii = 0; ii < tblIdxPart.Indexes.Count; ii++)
				{
					TableIndex tblIdx = tblIdxPart.Indexes[ii];
					// DBMS-source indexes are never matched or removed.
					if (tblIdx.Index.Source != IndexSource.DBMS)
					{
						bool bMatches = false;
						int i = 0;
						foreach (CaldaTro.Common.Objects.Index normIdx in normIndexes)
						{
							// A match needs the same index type and the same member list. The
							// first matching normalized index is flagged, and two table indexes
							// can flag the same one.
							if (normIdx.IndexType == tblIdx.Index.IndexType &&
								ListUtils.SameList<IndexMember>(tblIdx.Index.IndexStructure.Members, normIdx.IndexStructure.Members))
							{
								bMatches = true;
								boolNormIndexesFound[i] = true;
								break;
							}
							i++;
						}

						if (bMatches == false)
						{
							// The post-decrement keeps ii on the slot that the next index shifts
							// into after the removal.
							tblIdxPart.Indexes.RemoveAt(ii--);
							tblIdx.Index.Delete();
						}
					}
				}

				HashSet<string> existingIdxNameHash = new HashSet<string>();
				// Every normalized index is assumed to share the first one's significant name
				// length; with no normalized indexes, the loop below does not run.
				int significantLength = (boolNormIndexesFound.Length > 0) ? normIndexes[0].SignificantNameLength : 0;

				// Take normalized indexes A (matched) and B (new): A's name is recorded first,
				// then B is made unique against it and added.
				for (int i = 0; i < boolNormIndexesFound.Length; i++)
				{
					if (boolNormIndexesFound[i] == false)
					{
						// The index will be added to the table, so it will exist in the table indexes list.
						// Rename it uniquely and automatically (normalization is not intended to be performed to force
						// a particular index name).
						normIndexes[i].MakeNameUnique(existingIdxNameHash);
						tblIdxPart.AddIndex(normIndexes[i]);
					}
					// Add already existing index and, if an index was added,  the new one to set of existing ones
					// to prevent name collision.
					existingIdxNameHash.Add(Entity.GetSignificantName(significantLength, normIndexes[i].Name));
				}
			}
			finally
			{
				DeleteIndexesAllowed = false;
			}
		}

		[EventSubscription("event://KnowledgeBase/BeforeDeleteKBObject")]
		public void BeforeDeleteObject(object sender, KBObjectCancelEventArgs args)
		{
			if (args.Key.Type == Elderen.Common.ObjClass.Table)
			{
				// A table delete is cancelled unless the normalization functions allow it or the
				// KB is converting.
				if (!GenexusWrappers.NormalizationFunctions.IsOkToDeleteTables())
				{
                    if (!args.KnowledgeBase.Converting)
                    {
                        args.Cancel = true;
                        args.CancelMessage = Messages.CancelTablesDelete;
                    }
				}
			}
			else if (args.Key.Type == Elderen.Common.ObjClass.Index)
			{
                // The event's object is cast directly to Index. Only Structure-source indexes are
                // protected, and MatchIndexes' own deletes pass through DeleteIndexesAllowed.
                CaldaTro.Common.Objects.Index index = (CaldaTro.Common.Objects.Index)args.KBObject;
				if (index.Source == IndexSource.Structure && 
                    !GenexusWrappers.NormalizationFunctions.IsOkToDeleteSystemIndexes() &&
					!DeleteIndexesAllowed)
				{
                    if (!args.KnowledgeBase.Converting)
                    {
                        args.Cancel = true;
                        args.CancelMessage = Messages.CancelSystemIndexesDelete;
                    }
				}
			}
		}

		#region OnRemoteModified

		/// <summary>
		/// Clears the caches of table keys, table composition and attribute class and subtype when
		/// remotely modified transactions, tables or attributes are reconciled locally.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/RemoteModifiedModel")]
		public virtual void OnRemoteModifiedObject(object sender, EntityHistoryCollectionEventArgs args)
		{
			// Each cache group is cleared at most once per event: on the first transaction or
			// table, and on the first attribute in the history.
			bool gotAtts = false, gotTbls = false;
			foreach (EntityHistory entHist in args.EntitiesHistory)
			{
				// Loads the object version named by the history entry to learn its type.
				KBObjectEventArgs overriddenObjectArgs = new KBObjectEventArgs(args.Model.Objects.GetVersion(entHist.Key, entHist.Version));

				if (!gotTbls)
				{
					if ((overriddenObjectArgs.KBObject is Transaction) || (overriddenObjectArgs.KBObject is Table))
					{
						GenexusWrappers.NormalizationFunctions.ClearTableKeyCache();
						GenexusWrappers.NormalizationFunctions.ClearTableCompositionCache();
						gotTbls = true;
						// A transaction or table cannot be an attribute, so the attribute check is
						// skipped for it.
						continue;
					}
				}
				// The break below runs at the first entry reached after both groups are cleared,
				// so every entry up to it is still loaded.
				if (!gotAtts)
				{
					if (overriddenObjectArgs.KBObject is CaldaTro.Common.Objects.Attribute)
					{
						GenexusWrappers.NormalizationFunctions.ClearAttSubtypeAndClassCache();
						gotAtts = true;
					}
				}
				else if (gotTbls)
				{	// Attributes and tables are cleared, so there is no need to continue iterating.
					break;
				}
			}
		}
		#endregion
	}
}
