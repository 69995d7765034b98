/*
 * Builds export files describing sets of KB entities. CreateServerMessage walks commit history and
 * keeps only transferable entries. It fixes or restores version dates and queues objects and
 * models into one of two exporters: by key for current versions, by entity for historic versions.
 * It also collects metadata actions for languages and themes and delete actions for removed
 * entities, then makes one Export call. The CreateLockMessage overloads filter entities, keys or
 * objects and export them without actions. CreateCommitMessage and the temp-file overloads wrap
 * these and return the file name.
 */
#region usings

using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Tracing;
using Jalnora.Common.Util;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using CaldaTro.Common.Packages;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.References;
using NormeTra.Common.Extensions;

#endregion

namespace NormeTra.Common.Helpers
{
	public class KnowledgeManagerVersions
	{
		/// <summary>
		/// Lets CreateServerMessage collect entities the same way whether the export goes by key or
		/// by loaded entity.
		/// </summary>
		private interface IExportObjects
		{
			void AddEntityToExport(Entity entity);
			bool ExportObjects(KBModel model, IEnumerable<ExportAction> actions, string exportFile, ExportOptions options);
		}

		private class ExportObjectsFromEntities : IExportObjects
		{
			/// <summary>
			/// ExportObjects drains this queue as the export enumerates it, so entities taken by
			/// one export are gone for any later call.
			/// </summary>
			private Queue<Entity> m_Entities = new Queue<Entity>();

			public void AddEntityToExport(Entity entity)
			{
				m_Entities.Enqueue(entity);
			}

			public bool ExportObjects(KBModel model, IEnumerable<ExportAction> actions, string exportFile, ExportOptions options)
			{
				return BLServices.KnowledgeManager.Export(model, GetToExportAsEnumerable(m_Entities), actions, exportFile, options);
			}
		}

		private class ExportObjectsFromKeys : IExportObjects
		{
			/// <summary>
			/// Only the key of each entity is queued; the loaded object is not kept.
			/// </summary>
			private Queue<EntityKey> m_Keys = new Queue<EntityKey>();

			public void AddEntityToExport(Entity entity)
			{
				m_Keys.Enqueue(entity.Key);
			}

			public bool ExportObjects(KBModel model, IEnumerable<ExportAction> actions, string exportFile, ExportOptions options)
			{
				return BLServices.KnowledgeManager.Export(model, GetToExportAsEnumerable(m_Keys), actions, exportFile, options);
			}
		}

		/// <summary>
		/// Current-version exports read the object as it is now; otherwise the version recorded in
		/// the history entry is loaded. Either can return null, which callers check.
		/// </summary>
		protected static KBObject GetKBObject(KBModel model, KBObjectHistory item, bool exportCurrentVersion)
		{
			if (exportCurrentVersion)
			{
				return model.Objects.Get(item.Key);
			}

			return model.Objects.GetVersion(item.Key, item.Version);
		}

		/// <summary>
		/// Makes the same current-or-recorded-version choice as GetKBObject, for history entries
		/// whose key is a model.
		/// </summary>
		protected static KBModel GetKBModel(KBModel model, KBObjectHistory item, bool exportCurrentVersion)
		{
			if (exportCurrentVersion)
			{
				return model.KB.GetModel(item.Key);
			}

			return model.KB.GetModel(model, item.Key, item.Version);
		}

		/// <summary>
		/// Calls the full overload with updateSince at MinValue, so every stored language or theme
		/// command passes the date check. The export result is discarded.
		/// </summary>
		public static void CreateServerMessage(KBModel model, bool forUpdate, List<KBObjectHistory> commitInfo, ExportOptions exportOptions, DateTime ignoreVersion, string exportFile, bool exportCurrentVersion)
		{
			CreateServerMessage(model, forUpdate, commitInfo, exportOptions, ignoreVersion, exportFile, DateTime.MinValue, exportCurrentVersion);
		}

