/*
 * Runs the server side of team development on a knowledge base. Commit imports a client's export
 * file and records a revision. GetUpdateFile, GetPartialUpdateFile, GetCommitFile and
 * GetRevisionChanges build export packages, while GetRevisionChanges diffs a span of revisions
 * into zipped before/after XML. The lock methods store each lock as a LockEntity, and a lock is
 * found through its LockReference to the locked entity or its LockUser reference to the holder.
 * Most public operations raise paired Before/After events with shared argument objects, so a
 * Before handler can cancel through args.Cancel.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Objects;
using NormeTra.Common;
using Jalnora.Architecture.Common.Events;
using Jalnora.Common.Util.EventBroker;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Architecture.Common.Services.TeamDevData.Server;
using Jalnora.Packages.NormeTra.Resources;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Services.TeamDevData;
using Jalnora.Common.Helpers.Zip;
using Jalnora.Udm.Framework;
using Jalnora.Common.Diagnostics;
using System.Linq;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Common.Helpers.IO;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Packages;
using CaldaTro.Common.Objects;
using Jalnora.Udm.Framework.Vers;
using System.Reflection;
using System.ComponentModel.Design;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Services.Repository;
using Jalnora.Packages.NormeTra.Entities;
using Jalnora.Common.Tracing;
using Jalnora.Udm.Framework.Multiuser;
using Jalnora.Architecture.Common.Utils;
using System.IO;
using Jalnora.Udm.Framework.References;
using GeneXus.Server.Common;
using NormeTra.Common.Helpers;
using System.Runtime.InteropServices;
using Jalnora.Packages.NormeTra.Tasks;

namespace Jalnora.Packages.NormeTra.Services
{
	/// <summary>
	/// Holds no per-call data, only the two fixed type sets used by ReferencedEntities. Every
	/// operation works on the KBModel carried in its arguments, and lock state lives entirely in
	/// LockEntity entities saved in that model.
	/// </summary>
	[Guid("1DE9B04B-FBFF-4ced-AB67-ED0971BA46C9")]
	public class GXserverService : AbstractService, IGXserverService, IGxService
	{
		#region Events

		/// <summary>
		/// Raised with the import's status arguments each time KnowledgeManagerKBObjectImportFinish
		/// receives the AfterKBObjectImport subscription.
		/// </summary>
		public event EventHandler<KBObjectStatusArgs> OnCommittedObject;
		/// <summary>
		/// Commit raises this with the same ServerCommitArgs instance that AfterCommit later gets,
		/// so a handler can carry state from before to after.
		/// </summary>
		[KBEventPublication("event://KnowledgeBase/BeforeServerCommit")]
		public event EventHandler<ServerCommitArgs> BeforeCommit;
		[KBEventPublication("event://KnowledgeBase/AfterServerCommit")]
		public event EventHandler<ServerCommitArgs> AfterCommit;
		[KBEventPublication("event://KnowledgeBase/BeforeServerUpdate")]
		public event EventHandler<ServerUpdateArgs> BeforeUpdate;
		[KBEventPublication("event://KnowledgeBase/AfterServerUpdate")]
		public event EventHandler<ServerUpdateArgs> AfterUpdate;

		/// <summary>
		/// Lock, Unlock, StealLock and Resynchronize raise these pairs. The plural events wrap a
		/// whole batch, and the singular ones wrap each single entity inside it.
		/// </summary>
		[KBEventPublication("event://KnowledgeBase/BeforeLockObjectsServer")]
		public event EventHandler<LocksEventArgs> BeforeLockObjects;
		[KBEventPublication("event://KnowledgeBase/AfterLockObjectsServer")]
		public event EventHandler<LocksEventArgs> AfterLockObjects;

		[KBEventPublication("event://KnowledgeBase/BeforeLockObjectServer")]
		public event EventHandler<LockEventArgs> BeforeLockObject;
		[KBEventPublication("event://KnowledgeBase/AfterLockObjectServer")]
		public event EventHandler<LockEventArgs> AfterLockObject;

		[KBEventPublication("event://KnowledgeBase/BeforUnlockObjectServer")]
		public event EventHandler<LockEventArgs> BeforeUnlockObject;
		[KBEventPublication("event://KnowledgeBase/AfterUnlockObjectServer")]
		public event EventHandler<LockEventArgs> AfterUnlockObject;

		[KBEventPublication("event://KnowledgeBase/BeforUnlockObjectsServer")]
		public event EventHandler<LocksEventArgs> BeforeUnlockObjects;
		[KBEventPublication("event://KnowledgeBase/AfterUnlockObjectsServer")]
		public event EventHandler<LocksEventArgs> AfterUnlockObjects;

		[KBEventPublication("event://KnowledgeBase/BeforeStealLockServer")]
		public event EventHandler<LockEventArgs> BeforeStealLock;
		[KBEventPublication("event://KnowledgeBase/AfterStealLockServer")]
		public event EventHandler<LockEventArgs> AfterStealLock;

		[KBEventPublication("event://KnowledgeBase/BeforeStealLocksServer")]
		public event EventHandler<LocksEventArgs> BeforeStealLocks;
		[KBEventPublication("event://KnowledgeBase/AfterStealLocksServer")]
		public event EventHandler<LocksEventArgs> AfterStealLocks;

		/// <summary>
		/// Resynchronize raises the After event on both success and failure. On failure its KeyList
		/// is null.
		/// </summary>
		[KBEventPublication("event://KnowledgeBase/AfterResynchronizeServer")]
		public event EventHandler<LocksEventArgs> AfterResynchronize;

		[KBEventPublication("event://KnowledgeBase/BeforeResynchronizeServer")]
		public event EventHandler<LocksEventArgs> BeforeResynchronize;

		#endregion
		#region IGXserverService Members

		/// <summary>
		/// Relays a knowledge-manager import-finished notification to OnCommittedObject listeners,
		/// using this service as the sender.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterKBObjectImport")]
		public void KnowledgeManagerKBObjectImportFinish(object sender, KBObjectStatusArgs e)
		{
			this.OnEvent(OnCommittedObject, e);
		}

		#endregion

		#region Private methods

		/// <summary>
		/// Invokes the handler synchronously on the calling thread, and does nothing when no one
		/// subscribed. A handler's exception reaches the caller unless the call site catches it, as
		/// the AfterCommit and AfterUpdate sites do.
		/// </summary>
		private void OnEvent<TArgs>(EventHandler<TArgs> handler, TArgs args) where TArgs : EventArgs
		{
			if (handler != null)
			{
				handler(this, args);
			}
		}

		#region Commit

		/// <summary>
		/// Imports the client's export file inside an event participation scope, a batch operation
		/// and a KB transaction. Returns true only when both the import and the revision creation
		/// succeed. On failure the exception is caught and errorMsg gets the message, and the
		/// method returns false rather than rethrowing.
		/// </summary>
		public bool Commit(ServerCommitData data, out string errorMsg)
		{
			errorMsg = "";
			using (IParticipation participation = data.Model.KB.Events.ScopedParticipation(this))
			{
				using (BatchOperationManager.ScopedBatchOperation(data.Model))
				{
					ServerCommitArgs args = new ServerCommitArgs(data.Model, data.FilePath, data.Comments, data.ClientInstance);
					// The revision, the statistics and the import credentials all rely on the KB
					// user resolved from the client's user name.
					args.User = data.Model.KB.LoadKBUser(data.ClientUser);
					OnEvent(BeforeCommit, args);

					// Forcing is an extra option set on top of the fixed commit options. It is
					// written only when requested and is never cleared explicitly.
					ImportOptions importOptions = GetCommitOptions(data.ReplaceLanguageTranlations);
					if (data.ForceCommit)
					{
						importOptions.SetPropertyValue("ForceCommit", data.ForceCommit);
					}
					importOptions.UserCredentials = args.User;
					// Preparing the import only sets it up. No data is written until mgr.Import()
					// runs inside the transaction below.
					IKnowledgeManagerImport mgr = BLServices.KnowledgeManager.PrepareImport(new Jalnora.Architecture.Common.Services.KMW.KMFileInfo(data.FilePath), null, data.Model, importOptions, data.ClientInstance);

					bool ret = false;
					using (var transaction = data.Model.KB.BeginTransaction())
					{
						try
						{
							ret = mgr.Import();
							// The commit date is copied even when the import reports failure, so
							// callers see the attempted timestamp.
							data.CommitDate = mgr.LastImportDateTime;
							if (ret)
							{
								// When the import carries no source info, the revision is tagged
								// with Guid.Empty. The statistics entry text is the revision id in
								// angle brackets, a dash, then the comments, for example "<42>-fix
								// grid".
								data.Revision = GXServicesHelper.CreateRevision(mgr.Model, mgr.LastImportDateTime, data.ClientInstance.ToString(), data.Comments, mgr.ImportSourceInfo == null ? Guid.Empty : mgr.ImportSourceInfo.KBGuid, data.ClientUser, mgr.Items);
								StatisticsManager.RegisterCommit(data.KBAlias, data.Model, data.ClientUser, data.ClientInstance,
										"<" + data.Revision.RevisionId + ">" + "-" + data.Comments);
							}
						}
						catch (Exception e)
						{
							// ret is still true only if Import succeeded and the failure came
							// later, while creating the revision or registering statistics. That
							// case gets the "could not create revision" wording; a throw from
							// Import itself gets "commit failed".
							string msg = (ret) ? Messages.CouldNotCreateRevision : Messages.CommitFailed;
							errorMsg = string.Format("{0}: {1}", msg, e.Message);
							TraceManager.Error(msg, e);
							ret = false;
						}

						// An AfterCommit handler that throws is only reported to output. It cannot
						// turn a successful commit into a failure.
						if (ret)
						{
							try
							{
								OnEvent(AfterCommit, args);
							}
							catch (Exception ex)
							{
								CommonServices.Output.AddErrorLine("An exception occurred while firing an after commit event", ex);
							}
						}
						//We cannot rollback the model once it has been saved by degenerators. 
						//The resulting model is the same even though the commit failed
						transaction.Commit();

						return ret;
					}
				}
			}
		}

		/// <summary>
		/// Saves a reminder entity in the target version's model that points back at the revision
		/// and the model it came from. GetCommitReminders reads these entities later and
		/// RemoveBringChangesMark deletes them.
		/// </summary>
		public void RegisterCommitVersionReminder(KBModel model, KBVersionRevision revision, KBVersion version)
		{
			new CommitReminderEntity(version.ModelVersion) { Revision = revision, FromModel = model }.Save();
		}

		/// <summary>
		/// A lazy iterator over every CommitReminderEntity in the model, each reloaded into a typed
		/// wrapper. Reminders whose source model no longer has a KBVersion are skipped silently.
		/// </summary>
		public IEnumerable<KeyValuePair<IKBVersion, KBVersionRevision>> GetCommitReminders(KBModel model)
		{
			foreach (var remind in((Model) model).GetEntitiesByType(typeof(CommitReminderEntity).GUID))
			{
				CommitReminderEntity entity = new CommitReminderEntity(model);
				Jalnora.Udm.Framework.Entity.LoadFrom(entity, remind);
				if (entity.FromModel.KBVersion != null)
					yield return new KeyValuePair<IKBVersion, KBVersionRevision>(entity.FromModel.KBVersion, entity.Revision);
			}
		}

		/// <summary>
		/// Deletes every reminder whose revision Guid matches, so duplicates for one revision all
		/// go. The entity list is materialized with ToList first, so deleting does not disturb the
		/// enumeration.
		/// </summary>
		public void RemoveBringChangesMark(KBModel model, Guid revisionGuid)
		{
			foreach (var rem in((Model)model).GetEntitiesByType(typeof(CommitReminderEntity).GUID).ToList())
			{
				CommitReminderEntity entity = new CommitReminderEntity(model);
				Jalnora.Udm.Framework.Entity.LoadFrom(entity, rem);
				if (entity.Revision.Guid == revisionGuid)
				{
					entity.Delete();
				}
			}
		}

		/// <summary>
		/// Builds the import options that Commit and GetObjectsFromData share. Existing objects are
		/// fully overwritten and matched by KB name. No table indexes are imported and parent
		/// objects are never created. The KB information and the "Commit" setting are included.
		/// </summary>
		private static ImportOptions GetCommitOptions(bool replaceLangTranlations)
		{
			ImportOptions options = ImportOptions.FullOverwrite;
			// With replaceLangTranlations false, the client's language translations are left out
			// of the import entirely.
			if (!replaceLangTranlations)
				options.LanguageTranslations = ImportOptions.LanguageTranslationOptions.DontImport;
			options.IdentityType = ImportOptions.ObjectIdentityType.KBName;
			options.Settings.SetPropertyValue("Commit", true);
			options.SetPropertyValue("ImportKBInformation", true);
			options.TableIndexes = ImportOptions.TableIndexOptions.ImportNone;
			options.ShowPropertiesErrors = true;
			options.AllowCreateParentObjects = false;
			return options;
		}

		#endregion
		#region GetCommitFile
		/// <summary>
		/// Finds the revision whose timestamp equals data.RevisionTimestamp exactly and exports its
		/// recorded actions. The resulting file path is written back into data.FilePath.
		/// </summary>
		public void GetCommitFile(ServerGetCommitData data)
		{

			// Only an exact timestamp match is accepted. When several revisions share a timestamp,
			// the first one GetAll yields wins.
			KBVersionRevision revision = KBVersionRevision.GetAll(data.Model).FirstOrDefault(
				rev => rev.Timestamp == data.RevisionTimestamp);

			if (revision == null)
			{
				throw MessageManager.GXserverException(GXserverMessages.RevisionNotFound, 
					data.RevisionTimestamp, data.Model.KBVersion.Name, data.Model.KB.Name);
			}

			// A revision that exists but no longer holds its action list cannot be rebuilt into a
			// commit file. It gets its own "outdated" error, separate from "not found".
			if(revision.Actions == null) {
				throw MessageManager.GXserverException(GXserverMessages.RevisionOutdated, 
					data.RevisionTimestamp, data.Model.KBVersion.Name, data.Model.KB.Name);
			}

			ExportOptions options = ExportOptions.Default;
			options.IncludeGeneXusMessages = true;			

			data.FilePath = KnowledgeManagerVersions.CreateCommitMessage(data.Model, false, revision.Actions, options, DateTime.MinValue, false);
		}
		#endregion
		#region GetRevisionChanges

		/// <summary>
		/// Convenience overload covering all objects. An empty objectGuid selects every changed
		/// entity, and justAfterXML false keeps the "before" side populated.
		/// </summary>
		public string GetRevisionChanges(List<KBVersionRevision> revision, DateTime previousTimestamp, bool IncludeReferencesDependencies)
		{
			return GetRevisionChanges(revision, previousTimestamp, Guid.Empty, false, IncludeReferencesDependencies);
		}

		/// <summary>
		/// Loads an entity as it stood at the given date. Model keys are resolved through the KB,
		/// and everything else goes through the model's object version history.
		/// </summary>
		private Entity GetEntityFromDate(KBVersionRevision revision, EntityKey key, DateTime date)
		{
			if (key.Type == EntityType.BuiltInType.Model)
				return revision.Model.KB.GetModel(revision.Model, key, date);
			else
				return revision.Model.Objects.GetVersion(key, date);
		}

		/// <summary>
		/// Walks every action of every revision in list order and collects, per key, the entity's
		/// state at previousTimestamp (toExport) and at the revision's timestamp (afterEntities).
		/// It then writes after.xml and before.xml into a temp folder, zips them, and returns the
		/// zip path, which the caller must delete.
		/// </summary>
		public string GetRevisionChanges(List<KBVersionRevision> revisions, DateTime previousTimestamp, Guid objectGuid, bool justAfterXML, bool IncludeReferencesDependencies)
		{
			KBModel after = null;
			KBModel before = null;

			ExportOptions exportOptions = ExportOptions.Default;
			// Serializes parts, part properties and part dependencies along with the KB, with
			// reorg-as-new, so both XML sides compare the full object content.
			exportOptions.SerializationMode =
				SerializationMode.KnowledgeBase |
				SerializationMode.Parts |
				SerializationMode.PartProperties |
				SerializationMode.PartDependencies |
				SerializationMode.ReorgAsNew;

			exportOptions.IncludeReferencesDependencies = IncludeReferencesDependencies;

			// toExport holds the "before" entities and afterEntities the "after" ones.
			// deletedObjectsKeys keeps any later action on an object that no longer existed at
			// previousTimestamp from being processed again.
			IDictionary<EntityKey, Entity> toExport = new Dictionary<EntityKey, Entity>();
			IDictionary<EntityKey, Entity> afterEntities = new Dictionary<EntityKey, Entity>();
			HashSet<EntityKey> deletedObjectsKeys = new HashSet<EntityKey>();

			//Evaluate all object updates since previous timestamp
			foreach (KBVersionRevision revision in revisions)
			{
				foreach (KBObjectHistory action in revision.Actions)
				{
					// ek and op start as the action's values but can be remapped below, so later
					// checks use ek and op rather than action.Key.
					EntityKey ek = action.Key;
					Mode op = action.Operation;

					//Don't react to KB modifications                 
					if (action.Type == EntityType.BuiltInType.KnowledgeBase)
						continue;

					//If a KBVersion is updated, the whole KB must be exported
					if (action.Key.Type == typeof(KBVersion).GUID)
					{
						// A KBVersion action is turned into an Update of the revision's model, so
						// the model entity is exported in place of the version entity.
						ek = revision.Model.Key;
						op = Mode.Update;
					}

					//Skip entities already known as deleted
					if (deletedObjectsKeys.Contains(ek))
						continue;

					//We skip objects that are not serializable
					if (PackageManager.Manager.GetKBComposableEntityDescriptor(ek.Type) == null)
						continue;

					//If this is the first exported object fetch the first KB Model
					if (before == null || after == null)
					{

						// While either model is still unknown, both states are fetched straight
						// from the revision by date. Once before and after are set, the else
						// branch below reads from those models instead.
						Entity o = GetEntityFromDate(revision, ek, previousTimestamp);
						Entity a = GetEntityFromDate(revision, ek, revision.Timestamp);

						// For a Create, o is not used on the before side; for a Delete, a is not
						// used on the after side. Each side is filled only when the operation
						// leaves something on it.
						if (op != Mode.Delete)
						{
							// The after state is recorded before the Table check below, so a
							// skipped table still appears in after.xml.
							if (!afterEntities.ContainsKey(a.Key))
							{
								afterEntities.Add(a.Key, a);
							}
							// after is taken from the first non-model entity's owning model. Model
							// entities are themselves models and don't set it.
							if (!(a is KBModel))
								after = after ?? (KBModel)a.Model;
						}

						//created objects have no previous version
						if (op != Mode.Create)
						{
							// A table whose primary key holds an attribute created in any revision
							// committed at or after this one is left out of the before side. For
							// example, if the key attribute was created in this same revision, the
							// older table shape is not exported.
							if (ek.Type == ObjClass.Table && o as CaldaTro.Common.Objects.Table != null)
							{
								var attInPK = ((CaldaTro.Common.Objects.Table)o).TableStructure.PrimaryKey;
								if (attInPK.Any(
									att => revisions.Any(
										rev => rev.CommitDate >= revision.CommitDate &&
										rev.Actions.Any(history => history.Operation == Mode.Create && att.Attribute.Key == history.Key))))
								{
									// This continue skips only the before-side handling. The
									// afterEntities entry made above stays.
									continue;
								}
							}
							if (o != null)
							{
								var kbmod = o as KBModel;
								// Non-model entities are added with Add, so their key must not
								// already be in toExport. Model entities use the indexer and may
								// overwrite an earlier entry.
								if (kbmod == null)
								{
									toExport.Add(o.Key, o);
								}
								else
								{
									toExport[o.Key] = o;
								}
								if (!(o is KBModel))
									before = before ?? (KBModel)o.Model;
							}
							else // entity was deleted - deleteActions list is considered while exporting
							{
								// A null previous version means the object did not exist at
								// previousTimestamp. Its key is remembered so later actions on it
								// are skipped.
								deletedObjectsKeys.Add(action.Key);
							}
						}
					}
					else
					{
						// In this branch, existing objects get their before state from the before
						// model the first time the key is seen. Earlier entries are kept.
						if (op != Mode.Create && !toExport.ContainsKey(ek))
						{
							// This reads the current object in the before model, not a version at
							// previousTimestamp.
							Entity o = GetModelOrObjectFrom(before, ek);
							if (o != null)
								toExport.Add(o.Key, o);
						}

						// The after state comes from the after model and is likewise recorded only
						// once per key.
						if (op != Mode.Delete && !afterEntities.ContainsKey(ek))
						{
							Entity a = GetModelOrObjectFrom(after, ek);
							if (a != null)
								afterEntities.Add(a.Key, a);
						}

						//created objects are not exported in the previous version
						if (op == Mode.Create && toExport.ContainsKey(ek))
						{
							// An object created in this revision span had no before state, so any
							// entry an earlier action put in toExport is dropped.
							toExport.Remove(ek);
						}
					}						
				}
			}

			// A fresh temp folder holds both XML files. Only the zip outlives the method, because
			// the folder is deleted recursively once zipped.
			string directory = Jalnora.Common.Helpers.IO.PathHelper.CreateTemporaryPath("BCG") + "\\";
			System.IO.Directory.CreateDirectory(directory);
			string beforeFile = directory + "before.xml";
			string afterFile = directory + "after.xml";

			//Create an empty export if we didn't found any changes
			after = after ?? before ?? revisions.First().Model;
			// When no change set after, it falls back to before and then to the first revision's
			// model. Export always gets a model, even with no changes, which gives an empty
			// export. This needs at least one revision in the list.
			ExportEntities(objectGuid, exportOptions, afterFile, after, ref afterEntities, false);

			//Create an empty export if we didn't found any changes
			before = before ?? after ?? revisions.First().Model;
			// When justAfterXML is true, before.xml is still written but holds no entities.
			ExportEntities(objectGuid, exportOptions, beforeFile, before, ref toExport, justAfterXML);

			// GetTempFileName creates an empty file whose path is returned. Zipper then writes the
			// archive there, and the pattern argument names both XML files.
			var zippedFile = System.IO.Path.GetTempFileName();
			Jalnora.Common.Helpers.Zip.Zipper.ZipFile(beforeFile, zippedFile, "before.xml|after.xml");
			
			System.IO.Directory.Delete(directory, true);
			return zippedFile;
		}

		private Entity GetModelOrObjectFrom(KBModel model, EntityKey key)
		{
			if (key.Type == EntityType.BuiltInType.Model)
				return model.KB.GetModel(key);
			
			return model.Objects.Get(key);
		}

		/// <summary>
		/// Chooses what goes into one side of the diff. The choices are an empty set, every
		/// collected entity, or, when objectGuid is given, that entity plus the entities it
		/// references. The result is passed to the knowledge manager for export to path.
		/// </summary>
		private void ExportEntities(Guid objectGuid, ExportOptions opt, string path, KBModel model, ref IDictionary<EntityKey, Entity> entitiesToExport,
			bool emptyExport)
		{
			IEnumerable<Entity> entities;
			if (emptyExport)
			{
				entities = Enumerable.Empty<Entity>();
			}
			else
			{
				// An empty objectGuid exports the whole collected dictionary. Going through
				// GetEntitiesToExport sets the caller's dictionary variable to null.
				if (objectGuid == Guid.Empty)
				{
					entities = GetEntitiesToExport(ref entitiesToExport);
				}
				else {
					entities = ReferencedEntities(model, objectGuid);
					// Single-object exports drop part serialization, so the referenced entities
					// are sent with their header data only.
					opt.SerializationMode = SerializationMode.KnowledgeBase | SerializationMode.ReorgAsNew;
				}
			}
			BLServices.KnowledgeManager.Export(model, entities, path, opt);
		}

		/// <summary>
		/// A lazy iterator that yields the entity for entityGuid, then the entities its parts
		/// reference, then the objects named by its reference-typed properties. entitySet keeps
		/// each Guid from being yielded twice through the part-reference path.
		/// </summary>
		private IEnumerable<Entity> ReferencedEntities(KBModel model, Guid entityGuid)
		{
			// The Guid is tried as a KB object first. If none is found it is looked up as a KB
			// entity, and only a Model-typed one is then loaded as a model with its model parts.
			Entity mainEntity = model.Objects.Get(entityGuid);
			IEnumerable<Entity> parts = Enumerable.Empty<Entity>();

			if (mainEntity == null)
			{
				var root = model.KB.GetEntity(entityGuid);
				if (root != null && root.Type == EntityType.BuiltInType.Model)
				{
					mainEntity = model.KB.GetModel(model, root.Key, DateTime.UtcNow);
					if (mainEntity != null)
						parts = ((KBModel)mainEntity).Parts.Values.Cast<Entity>();
				}
			}
			else
				parts = ((KBObject)mainEntity).Parts.Values.Cast<Entity>();

			// An unknown Guid, or one that is neither an object nor a model, yields nothing.
			if (mainEntity == null)
				yield break;

			HashSet<Guid> entitySet = new HashSet<Guid>();
			entitySet.Add(mainEntity.Guid);
			yield return mainEntity;

			// Non-source parts sort first (key 0) and ISource parts last (key 1). A referenced
			// type is therefore added as a full object from a non-source part before a source part
			// could add it stripped of its parts.
			foreach (var part in parts.OrderBy(p => (p is ISource) ? 1 : 0))
			{
				// Each part is either an object part or a model part, and both expose
				// GetPartReferences. The cast depends on which one it is.
				var references = (part is KBObjectPart) ? ((KBObjectPart)part).GetPartReferences() : ((KBModelPart)part).GetPartReferences();

				foreach (var item in references)
				{
					// References whose target is not an object in this model, or is already
					// yielded, are skipped.
					KBObject obj = model.Objects.Get(item.To);
					if (obj == null || entitySet.Contains(obj.Guid))
						continue;

					// Attributes, SDTs, domains and groups reached from a non-source part are
					// yielded whole, with their parts left intact.
					if (!(part is ISource) && m_IncludeObjectTypes.Contains(obj.Type))
					{
						entitySet.Add(obj.Guid);
						yield return obj;

						// For an attribute, the targets of its references whose source type is in
						// the include set are also yielded, with their parts cleared so only their
						// header is exported.
						if (obj.Type == ObjClass.Attribute)
						{
							foreach (var attRef in obj.GetReferences().Where(reference => m_IncludeObjectTypes.Contains(reference.From.Type)))
							{
								KBObject referenced = model.Objects.Get(attRef.To);
								if (referenced != null && !entitySet.Contains(referenced.Guid))
								{
									// Clearing Parts changes the loaded object instance that is
									// then yielded, so the export carries no part content for it.
									referenced.Parts.Clear();
									entitySet.Add(referenced.Guid);
									yield return referenced;
								}
							}
						}
					}
					else if (part is VariablesPart)
					{
						// From a variables part, only transactions are yielded, kept down to their
						// structure part. References from there to other types are skipped and not
						// recorded in entitySet.
						if (obj.Type == ObjClass.Transaction)
						{
							// The structure part is captured before Parts.Clear, so it can be put
							// back as the only part.
							var structurePart = obj.Parts.FirstOrDefault<KBObjectPart>(trnPart => trnPart is StructurePart);
							obj.Parts.Clear();
							if (structurePart != null)
							{
								obj.Parts.Add(structurePart);
							}
							entitySet.Add(obj.Guid);

							yield return obj;
						}
					}
					else
					{
						// Any other referenced object, such as one reached from a source part, is
						// yielded with its parts cleared.
						obj.Parts.Clear();
						entitySet.Add(obj.Guid);

						yield return obj;
					}
				}
			}

			// Only non-default properties whose type is in m_IncludePropertyTypes are checked.
			// mainEntity is cast to PropertiesObject, so both objects and models must be property
			// holders here.
			foreach (PropertyManager.PropertySpecDescriptor prop in ((PropertiesObject)mainEntity).GetPropertiesDescriptors()
				.Where(descriptor => !descriptor.IsDefaultValue && m_IncludePropertyTypes.Contains(descriptor.PropertyType)))
			{
				KBObject entity = null;
				if (prop.Value is KBObjectReference)
				{
					entity = model.Objects.Get(((KBObjectReference)prop.Value).EntityKey);
				}
				if (prop.Value is WebPanelReference)
				{
					entity = model.Objects.Get(((WebPanelReference)prop.Value).ObjKey);
				}
				if (prop.Value is LanguageReference)
				{
					entity = model.Objects.Get(((LanguageReference)prop.Value).ObjKey);
				}
				// Each of the three reference kinds resolves to an object by its own key property.
				// An object not found, or already yielded, is not exported again.
				if (entity != null && !entitySet.Contains(entity.Guid))
				{
					entity.Parts.Clear();
					yield return entity;
				}
			}
		}		

		/// <summary>
		/// Object types that ReferencedEntities exports with all their parts when they are reached
		/// from a non-source part.
		/// </summary>
		private readonly HashSet<Guid> m_IncludeObjectTypes = new HashSet<Guid>()
		{
			ObjClass.Attribute,
			ObjClass.SDT,
			ObjClass.Domain,
			ObjClass.Group
		};

		/// <summary>
		/// Property value types that ReferencedEntities follows to find more objects to export.
		/// </summary>
		private readonly HashSet<Type> m_IncludePropertyTypes = new HashSet<Type>()
		{
			typeof(KBObjectReference),
			typeof(WebPanelReference),
			typeof(LanguageReference)
		};

		/// <summary>
		/// Copies the dictionary's values into a queue and sets the caller's variable to null. The
		/// returned sequence then dequeues lazily as the exporter reads it.
		/// </summary>
		private static IEnumerable<Entity> GetEntitiesToExport(ref IDictionary<EntityKey, Entity> entitiesToExport)
		{
			Queue<Entity> toExport = new Queue<Entity>(entitiesToExport.Values);
			entitiesToExport = null;
			return EnumerateQueue(toExport);
		}

		/// <summary>
		/// Each entity is handed out once. Enumerating the result a second time yields nothing,
		/// because the queue is empty by then.
		/// </summary>
		private static IEnumerable<Entity> EnumerateQueue(Queue<Entity> toExport)
		{
			while (toExport.Any())
				yield return toExport.Dequeue();
		}

		#endregion
		#region Update

		/// <summary>
		/// Exports every change since data.UpdateSince into a zipped update file and returns its
		/// path. While exporting, the model is held in the "Exporting" KB state under a fresh
		/// token, and the finally block releases it even on failure.
		/// </summary>
		public string GetUpdateFile(ServerUpdateData data)
		{
			using (IParticipation participation = data.Model.KB.Events.ScopedParticipation(this))
			{
				ServerUpdateArgs args = new ServerUpdateArgs(data.Model, data.UpdateSince, data.ClientInstance);

				//this is used by incomingcommits to check whether or not the user has the newest updates
				//and therefore, is allowed to commit or not
				Guid token = Guid.NewGuid();
				KBStateManager.AcquireState("Exporting", data.Model, token);

				// This temp file receives the unzipped commit message. The finally block deletes
				// it, and only the zipped copy returned by Zipper survives.
				string zippedFilePath = Path.GetTempFileName();
				try
				{
					// No code assigns lockedObjsList, so RegisterUpdate always receives null for
					// it.
					ActionEventObjectList lockedObjsList = null;
					using (BatchOperationManager.ScopedBatchOperation(data.Model))
					{
						OnEvent(BeforeUpdate, args);

						// Throws before any export when a change belongs to a type whose package
						// descriptor is missing. The whole update then fails rather than leaving
						// that change out.
						List<KBObjectHistory> actions = GetUpdateEntityHistoryList(data.Model, data.UpdateSince);
						 KnowledgeManagerVersions.CreateCommitMessage(data.Model, true, actions, GetUpdateExportOptions(data), data.IgnoreRevision, zippedFilePath, data.UpdateSince, true);

						try
						{
							 OnEvent(AfterUpdate, args);
						}
						catch (Exception ex)
						{
							CommonServices.Output.AddErrorLine("An exception occurred while firing an after update event", ex);
						}
					}

					FileInfo f = new FileInfo(zippedFilePath);
					// An empty export is only traced. It is still zipped and returned.
					if (f.Length == 0)
					{
						Jalnora.Common.Tracing.TraceManager.Error(string.Format("Export file at '{0}' is empty", f.FullName));
					}
					string updFile = Jalnora.Common.Helpers.Zip.Zipper.ZipFile(f.FullName);

					try
					{
						// Statistics failures are logged as a warning and do not stop the update
						// file from being returned.
						if (data.UpdateStatistics)
						{
							StatisticsManager.RegisterUpdate(data.Model, lockedObjsList, data.ClientUser);
							StatisticsManager.RegisterUpdate(data.KBAlias, data.Model, data.ClientUser, data.ClientInstance);
						}

					}
					catch (Exception ex)
					{
						CommonServices.Output.AddWarningLine("Could not update statistics, check server log for further info");
						TraceManager.Error("Could not update statistics", ex);
					}

					return updFile;
				}
				finally
				{
					// release the state
					KBStateManager.ReleaseState("Exporting", data.Model, token);

					//CleanFile	
					try
					{
						// An IOException while deleting the temp file is ignored, because the
						// zipped result has already been produced.
						if (File.Exists(zippedFilePath))
							File.Delete(zippedFilePath);
					}
					catch (IOException)
					{
					}
				}
			}
		}

		/// <summary>
		/// Converts the model's specialized change history since from into KBObjectHistory entries.
		/// Any change of a type with a Missing descriptor stops the whole list with an exception.
		/// </summary>
		private static List<KBObjectHistory> GetUpdateEntityHistoryList(KBModel model, DateTime from)
		{
			List<KBObjectHistory> actions = new List<KBObjectHistory>();
			
			foreach (var item in model.GetChangesStartingAt(from, EntityHistoryOptions.Specialized))
			{
				if (PackageManager.Manager.GetDescriptorType(item.Type) == DescriptorType.Missing)
				{
					// The missing descriptor is looked up by matching KB location
					// (case-insensitive under the current culture) and descriptor id. When found,
					// the error names the package that provides it.
					var missingDescriptor = PackageManager.Manager.GetMissingDescriptors().Where(t => t.KBLocation.Equals(model.KB.Location, StringComparison.CurrentCultureIgnoreCase) && 
						t.MissingDescriptor.Id.Equals(item.Type)).Select(t=> t.MissingDescriptor).FirstOrDefault();

					if (missingDescriptor == null)
						throw MessageManager.GXserverException(GXserverMessages.MissingDescriptor, item.Type);
					else
						throw MessageManager.GXserverException(GXserverMessages.PackageMissing, missingDescriptor.Description, missingDescriptor.Name, missingDescriptor.ProviderName);
				}
				else
				{
					actions.Add(new KBObjectHistory(item.Key, item.LastChange, item.Version, item.Operation, item.GetName(), item.Username));
				}
			}

			return actions;
		}

		/// <summary>
		/// Update exports always include the product's messages. KB properties, metadata actions
		/// and reference dependencies come from the request flags.
		/// </summary>
		private static ExportOptions GetUpdateExportOptions(ServerUpdateData data)
		{
			ExportOptions options = ExportOptions.Default;
			options.ExportKBProperties = data.AddKBProperties;
			options.IncludeGeneXusMessages = true;
			options.ExportMetadataActions = data.ExportMetadataActions;
			options.IncludeReferencesDependencies = data.IncludeReferencesDependencies;
			return options;
		}

		/// <summary>
		/// Asks the knowledge manager which objects the incoming file calls for. Each object
		/// becomes a history entry with Mode.None built from its current key, date, version, name
		/// and user. These are exported and zipped, and the zip path is returned.
		/// </summary>
		public string GetPartialUpdateFile(ServerUpdateData data, string incomingPath)
		{
			List<Jalnora.Architecture.Common.Objects.KBObject> objects = BLServices.KnowledgeManager.GetPartialUpdateObjects(data.Model, incomingPath);

			List<KBObjectHistory> actions = new List<KBObjectHistory>(objects.Select(
				o => new KBObjectHistory(o.Key, o.LastUpdate, o.VersionId, Mode.None, o.Name, o.UserName)));

			string path;
			// DateTime.MinValue is passed as the date, and the unzipped message path is passed to
			// Zipper.
			path = KnowledgeManagerVersions.CreateCommitMessage(data.Model, true, actions, ExportOptions.Default, DateTime.MinValue, true);
			return Jalnora.Common.Helpers.Zip.Zipper.ZipFile(path);
		}
		#endregion
		#endregion
		#region Locks

		/// <summary>
		/// Verifies if an object is available to do a lock
		/// </summary>
		/// <param name="model">Knowledge Base Model</param>
		/// <param name="obj">Object to get availability for lock</param>
		/// <param name="user">User that wants to lock</param>
		/// <param name="guid">GUID of client KB</param>
		/// <param name="unc">UNC network path of client KB</param>
		/// <returns>True if object is not locked. False if object is locked (by another user or by another client KB)</returns>
		static private bool IsAvailableToLock(KBModel model, Entity obj, KBUser user, Guid guid, string unc, bool showMessages)
		{
			// Starts as available and turns false as soon as any lock is held by another user, or
			// by the same user from another client KB. Any exception while reading locks also
			// makes it false. The unc argument is not read.
			bool available = true;
			try
			{
				LockEntity lockEntity;
				Entity lockEntityBase;
				foreach (var lockRef in ((Model)model).GetReferencesTo(obj.Key, (int) ReferenceType.LockReference)
					.Where(entityRef => entityRef.From.Type == typeof(LockEntity).GUID))
				{
					lockEntityBase = model.Objects.GetEntity(lockRef.From.Type, lockRef.From.Id);
					lockEntity = new LockEntity(model);
					LockEntity.LoadFrom(lockEntity, lockEntityBase);

					// A lock held by this same user from this same client KB does not block, so
					// locking again from the same place succeeds.
					if (lockEntity.LockerUser.Key.Equals(user.Key) )
					{
						if (lockEntity.ClientKbGuid.Equals(guid))
						{
							continue;
						}
					}					

					available = false;
					// With showMessages, each blocking lock writes an error line. The line names
					// the other client's UNC when the same user holds the lock elsewhere, and the
					// lock holder otherwise.
					if (showMessages)
					{						
						if (lockEntity.LockerUser.Key.Equals(user.Key))
						{
							CommonServices.Output.AddErrorLine(Messages.FormatObjectLockedInOtherKB(lockEntity.LockedEntity.GetFullName(), lockEntity.LockerUser.Name, lockEntity.ClientUNC));
						}
						else
						{							
							CommonServices.Output.AddErrorLine(Messages.FormatObjectLocked(lockEntity.LockedEntity.GetFullName(), lockEntity.LockerUser.Name));							
						}
					}
				}
			}
			catch 
			{
				available = false;
			}
			return available;
		}

		/// <summary>
		/// Verifies if an object is available to unlock by an user
		/// </summary>
		/// <param name="model">Knowledge Base Model</param>
		/// <param name="obj">Object to get availability for unlock</param>
		/// <param name="user">User that wants to unlock</param>
		/// <param name="clientKBGuid">GUID of client KB</param>
		/// <returns>True if object is locked by the same user and GUID. False if is locked by other user or other GUID</returns>
		public bool IsAvailableToUnlock(KBModel model, Entity obj, KBUser user, Guid clientKBGuid)
		{
			// Delegates to IsLockedByUser and drops the owner name, so "available to unlock" means
			// "locked by this user from this client KB".
			string owner;
			return IsLockedByUser(model, obj, user, clientKBGuid, out owner);
		}


		/// <summary>
		/// Overload that drops the lock holder's UNC path.
		/// </summary>
		public bool IsLockedByUser(KBModel model, Entity obj, KBUser user, Guid clientKBGuid, out string owner)
		{
			string unc;
			return IsLockedByUser(model, obj, user, clientKBGuid, out owner, out unc);
		}

		/// <summary>
		/// owner and unc start empty. owner takes the first lock's holder name, and unc is filled
		/// only when that holder is the given user.
		/// </summary>
		public bool IsLockedByUser(KBModel model, Entity obj, KBUser user, Guid clientKBGuid, out string owner, out string unc)
		{
			owner = string.Empty;
			unc = string.Empty;

			// Index locks are checked on the owning table, since the table is what gets locked.
			if (obj.Type == ObjClass.Index)
			{
				obj = ((Index)obj).Table;
			}

			// object doesn't even exist yet, so you can't lock it, but will be able to create it later
			if (obj == null)
			{
				// A null entity, which an index without a table also becomes, counts as locked by
				// the user. That lets callers create it.
				return true;
			}

			try
			{
				// Only the first lock reference is examined, and the method returns from inside
				// the loop. No lock at all falls through to false.
				foreach (EntityReference lockRef in ((Model)model).GetReferencesTo(obj.Key, (int)ReferenceType.LockReference)
					.Where(entityRef => entityRef.From.Type == typeof(LockEntity).GUID))
				{
					Entity lockEntityBase = model.Objects.GetEntity(lockRef.From.Type, lockRef.From.Id);
					LockEntity lockEntity = new LockEntity(model);
					LockEntity.LoadFrom(lockEntity, lockEntityBase);

					owner = lockEntity.LockerUser.Name;
					if (lockEntity.LockerUser.Key.Equals(user.Key))
					{
						unc = lockEntity.ClientUNC;
					}
					// True needs all three: the entity still exists (models are checked through
					// the KB, other entities through Objects.Exists), the lock's user matches, and
					// the lock's client KB Guid matches.
					return ((obj.Type == EntityType.BuiltInType.Model) ? model.KB.GetModel(obj.Key) != null :  model.Objects.Exists(obj.Type, obj.Id)) && lockEntity.LockerUser.Key.Equals(user.Key) && lockEntity.ClientKbGuid == clientKBGuid;
				}
			}
			catch
			{
				return false;
			}
			return false;
		}

		/// <summary>
		/// Locks an object
		/// </summary>
		/// <param name="model">Knowledge Base Model</param>
		/// <param name="obj">Object to get locked</param>
		/// <param name="user">User that wants to lock</param>
		/// <param name="clientKBGuid">GUID of client KB</param>
		/// <param name="unc">UNC path of client KB</param>
		/// <returns>True if the object was successfully locked. False if the object wasn't locked (for example: is already locked by other user or other client KB)</returns>
		public bool LockByUser(KBModel model, KBObject obj, KBUser user, Guid clientKBGuid, string unc)
		{
			// Creates and saves one lock for the object without raising events or writing a
			// revision. It returns false, creating nothing, when the object is blocked; no error
			// messages are shown.
			if (IsAvailableToLock(model, obj, user, clientKBGuid, unc, false))
			{
				LockEntity lockEnt = LockEntity.CreateLock(model, obj, user, clientKBGuid, unc);
				lockEnt.Save();
				return true;
			}
			return false;
		}

		/// <summary>
		/// Removes locks on a model before the model is deleted. The locks are looked up in its
		/// design model.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/BeforeDeleteKBModel")]
		public void DeleteModelLock(object sender, KBModelEventArgs args)
		{
			Unlock(args.KBModel.GetDesignModel(), args.KBModel.Key);
		}

		/// <summary>
		/// Removes every lock on an object before the object itself is deleted.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/BeforeDeleteKBObject")]
		public void DeleteObjectLock(object sender, KBObjectEventArgs args)
		{
			Unlock(args.Model, args.KBObject.Key);
		}

		/// <summary>
		/// Deletes all locks of an user for a KB
		/// </summary>
		/// <param name="model">Knowledge Base Model</param>
		/// <param name="user">Lock owner user</param>
		/// <param name="clientKBGuid">GUID of client KB</param>
		public void UnlockUserObject(KBModel model, KBUser user, Guid clientKBGuid)
		{
			List<LockEntity> lockEntities = new List<LockEntity>();
			// Finds locks through their LockUser reference to the user, then keeps only the ones
			// made from the given client KB.
			foreach (var lockRef in ((Model)model).GetReferencesTo(user.Key, (int) ReferenceType.LockUser)
				.Where(entityRef => entityRef.From.Type == typeof(LockEntity).GUID))
			{
				Entity entity = model.Objects.GetEntity(lockRef.From.Type, lockRef.From.Id);
				LockEntity lockEntity = new LockEntity(model);
				LockEntity.LoadFrom(lockEntity, entity);

				if (lockEntity.ClientKbGuid.Equals(clientKBGuid)) 
				{
					lockEntities.Add(lockEntity);
				}
			}

			//We need to iterate over a list because Unlock is deleting the locks and causing the enummeration to throw an exception.
			lockEntities.ForEach(entity => entity.Delete());
		}

		/// <summary>
		/// Deletes all locks of an object
		/// </summary>
		/// <param name="model">Knowledge Base Model</param>
		/// <param name="key">ID of the object to delete its locks</param>
		public void Unlock(KBModel model, EntityKey key)
		{
			List<LockEntity> lockEntities = new List<LockEntity>();
			// Removes every lock on the key, whoever holds it. The locks are collected first and
			// deleted in a second loop.
			foreach (var lockRef in ((Model)model).GetReferencesTo(key, (int) ReferenceType.LockReference)
				.Where(entityRef => entityRef.From.Type == typeof(LockEntity).GUID))
			{
				Entity entity = model.Objects.GetEntity(lockRef.From.Type, lockRef.From.Id);
				LockEntity lockEntity = new LockEntity(model);
				LockEntity.LoadFrom(lockEntity, entity);
				lockEntities.Add(lockEntity);
			}

			foreach (LockEntity locked in lockEntities)
			{
				locked.Delete();
			}
		}

		/// <summary>
		/// Deletes all locks for a set of objects
		/// </summary>
		/// <param name="model">Knowledge Base Model</param>
		/// <param name="key">ID of the objects to unlock</param>
		/// <param name="user">Owner username which is getting its locks deleted</param>
		public void Unlock(KBModel model, List<EntityKey> key, string user)
		{
			// Model keys resolve through the KB and other keys through KBObject.Get. The revision
			// is logged before any lock is deleted, with Guid.Empty as client instance and KB Guid
			// and the KB name as the alias.
			IList<Entity> objects = key.Select(e => ((e.Type == EntityType.BuiltInType.Model) ? model.KB.GetModel(e) : (Entity)KBObject.Get(model, e))).ToList();
			LogOperation(model, objects, user, model.KB.Name, Guid.Empty, GXServicesHelper.ServerOperation.UnLock, Guid.Empty);			

			// The loop variable is typed KBObject, so every resolved entity is cast to KBObject
			// here.
			foreach (KBObject obj in objects)
			{
				Unlock(model, obj.Key);
			}
		}

		/// <summary>
		/// A lazy iterator that yields every lock on the given entities. When a lock entity fails
		/// to load, the entity's key is added to failLocks and that lock is skipped. Callers must
		/// enumerate fully, for example with ToList, before reading failLocks.
		/// </summary>
		static private IEnumerable<LockEntity> GetLocksToObjects(KBModel model, IEnumerable<Entity> objList, IList<EntityKey> failLocks)
		{
			foreach (Entity obj in objList)
			{
				IEnumerable<EntityReference> lockRefs = ((Model)model).GetReferencesTo(obj.Key, (int) ReferenceType.LockReference).Where(entityRef => entityRef.From.Type == typeof(LockEntity).GUID);

				foreach (EntityReference lockRef in lockRefs)
				{
					LockEntity lockEntity;
					try
					{
						var lockEntityBase = model.Objects.GetEntity(lockRef.From.Type, lockRef.From.Id);
						lockEntity = new LockEntity(model);
						LockEntity.LoadFrom(lockEntity, lockEntityBase);
					}
					catch
					{
						failLocks.Add(obj.Key);
						continue;
					}
					yield return lockEntity;
				}
			}
		}

		/// <summary>
		/// A lazy iterator that yields the keys of entities this user has locked from the given
		/// client KB. Resynchronize reports these keys back to the client.
		/// </summary>
		static private IEnumerable<EntityKey> GetLocksFromUser(KBModel model, KBUser user, Guid clientKBGuid)
		{
			IEnumerable<EntityReference> lockRefs = ((Model)model).GetReferencesTo(user.Key, (int)ReferenceType.LockUser).Where(entityRef => entityRef.From.Type == typeof(LockEntity).GUID);
			foreach (EntityReference lockRef in lockRefs)
			{
				var lockEntityBase = model.Objects.GetEntity(lockRef.From.Type, lockRef.From.Id);
				LockEntity lockEntity = new LockEntity(model);
				LockEntity.LoadFrom(lockEntity, lockEntityBase);
				if (clientKBGuid.Equals(lockEntity.ClientKbGuid))
				{
					yield return lockEntity.LockedKey;
				}
			}
		}

		/// <summary>
		/// For a given list of objects, returns only the ones which are not locked
		/// </summary>
		/// <param name="model">Knowledge Base Model</param>
		/// <param name="objList">Objects to get availability for leaving the ones that are locked</param>
		/// <param name="failLocks">Output list containing the objects that are still locked</param>
		/// <param name="user">User who wants to lock</param>
		/// <param name="guid">GUID of client KB</param>
		/// <param name="unc">UNC path of client KB</param>
		static private void ObjectsFreeLock(KBModel model, IEnumerable<Entity> objList, out IList<EntityKey> failLocks, KBUser user, Guid guid, string unc)
		{
			// Calls IsAvailableToLock with messages on, so every blocked object reports why.
			// failLocks receives the keys of the blocked ones.
			failLocks = objList.Where(obj => IsAvailableToLock(model, obj, user, guid, unc, true) == false).Select(obj => obj.Key).ToList();
		}
		#region LocksInfo
		/// <summary>
		/// A lazy iterator over every LockEntity in the model. It reports the locked key, the
		/// holder's name, the client UNC, the full name, the type descriptor name and the lock
		/// time.
		/// </summary>
		public IEnumerable<LockInfo> GetLockStatusInformation(KBModel model)
		{
			foreach (var lockRef in ((Model)model).GetEntitiesByType(typeof(LockEntity).GUID))
			{
				LockEntity lockEntity = new LockEntity(model);
				Entity.LoadFrom(lockEntity, lockRef);

				Entity lockedEntity = lockEntity.LockedEntity;
				yield return new LockInfo(lockEntity.LockedKey, lockEntity.LockerUser.Name, lockEntity.ClientUNC, lockedEntity.GetFullName(),
					PackageManager.Manager.GetKBComposableEntityDescriptor(lockedEntity).Name, lockEntity.Timestamp);
			}
		}
		#endregion


		/// <summary>
		/// For a given list of objects, returns only the objects that the user has the newest
		/// version of
		/// </summary>
		/// <param name="localObjects">Objects on the server knowledge base</param>
		/// <param name="export">Exported objects on incoming folder</param>
		/// <returns>Objects that the user has the newest version of</returns>
		static private IEnumerable<EntityKey> ObjectsUpToDate(IEnumerable<Entity> localObjects, IEnumerable<IExportItem> objList)
		{
			// Pairs the two sequences by position. The i-th local entity is compared with the i-th
			// export item, so localObjects must be in the same order as objList and at least as
			// long. GetObjectsFromData keeps them that way.
			using (IEnumerator<Entity> eKBObjects = localObjects.GetEnumerator())
			{
				foreach (IExportItem item in objList)
				{
					// MoveNext's result is not checked. Alignment is assumed rather than verified.
					eKBObjects.MoveNext();

					// Each item that fails the up-to-date test writes an error line naming the
					// item, and the server entity's key is yielded.
					if (KnowledgeManagerServerCommit.UpToDateForCommit(eKBObjects.Current, item) == false)
					{
						CommonServices.Output.AddErrorLine(Messages.FormatObjectNotUpToDate(item.GetFullName()));
						yield return eKBObjects.Current.Key;
					}
				}
			}
		}

		/// <summary>
		/// Overload for lock and unlock, with no previous owners to record.
		/// </summary>
		private static void LogOperation(KBModel model, IList<Entity> objects, string clientUser, string kbAlias,
			Guid clientInstance, GXServicesHelper.ServerOperation operation, Guid kbGuid)
		{
			LogOperation(model, objects, clientUser, kbAlias, clientInstance, operation, kbGuid, new Dictionary<EntityKey, string>());
		}

		/// <summary>
		/// Writes a revision and two statistics entries for a lock, unlock or steal of objects. Any
		/// exception in here is discarded, so logging never fails the lock operation that called
		/// it.
		/// </summary>
		private static void LogOperation(KBModel model, IList<Entity> objects, string clientUser, string kbAlias,
			Guid clientInstance, GXServicesHelper.ServerOperation operation, Guid kbGuid, IDictionary<EntityKey, string> owners)
		{
			try
			{
				// Every ActionEventObject is built with ActionEventName.Lock, whatever the
				// operation. The version date comes from the object or, for a model, from the
				// model.
				ActionEventObjectList actions = new ActionEventObjectList();
				actions.AddRange(from obj in objects
						select new ActionEventObject(obj.Key, obj.Name, obj.Guid,
							(obj is KBObject) ? ((KBObject)obj).VersionDate : ((KBModel)obj).VersionDate,
							ActionEventObject.ActionEventName.Lock));

				// The revision comment counts objects for lock and release, for example "3 Objects
				// Locked". Any operation other than Lock or UnLock is recorded as a steal, and its
				// comment counts the stolen owners instead.
				if (operation == GXServicesHelper.ServerOperation.Lock)
				{
					GXServicesHelper.CreateRevision(model, clientInstance.ToString(), objects.Count + " Objects Locked", kbGuid, clientUser, objects, owners, operation);
					StatisticsManager.RegisterLock(model, actions, clientUser);
					StatisticsManager.RegisterLock(kbAlias, model, clientUser, clientInstance, "Lock");
				}
				else if (operation == GXServicesHelper.ServerOperation.UnLock)
				{
					GXServicesHelper.CreateRevision(model, clientInstance.ToString(), objects.Count + " Locks Released", kbGuid, clientUser, objects, owners, operation);
					StatisticsManager.RegisterUnLock(model, actions, clientUser);
					StatisticsManager.RegisterUnLock(kbAlias, model, clientUser, clientInstance, "Release Lock");
				}
				else
				{
					GXServicesHelper.CreateRevision(model, clientInstance.ToString(), owners.Count + " Locks Stolen", kbGuid, clientUser, objects, owners, operation);
					StatisticsManager.RegisterStealLock(model, actions, clientUser);
					StatisticsManager.RegisterStealLock(kbAlias, model, clientUser, clientInstance, "Steal Lock");
				}
			}
			catch
			{
			}
		}
		#region Lock

		/// <summary>
		/// Locks every object named in the client's export file for the client's user and KB, all
		/// or nothing. It returns a lock message file that lists the keys that blocked the request,
		/// which is empty on success or when cancelled.
		/// </summary>
		public ServerLockData Lock(ServerLockData data)
		{
			List<EntityKey> envolvedKeys = new List<EntityKey>();
			// A placeholder args object is created so the catch block has something to raise
			// AfterLockObjects with, even if the failure comes before the real args exist.
			LocksEventArgs args = new LocksEventArgs(data.Model, new List<EntityKey>(), string.Empty, false);
			IList<EntityKey> failLocks = new List<EntityKey>();
			using (KnowledgeBase.Transaction t = data.Model.KB.BeginTransaction())
			{
				try
				{
					IList<IExportItem> items;
					Guid kbGuid;
					string unc;

					// objects and items come back index-aligned, because entries that don't
					// resolve on the server are removed from both, and ObjectsUpToDate relies on
					// this.
					IList<Entity> objects = GetObjectsFromData(data, out items, out kbGuid, out unc);
					KBUser user = data.Model.KB.LoadKBUser(data.ClientUser);

					envolvedKeys.AddRange(objects.Select(obj => obj.Key));
					args = new LocksEventArgs(data.Model, envolvedKeys, string.Empty, false);
					// A handler that sets Cancel stops the lock. Only its CancelMessage is
					// printed, and the transaction is disposed without being committed.
					OnEvent(BeforeLockObjects, args);

					if (!args.Cancel)
					{
						//check if the objects are locked
						ObjectsFreeLock(data.Model, objects, out failLocks, user, kbGuid, unc);

						// When any object is locked elsewhere, no lock is made. failLocks then
						// lists the blockers for the returned file.
						if (failLocks.Count == 0)
						{
							//check whether the user is up to date or not, add the objects that are not
							//to a collection so that the user can be informed at the end of whether or not 
							//any object was left behind because it wasn't up to date
							failLocks = ObjectsUpToDate(objects, items).ToList();

							// Locks are created only when every object is both free and up to
							// date. Otherwise no lock is made, and the out-of-date keys are sent
							// back in the file.
							if (failLocks.Count == 0)
							{
								foreach (Entity obj in objects)
								{
									LockEventArgs lockEventArgs = new LockEventArgs(data.Model, obj.Key, string.Empty, false);
									OnEvent(BeforeLockObject, lockEventArgs);
									try
									{
										LockEntity lockObj = LockEntity.CreateLock(data.Model, obj, user, kbGuid, unc);
										lockObj.Save();
									}
									catch
									{
										// A failed save still raises AfterLockObject with
										// LockSucceded false. The rethrow then reaches the outer
										// catch, which reports the batch as failed, and the
										// transaction is never committed.
										lockEventArgs.LockSucceded = false;
										OnEvent(AfterLockObject, lockEventArgs);
										throw;
									}
									lockEventArgs.LockSucceded = true;
									OnEvent(AfterLockObject, lockEventArgs);
								}
								//create a revision for the locks we just created
								LogOperation(data.Model, objects, data.ClientUser, data.KBAlias, data.ClientInstance, GXServicesHelper.ServerOperation.Lock, kbGuid);
								// The locks and their Lock revision are committed together.
								// AfterLockObjects with success is raised only after the commit.
								t.Commit();
								args.LockSucceded = true;
								OnEvent(AfterLockObjects, args);
							}
						}
					}
					else
					{
						// Cancellation is not an error: no exception is raised, and the method
						// still returns a lock file with an empty key list.
						CommonServices.Output.AddLine(args.CancelMessage);
					}
				}
				catch (Exception e)
				{
					TraceManager.Warn("Could not add Locks", e);
					args.LockSucceded = false;
					OnEvent(AfterLockObjects, args);
					// The original error message is wrapped in the _Lock server exception after
					// the After event has been raised.
					throw MessageManager.GXserverException(GXserverMessages._Lock, e.Message);
				}

				#region Create file with lock information on it
				ExportOptions opt = ExportOptions.Default; 
				opt.SerializationMode =
					SerializationMode.KnowledgeBase |
					SerializationMode.Parts |
					SerializationMode.PartProperties |
					SerializationMode.PartDependencies |
					SerializationMode.ReorgAsNew;
				// The file is built outside the try, so it is built on every non-throwing path,
				// success, blocked or cancelled alike.
				string file = KnowledgeManagerVersions.CreateLockMessage(data.Model, failLocks as List<EntityKey>, opt);

				ServerLockData ret = new ServerLockData
													{
														FilePath = file, 
														Model = data.Model,
														ClientInstance = data.ClientInstance
													};
				#endregion
				return ret;
			}
		}

		/// <summary>
		/// Reads the client's export file to get its items and source info, and maps each item to
		/// the matching server entity. Returns those entities, with the client KB Guid and UNC from
		/// the file's source info in the out parameters.
		/// </summary>
		private static IList<Entity> GetObjectsFromData(ServerLockData data, out IList<IExportItem> items, out Guid kbGuid, out string kbUnc)
		{
			Jalnora.Architecture.Common.Services.KMW.KMFileInfo fileInfoIn;
			Jalnora.Architecture.Common.Services.KMW.KMSourceInfo sourceInfoIn;
			IList<ExportAction> actions;
			IList<Jalnora.Architecture.Common.Services.KMW.IdentityMapItem> identityMap;
			BLServices.KnowledgeManager.ExploreExport(data.FilePath, data.Model, ExploreExportOptions.Default,
				out items, out actions, out identityMap, out fileInfoIn, out sourceInfoIn);

			// An import is prepared with the commit options only so that TryGetEntityFromKB can
			// match items the same way a commit would. Nothing is imported here.
			IKnowledgeManagerImport import = BLServices.KnowledgeManager.PrepareImport(data.FilePath, data.Model, GetCommitOptions(false));


			kbGuid = sourceInfoIn.KBGuid;
			kbUnc = sourceInfoIn.UNCPath;
			List<Entity> objects = new List<Entity>();
			// Iterates over a copy of the items because unmatched ones are removed from items
			// during the loop. After the loop, items and objects have the same length and order.
			foreach (IExportItem item in items.ToList())
			{
				var obj = BLServices.KnowledgeManager.TryGetEntityFromKB(data.Model, import, item, new OutputMessages());
				if (obj != null)
				{
					objects.Add(obj);
				}
				else
				{
					items.Remove(item);
				}
			}
			return objects;
		}
		#region Unlock

		/// <summary>
		/// Removes this user's locks from this client KB on the objects named in the file. Returns
		/// true after committing, and false without committing when a Before handler cancels. Any
		/// failure is wrapped in the _UnLock server exception.
		/// </summary>
		public bool Unlock(ServerLockData data)
		{
			List<EntityKey> envolvedKeys = new List<EntityKey>();
			
			LocksEventArgs args = new LocksEventArgs(data.Model, new List<EntityKey>(), string.Empty, false);
			
			try
			{
				using (KnowledgeBase.Transaction t = data.Model.KB.BeginTransaction())
				{
					Guid clientKBGuid;
					string unc;

					IList<IExportItem> items;
					IList<Entity> objects = GetObjectsFromData(data, out items, out clientKBGuid, out unc);
					envolvedKeys.AddRange(objects.Select(obj => obj.Key));
					
					args = new LocksEventArgs(data.Model, envolvedKeys, string.Empty, false);
					OnEvent(BeforeUnlockObjects, args);					

					if (!args.Cancel)
					{
						// Objects not locked by this user from this client KB are dropped
						// silently, not reported. The KB user is loaded again for each object.
						objects = objects.Where(obj => this.IsAvailableToUnlock(data.Model, obj, data.Model.KB.LoadKBUser(data.ClientUser), clientKBGuid)).ToList();

						IList<EntityKey> failLocks = new List<EntityKey>();
						// ToList forces the lazy lookup to run in full, so failLocks is complete
						// before it is checked.
						IEnumerable<LockEntity> locks = GetLocksToObjects(data.Model, objects, failLocks).ToList();
						// One lock that fails to load aborts the whole unlock, before any lock is
						// deleted.
						if (failLocks.Count != 0)
						{
							throw new Exception("Unlock failed");
						}

						foreach (LockEntity locked in locks)
						{
							LockEventArgs lockEventArgs= new LockEventArgs(data.Model, locked.LockedKey, string.Empty, false);
							OnEvent(BeforeUnlockObject, lockEventArgs);
							// deleted is set only after Delete returns. The finally block
							// therefore reports LockSucceded false to AfterUnlockObject when
							// Delete throws, and the exception still propagates.
							bool deleted = false;							
							try
							{
								locked.Delete();
								deleted = true;
							}
							finally
							{
								lockEventArgs.LockSucceded = deleted;
								OnEvent(AfterUnlockObject, lockEventArgs);
							}
						}

						// A revision is written only when at least one object was actually
						// unlocked. The commit below happens either way.
						if (objects.Count > 0)
							LogOperation(data.Model, objects, data.ClientUser, data.KBAlias, data.ClientInstance, GXServicesHelper.ServerOperation.UnLock, clientKBGuid);
						
						t.Commit();
						args.LockSucceded = true;
						OnEvent(AfterUnlockObjects, args);
						return true;
					}
				}
			}
			catch (Exception e)
			{
				TraceManager.Warn("Could not remove Locks", e);
				args.LockSucceded = false;
				OnEvent(AfterUnlockObjects, args);
				throw MessageManager.GXserverException(GXserverMessages._UnLock, e.Message);
			}

			return false;
		}
		#endregion
		#region Steal

		/// <summary>
		/// Takes over the locks on the objects in the client's file, whoever holds them. Objects
		/// locked by others do not block the steal; only being out of date does. Returns a lock
		/// message file that lists failures.
		/// </summary>
		public ServerLockData StealLock(ServerLockData data)
		{
			LocksEventArgs args = new LocksEventArgs(data.Model, new List<EntityKey>(), string.Empty, false);
			List<EntityKey> envolvedKeys = new List<EntityKey>();
			IList<EntityKey> failLocks = new List<EntityKey>();

			using (KnowledgeBase.Transaction t = data.Model.KB.BeginTransaction())
			{
				try
				{
					IList<IExportItem> items;
					Guid kbGuid;
					string unc;

					IList<Entity> objects = GetObjectsFromData(data, out items, out kbGuid, out unc);
					envolvedKeys.AddRange(objects.Select(obj => obj.Key));

					args = new LocksEventArgs(data.Model, envolvedKeys, string.Empty, false);
					OnEvent(BeforeStealLocks, args);

					Dictionary<EntityKey, string> owners = new Dictionary<EntityKey, string>();
					if (!args.Cancel)
					{
						//check whether the user is up to date or not, add the objects that are not
						//to a collection so that the user can be informed at the end of whether or not 
						//any object was left behind because it wasn't up to date
						failLocks = ObjectsUpToDate(objects, items).ToList();

						// Existing locks are deleted only when every object is up to date.
						// Otherwise nothing changes, and the out-of-date keys go back in the file.
						if (failLocks.Count == 0)
						{
							//remove the current locks, remembering their owners
							foreach (LockEntity locked in GetLocksToObjects(data.Model, objects, failLocks).ToList())
							{
								// Only the first holder seen for each key is recorded. The
								// StealLock revision reports these previous owners.
								if (!owners.ContainsKey(locked.LockedKey))
								{
									owners.Add(locked.LockedKey, locked.LockerUser.Name);
								}
								
								// Locks that fail to load are not deleted. Their keys are appended
								// to failLocks and end up in the returned file.
								locked.Delete();
							}

							foreach (Entity obj in objects)
							{
								LockEventArgs lockEventArgs = new LockEventArgs(data.Model, obj.Key, string.Empty, false);
								OnEvent(BeforeStealLock, lockEventArgs);
								try
								{
									// The new lock is made for the calling user, with the client
									// KB Guid and UNC read from the file's source info.
									KBUser lockOwner = data.Model.KB.LoadKBUser(data.ClientUser);
									LockEntity lockObj = LockEntity.CreateLock(data.Model, obj, lockOwner, kbGuid, unc);
									lockObj.Save();
								}
								catch
								{
									lockEventArgs.LockSucceded = false;
									OnEvent(AfterStealLock, lockEventArgs);
									throw;
								}
								lockEventArgs.LockSucceded = true;
								OnEvent(AfterStealLock, lockEventArgs);
							}

							// The steal revision is written after the commit, so it is not part of
							// the same transaction as the lock changes.
							t.Commit();
							//create a revision for the locks we just created
							LogOperation(data.Model, objects, data.ClientUser, data.KBAlias, data.ClientInstance, GXServicesHelper.ServerOperation.StealLock, kbGuid, owners);
							args.LockSucceded = true;
							OnEvent(AfterStealLocks, args);
						}
					} else {
						CommonServices.Output.AddLine(args.CancelMessage);
					}
				}
				catch (Exception e)
				{
					TraceManager.Warn("Could not Steal Locks", e);
					args.LockSucceded = false;
					OnEvent(AfterStealLocks, args);
					throw MessageManager.GXserverException(GXserverMessages._StealLock, e.Message);
				}
			}
			#region Create KnowledgeManager file with the objects that were locked
			ExportOptions opt = ExportOptions.Default;
			opt.SerializationMode = SerializationMode.KnowledgeBase | SerializationMode.Parts | SerializationMode.PartProperties | SerializationMode.PartDependencies | SerializationMode.ReorgAsNew;
			// As in Lock, the file is built on every path that reaches here, including a cancelled
			// steal.
			string file = KnowledgeManagerVersions.CreateLockMessage(data.Model, failLocks as List<EntityKey>, opt);
			#endregion

			ServerLockData ret = new ServerLockData
			{
				FilePath = file,
				Model = data.Model,
				ClientInstance = data.ClientInstance
			};

			return ret;
		}
		#endregion
		#region Resynchronize

		/// <summary>
		/// Reports back to the client every entity its user has locked from the client KB named in
		/// the file's source info. The result is a lock message file, and no locks change.
		/// Cancellation and errors both come out as the Resynchronize server exception.
		/// </summary>
		public ServerLockData Resynchronize(ServerLockData data)
		{
			try
			{
				LocksEventArgs args = new LocksEventArgs(data.Model, null, string.Empty, false);
				OnEvent(BeforeResynchronize, args);
				if (!args.Cancel)
				{
					IList<IExportItem> items; IList<ExportAction> actions; IList<Jalnora.Architecture.Common.Services.KMW.IdentityMapItem> map;
					Jalnora.Architecture.Common.Services.KMW.KMFileInfo fileInfoIn;
					Jalnora.Architecture.Common.Services.KMW.KMSourceInfo sourceInfoIn;					
					BLServices.KnowledgeManager.ExploreExport(data.FilePath, data.Model, ExploreExportOptions.Default, out items, out actions, out map, out fileInfoIn, out sourceInfoIn);

					// The client KB is identified only by the source info in the uploaded file.
					// The file's items are read but not used.
					List<EntityKey> lockedObjects = GetLocksFromUser(data.Model, data.Model.KB.LoadKBUser(data.ClientUser), sourceInfoIn.KBGuid).ToList();

					ExportOptions opt = ExportOptions.Default;
					opt.SerializationMode = SerializationMode.KnowledgeBase | SerializationMode.Parts | SerializationMode.PartProperties | SerializationMode.PartDependencies | SerializationMode.ReorgAsNew;
					string file = KnowledgeManagerVersions.CreateLockMessage(data.Model, lockedObjects, opt);
					ServerLockData dtRet = new ServerLockData
					{
						FilePath = file,
						Model = data.Model,
						ClientInstance = data.ClientInstance
					};
					// AfterResynchronize receives the reported keys in KeyList, which was null in
					// BeforeResynchronize.
					args.KeyList = lockedObjects;
					OnEvent(AfterResynchronize, args);
					return dtRet;
				}
				else
				{
					// The cancel path throws, and the catch below rewraps it. So a cancellation
					// also raises AfterResynchronize and reaches the caller as a server exception.
					throw new OperationCanceledException(args.CancelMessage);
				}
			}
			catch (Exception e)
			{
				TraceManager.Warn("Resynchronization Failed", e);
				LocksEventArgs args = new LocksEventArgs(data.Model, null, string.Empty, false);
				OnEvent(AfterResynchronize, args);
				throw MessageManager.GXserverException(GXserverMessages.Resynchronize, e.Message);
			}
		}
		#endregion
		#endregion
		#endregion

		/// <summary>
		/// Clears every lock in every model of the KB. SetCollaborationModel calls it when the
		/// collaboration mode changes.
		/// </summary>
		private void DeleteKBLocks(KnowledgeBase kb)
		{
			foreach (var model in kb.Models)
				DeleteModelLocks(model);
		}

		/// <summary>
		/// Removes every LockEntity in the model, whoever holds it and from whatever client. They
		/// are collected first and then deleted.
		/// </summary>
		private void DeleteModelLocks(KBModel model)
		{
			List<LockEntity> lockEntities = new List<LockEntity>();
			foreach (var lockRef in ((Model)model).GetEntitiesByType(typeof(LockEntity).GUID))
			{
				LockEntity lockEntity = new LockEntity(model);
				LockEntity.LoadFrom(lockEntity, lockRef);
				lockEntities.Add(lockEntity);
			}

			foreach (LockEntity lockEnt in lockEntities)
			{
				lockEnt.Delete();
			}
		}

		/// <summary>
		/// Does nothing if the mode is already set. Otherwise it writes both lock-model properties
		/// as "No" or "Yes", saves the KB properties, and removes all existing locks. Switching in
		/// either direction starts with no locks.
		/// </summary>
		public void SetCollaborationModel(KnowledgeBase kb, TeamCollaborationModel mode)
		{
			if (GetCollaborationModel(kb) != mode)
			{
				kb.Properties.SetPropertyValue("ServerTeamDevLockModel", (mode == TeamCollaborationModel.NoTeamDev) ? "No" : "Yes");
				kb.Properties.SetPropertyValue("TeamDevLockModel", (mode == TeamCollaborationModel.NoTeamDev) ? "No" : "Yes");
				((Entity)kb.Properties).Save();
				DeleteKBLocks(kb);
			}
		}

		public TeamCollaborationModel GetCollaborationModel(KnowledgeBase kb)
		{
			// Only the exact string "No" means NoTeamDev. Any other value of
			// ServerTeamDevLockModel reads as TeamDev.
			return (kb.Properties.GetPropertyValue("ServerTeamDevLockModel").ToString() ==
			        "No")
				? TeamCollaborationModel.NoTeamDev
				: TeamCollaborationModel.TeamDev;
		}

		/// <summary>
		/// A new KB version's model starts with no locks when the KB is not in team-development
		/// mode.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterCreateKBVersion")]
		private void AfterCreateKBVersion(object sender, KBVersionEventArgs args)
		{
			if (GetCollaborationModel(args.KB) == TeamCollaborationModel.NoTeamDev)
			{
				DeleteModelLocks(args.ModelVersion);
			}
		}
	}
}