		public static bool CreateServerMessage(KBModel model, bool forUpdate, List<KBObjectHistory> commitInfo, ExportOptions exportOptions, DateTime ignoreVersion, string exportFile, DateTime updateSince, bool exportCurrentVersion)
		{
			IExportObjects exportHelper;
			// The exporter matches GetKBObject: current versions go by key, historic versions by
			// the loaded entity.
			if (exportCurrentVersion)
			{
				exportHelper = new ExportObjectsFromKeys();
			}
			else
			{
				exportHelper = new ExportObjectsFromEntities();
			}

			List<KBObjectHistory> deletedObjects = new List<KBObjectHistory>();
			// Primary key attribute ids and version dates of deleted tables, used to restore dates
			// on tables re-inserted later in the list. The initial capacity is a quarter of the
			// entries (20 entries give 5) and grows as needed.
			var tablesKey = new List<KeyValuePair<List<int>, DateTime>>(commitInfo.Count / 4);
			LinkedArrayList<ExportAction> actions = new LinkedArrayList<ExportAction>();
			foreach (KBObjectHistory objHistory in commitInfo)
			{
				if (KBObjectHelper.IsTransferable(model, objHistory))
				{
					if (objHistory.Operation == Mode.DELETE)
					{
						// Deleted tables produce no delete action. Their key and date are
						// remembered only when not updating, when the recorded version exists, and
						// when it had a version date.
						if (objHistory.Key.Type == ObjClass.Table)
						{
							KBObject obj = GetKBObject(model, objHistory, false);
							if (!forUpdate && obj != null && obj.VersionDate != DateTime.MinValue)
							{
								Table tab = (Table)obj;
								TableStructurePart tsb = tab.TableStructure;
								List<int> key = new List<int>(tsb.PrimaryKey.Count);
								key.AddRange(tsb.PrimaryKey.Select(tba => tba.Id));
								tablesKey.Insert(0, new KeyValuePair<List<int>, DateTime>(key, tab.VersionDate));
							}
						}
						else
						{
							// Other deletions wait until after the loop, where the entity is
							// looked up in the KB to build its delete action.
							deletedObjects.Add(objHistory);
						}
					}
					else
					{
						KBObject obj = GetKBObject(model, objHistory, exportCurrentVersion);
						if (obj != null)
						{
							if (forUpdate)
							{
								if (!model.AreObjectsVersionDatesFixed())
								{
									// When updating and dates are not yet fixed, each exported
									// object's version date is first raised to its Timestamp.
									obj.AdjustServerVersionDate();
								}
							}
							else
							{
								//Restore deleted tables' versiondate (for Table data transmission)
								if (objHistory.Type == ObjClass.Table && objHistory.Operation == Mode.INSERT && obj.VersionDate == DateTime.MinValue)
								{
									DateTime retrievedVersionDate;
									// Only a delete listed earlier in commitInfo can match, since
									// tablesKey fills as the loop runs. A table deleted and then
									// re-inserted with the same primary key attribute ids gets the
									// deleted table's date.
									if (FindKeyInDeletedTables(obj as Table, tablesKey, out retrievedVersionDate))
									{
										obj.SetVersionDate(retrievedVersionDate);
									}
								}
							}
							if (objHistory.Type == ObjClass.Language || objHistory.Type == ObjClass.Theme)
							{
								if (objHistory.Operation != Mode.DELETE)
								{
									if( exportOptions.ExportMetadataActions)
									{
										DateTime versionDate;
										byte[] data;
										bool exists = obj.LoadVersionIndependentOutput((int)KBObjectHelper.OutputType.KBStoreCMD, 0, out versionDate, out data);
										// With updateSince at MinValue, any stored command passes;
										// a later value keeps only commands saved on or after it.
										// The payload is sent as Base64 text.
										if (exists && versionDate >= updateSince)
										{
											BinaryStream bs = BinaryStream.FromBytes(data);
											ExportAction action = BLServices.KnowledgeManager.GetMetadataAction(obj.Guid, KBObjectHelper.OutputType.KBStoreCMD.ToString(), Convert.ToBase64String(data));
											actions.Add(action);
										}
									}
								}
							}
							TraceManager.Debug(String.Format("CreateCommitMessage {0} '{1}' added, Timestamp:{2}, VersionDate:{3}", obj.TypeDescriptor.Name, obj.Name, obj.Timestamp, obj.VersionDate));
							exportHelper.AddEntityToExport(obj);
						}
						else if (objHistory.Key.Type == typeof(KBModel).GUID)
						{
							KBModel objModel = GetKBModel(model, objHistory, exportCurrentVersion);
							if (objModel != null)
							{
								exportHelper.AddEntityToExport(objModel);
							}
						}
					}
				}
			}
			// Call now, after updating deleted objects
			if (forUpdate && !model.AreObjectsVersionDatesFixed())
			{
				// This must follow the loop, because the flag is read for each object inside it;
				// setting it earlier would skip adjusting the remaining objects.
				model.FixedObjectsVersionDates();
			}

			foreach (KBObjectHistory objHistory in deletedObjects)
			{
				// Looked up by type and id in the whole KB. Entities not found produce no delete
				// action, and each action carries the history entry's LastChange.
				Entity entity = model.KB.GetEntity(objHistory.Key.Type, objHistory.Key.Id);
				if (entity != null)
				{
					TraceManager.Debug(String.Format("CreateCommitMessage entity (key:{2}) '{0}' deleted, Timestamp:{1}", entity.Name, entity.Timestamp, entity.Key.Id));
					ExportAction action = BLServices.KnowledgeManager.GetDeleteAction(objHistory.Key.Type, entity.Guid, objHistory.LastChange);
					actions.Add(action);
				}
			}
			// A single Export call writes the queued entities together with all metadata and
			// delete actions, and its result is returned.
			return exportHelper.ExportObjects(model, actions, exportFile, exportOptions);
		}

		//hack necessary for KM to execute after all entities are exported
		private static IEnumerable<Entity> GetToExportAsEnumerable(ref List<Entity> toExport)
		{
			// The caller's list is set to null, so after the copy only the queue holds the
			// entities, and each is dropped as the exporter takes it.
			Queue<Entity> queue = new Queue<Entity>(toExport);
			toExport = null;
			return GetToExportAsEnumerable(queue);
		}

		private static IEnumerable<T> GetToExportAsEnumerable<T>(Queue<T> toExport)
		{
			// Because items are dequeued while yielding, the sequence empties the queue, can be
			// enumerated only once, and does nothing until the exporter starts reading.
			while (toExport.Any())
			{
				yield return toExport.Dequeue();
			}
		}

		public static void CreateLockMessage(KBModel model, ICollection<Entity> commitInfo, ExportOptions exportOptions, string exportFile)
		{
			List<Entity> toExport = new List<Entity>();
			foreach (Entity entity in commitInfo)
			{
				DateTime versionDate;
				// Every entity must be a KBObject or a KBModel, otherwise the cast below throws.
				// The date is used only in the trace.
				if (entity is KBObject)
				{
					versionDate = ((KBObject)entity).VersionDate;
				}
				else
				{
					versionDate = ((KBModel)entity).VersionDate;
				}

				// A history entry is built only so that IsTransferable can judge the entity by key
				// and version.
				KBObjectHistory kbLogEntry = new KBObjectHistory();
				kbLogEntry.Key = entity.Key;
				kbLogEntry.Version = entity.VersionId;
                
				if (KBObjectHelper.IsTransferable(model, kbLogEntry))
				{
					TraceManager.Debug(String.Format("CreateLockMessage {0} '{1}' added, Timestamp:{2}, VersionDate:{3}", PackageManager.Manager.GetKBComposableEntityDescriptor(entity.Type).Name, entity.Name, entity.Timestamp, versionDate));
					toExport.Add(entity);
				}
			}
			// No actions are passed, so lock messages carry entities only.
			BLServices.KnowledgeManager.Export(model, GetToExportAsEnumerable(ref toExport), null, exportFile, exportOptions);
		}

		public static void CreateLockMessage(KBModel model, ICollection<EntityKey> commitInfo, ExportOptions exportOptions, string exportFile)
		{
			List<EntityKey> toExport = new List<EntityKey>();
			foreach (EntityKey localKey in commitInfo)
			{
				// Model keys are resolved through the KB, replacing whatever the object lookup
				// returned.
				Entity entity = model.Objects.Get(localKey);
				if (localKey.Type == Jalnora.Udm.Framework.EntityType.BuiltInType.Model)
				{
					entity = model.KB.GetModel(localKey);
				}
				// Keys that resolve to nothing are skipped with a trace entry.
				if (entity != null)
				{
					DateTime versionDate;
					if (entity is KBObject)
					{
						versionDate = ((KBObject)entity).VersionDate;
					}
					else
					{
						versionDate = ((KBModel)entity).VersionDate;
					}

					KBObjectHistory kbLogEntry = new KBObjectHistory();
					kbLogEntry.Key = localKey;
					kbLogEntry.Version = entity.VersionId;

					if (KBObjectHelper.IsTransferable(model, kbLogEntry))
					{
						TraceManager.Debug(String.Format("CreateLockMessage {0} '{1}' added, Timestamp:{2}, VersionDate:{3}", PackageManager.Manager.GetKBComposableEntityDescriptor(entity.Type).Name, entity.Name, entity.Timestamp, versionDate));
						// The key, not the entity, is queued, so Export receives a list of keys.
						toExport.Add(localKey);
					}
				}
				else
				{
					TraceManager.Debug(String.Format("CreateLockMessage: '{0}' not added because it was not found in the model (probably deleted in the same summary history period)", localKey));
				}
			}
			BLServices.KnowledgeManager.Export(model, toExport, null, exportFile, exportOptions);
		}

		public static void CreateLockMessage(KBModel model, ICollection<KBObject> commitInfo, ExportOptions exportOptions, string exportFile)
		{
			List<Entity> toExport = new List<Entity>();
			foreach (KBObject obj in commitInfo)
			{
				KBObjectHistory kbLogEntry = new KBObjectHistory();
				kbLogEntry.Key = obj.Key;
				kbLogEntry.Version = obj.VersionId;
				if (KBObjectHelper.IsTransferable(model, kbLogEntry))
				{
					TraceManager.Debug(String.Format("CreateLockMessage {0} '{1}' added, Timestamp:{2}, VersionDate:{3}", obj.TypeDescriptor.Name, obj.Name, obj.Timestamp, obj.VersionDate));
					toExport.Add(obj);
				}

			}
			BLServices.KnowledgeManager.Export(model, toExport, null, exportFile, exportOptions);
		}

		/// <summary>
		/// Compares primary key attribute ids with SameElements and keeps the latest date among
		/// matches. For two deleted tables with key {5, 9}, the later of their dates is returned.
		/// Returns false when the list is empty or nothing matches.
		/// </summary>
		private static bool FindKeyInDeletedTables(Table table, List<KeyValuePair<List<int>, DateTime>> tablesKey, out DateTime versionDate)
		{
			versionDate = DateTime.MinValue;
			if (tablesKey.Count == 0)
			{
				return false;
			}
			TableStructurePart tsb = table.TableStructure;
			List<int> key = new List<int>(tsb.PrimaryKey.Count);
			key.AddRange(tsb.PrimaryKey.Select(tba => tba.Id));

			foreach (var item in tablesKey)
			{
				if (item.Key.SameElements(key))
				{
					if (versionDate < item.Value)
					{
						versionDate = item.Value;
					}
				}
			}
			return versionDate != DateTime.MinValue;
		}

		public static string CreateLockMessage(KBModel model, List<EntityKey> commitInfo, ExportOptions exportOptions)
		{
			string fileName =  Jalnora.Common.Helpers.IO.FileHelper.GetTempFileName();
			// The temp name's extension is replaced with .xpz in the same directory (abc.tmp
			// becomes abc.xpz beside it), and the export writes to that new path.
			String fileNameWithoutExtension = Path.GetFileNameWithoutExtension(fileName) + ".xpz";
			string xpzFileName = Path.Combine(new FileInfo(fileName).Directory.FullName, fileNameWithoutExtension);
			// This resolves to the ICollection<EntityKey> overload, so keys missing from the model
			// are skipped.
			CreateLockMessage(model, commitInfo, exportOptions, xpzFileName);
			return xpzFileName;
		}

		public static string CreateCommitMessage(KBModel model, bool forUpdate, List<KBObjectHistory> commitInfo, ExportOptions exportOptions, DateTime ignoreVersion, bool exportCurrentVersion)
		{
			// The name comes from GetTempFileName(true) and is returned to the caller; the
			// export's bool result is not passed back.
			string fileName = Jalnora.Common.Helpers.IO.FileHelper.GetTempFileName(true);
			CreateCommitMessage(model, forUpdate, commitInfo, exportOptions, ignoreVersion, fileName, DateTime.MinValue, exportCurrentVersion);
			return fileName;
		}

		public static void CreateCommitMessage(KBModel model, bool forUpdate, List<KBObjectHistory> commitInfo, ExportOptions exportOptions, DateTime ignoreVersion, string fileName, DateTime updateSince, bool exportCurrentVersion)
		{
			CreateServerMessage(model, forUpdate, commitInfo, exportOptions, ignoreVersion, fileName, updateSince, exportCurrentVersion);
		}

	}
}
