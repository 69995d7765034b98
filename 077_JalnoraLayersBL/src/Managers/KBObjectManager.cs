/*
 * Coordinates saving, header saving, deleting and validating knowledge-base objects, and issues
 * change tokens per object type. Each public save or delete goes through Perform, which holds one
 * lock, counts nested calls and gives the whole operation one shared UTC timestamp that the save
 * steps read back. A full save runs Before events, the object and part hooks, the storage writes,
 * the checksum and the token bump inside one transaction, and raises After events only after the
 * commit. Deletion runs in rounds: each round filters out objects that are still referenced or
 * that a Before handler cancels, deletes the rest in one transaction, and repeats until a round
 * deletes nothing. Objects left undeleted at the end are reported through an exception.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Diagnostics.CodeAnalysis;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Managers;
using Jalnora.Architecture.Common.Modules;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Resources;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Framework.Exceptions;
using Jalnora.Udm.Framework.Helpers;
using Jalnora.Udm.Framework.Linq;
using Jalnora.Udm.Framework.Multiuser;
using Jalnora.Udm.Framework.References;
using Microsoft.Practices.CompositeUI;
using Microsoft.Practices.CompositeUI.EventBroker;
using Jalnora.Common.Exceptions;
using Jalnora.Common;

namespace Jalnora.Layers.BL.Managers
{
	/// <summary>
	/// Registered as the knowledge base's timestamp provider, so CurrentTimestamp is read from
	/// outside while Perform is running.
	/// </summary>
	internal class KBObjectManager : MarshalByRefObject,
									 IKBObjectManager,
									 IUdmTimestampProvider
	{
		/// <summary>
		/// Names of the properties that only describe an object's parent folder; a change limited
		/// to these can take the lighter folder-save path.
		/// </summary>
		static private readonly List<string> m_ParentPropNames = new List<string>
		{
			"Folder",
			"FolderType",
			"FolderId",
			"FolderGuid",
		};
		#region Fields

		/// <summary>
		/// Value returned by LastSaveOf for a type never recorded; the first UpdateLastSaveOf for a
		/// type therefore stores 2, so any recorded change differs from this value.
		/// </summary>
		private const int EMPTY_TOKEN = 1;

		/// <summary>
		/// Depth of nested save or delete calls; greater than zero while one is in progress.
		/// </summary>
		private int m_IsSaving;

		/// <summary>
		/// Serialises Perform; C# lock is reentrant on the same thread, so a handler that saves
		/// another object inside a save does not deadlock, while other threads wait.
		/// </summary>
		private readonly object m_Lock = new object();
		/// <summary>
		/// Per-type change counters, guarded by locking the dictionary itself rather than m_Lock.
		/// </summary>
		private readonly Dictionary<Guid, int> m_LastSaveTokens = new Dictionary<Guid, int>();
		#endregion

		#region Constructors

		/// <summary>
		/// Assigning this instance as the provider means the knowledge base reads CurrentTimestamp
		/// from this manager.
		/// </summary>
		public KBObjectManager(KnowledgeBase kb)
		{
			kb.UdmKB.TimestampProvider = this;
		}

		#endregion

		#region IKBObjectManager Members
		public void SaveHeader(KBObject kbObject, SavePreferences preferences)
		{
			Perform<KBObject, SavePreferences>(InternalSaveHeader, kbObject, preferences);
		}

		public void Save(KBObject kbObject, KBObjectSavePreferences preferences)
		{
			Perform<KBObject, KBObjectSavePreferences>(InternalSave, kbObject, preferences);
		}

		public void Delete(ICollection<KBObject> kbObjects)
		{
			// Delete has no preferences, so the lambda drops the second argument and null is
			// passed for it.
			Perform<ICollection<KBObject>, object>((objs, _) => InternalDelete(objs), kbObjects, null);
		}

		/// <summary>
		/// Runs a save or delete action with the shared timestamp and nesting count in place.
		/// </summary>
		private void Perform<TData, TPreferences>(Action<TData, TPreferences> action, TData data, TPreferences preferences)
		{
			lock (m_Lock)
			{
				// Only the outermost call (or a nested one that finds no timestamp) sets a new
				// timestamp; nested calls reuse it, so an object saved from inside another save
				// gets the same UTC time.
				bool resetCurrentTimestamp = !IsSaving || CurrentTimestamp == null;
				if (resetCurrentTimestamp)
				{
					CurrentTimestamp = DateTime.UtcNow;
				}
				// Incremented after the timestamp is set and decremented in finally, so IsSaving
				// stays correct even if the action throws.
				m_IsSaving++;
				try
				{
					action(data, preferences);
				}
				finally
				{
					m_IsSaving--;
					// The call that created the timestamp is the one that clears it, so after the
					// outermost call returns CurrentTimestamp is null again.
					if (resetCurrentTimestamp)
					{
						CurrentTimestamp = null;
					}
				}
			}
		}



		public bool IsSaving
		{
			get { return m_IsSaving > 0; }
		}

		/// <summary>
		/// Non-null only while Perform is running; InternalSave reads its Value and so depends on
		/// being called through Perform.
		/// </summary>
		public DateTime? CurrentTimestamp { get; private set; }

		[KBEventPublication("event://KnowledgeBase/BeforeSaveKBObject")]
		public event EventHandler<KBObjectCancelEventArgs> BeforeSaveKBObject;

		[KBEventPublication("event://KnowledgeBase/SavingKBObject")]
		public event EventHandler<KBObjectEventArgs> SavingKBObject;

		[KBEventPublication("event://KnowledgeBase/AfterSaveKBObject")]
		public event EventHandler<KBObjectSaveEventArgs> AfterSaveKBObject;

		[KBEventPublication("event://KnowledgeBase/AfterSaveKBObjectHeader")]
		public event EventHandler<KBObjectEventArgs> AfterSaveKBObjectHeader;

		[KBEventPublication("event://KnowledgeBase/BeforeDeleteKBObject")]
		public event EventHandler<KBObjectCancelEventArgs> BeforeDeleteKBObject;

		[KBEventPublication("event://KnowledgeBase/DeletingKBObject")]
		public event EventHandler<KBObjectEventArgs> DeletingKBObject;

		[KBEventPublication("event://KnowledgeBase/AfterDeleteKBObject")]
		public event EventHandler<KBObjectEventArgs> AfterDeleteKBObject;

		[KBEventPublication("event://KnowledgeBase/AfterDeleteKBObjects")]
		public event EventHandler<KBObjectCollectionEventArgs> AfterDeleteKBObjects;

		#endregion

		#region SaveKBObject


		private void InternalSaveHeader(KBObject kbObject, SavePreferences preferences)
		{
			// A read-only object may be saved only when its model is read-only too and the caller
			// sets AllowSaveInNoDesign; a read-only object in a writable model always throws.
			if (kbObject.IsReadOnly)
			{
				if (!kbObject.Model.IsReadOnly || !preferences.AllowSaveInNoDesign)
				{
					throw new ArgumentException(Jalnora.Architecture.Common.Resources.Messages.FormatCannotSaveInReadOnlyModel(kbObject.GetFullName()));
				}
			}
			// Esta transacción es una nesting transaction. Si hay alguna transacción activa las transacciones se camparten
			//por lo tanto los parts estan dentro de esta transaccion.
			using (KnowledgeBase.Transaction transaction = kbObject.KB.BeginTransaction())
			{
				// Unlike a full save, a header save takes no KBStateManager state and does not
				// touch the object's Saving flags.
				EntityManager.SaveHeader(kbObject, preferences);
				kbObject.Model.SaveParentReference(kbObject); //Porque el SaveHeader es para un cambio de parent.
				transaction.Commit();
			}
			// Raised after the using block, so listeners only see a header change whose
			// transaction was committed.
			OnAfterSaveKBObjectHeader(kbObject);
		}


		/// <summary>
		/// Performs a full, folder or category save, ordering notifications around one transaction.
		/// </summary>
		private void InternalSave(KBObject kbObject, KBObjectSavePreferences preferences)
		{
			if (kbObject.IsReadOnly)
			{
				if (!kbObject.Model.IsReadOnly || !preferences.AllowSaveInNoDesign)
				{
					throw new ArgumentException(Jalnora.Architecture.Common.Resources.Messages.FormatCannotSaveInReadOnlyModel(kbObject.GetFullName()));
				}
			}

			KBObject.SaveType saveType;

			// PrepareSave returns false for a clean object with no force option; nothing is
			// written and no event is raised.
			if (PrepareSave(kbObject, preferences, out saveType))
			{
				// The previous flag value is kept so a nested save of the same object restores it
				// instead of clearing it.
				bool isSaving = kbObject.Flags.IsSaving;

				// A fresh stamp identifies this acquisition, and ReleaseState is passed the same
				// stamp in finally.
				Guid stamp = Guid.NewGuid();
				KBStateManager.AcquireState("Saving", kbObject, stamp);

				try
				{
					kbObject.Flags.IsSaving = true;

					// Raised before the transaction opens; a cancelling handler makes OnBefore
					// throw, which leaves through finally without writing anything.
					OnBeforeSaveKBObject(kbObject);
					// Esta transacción es una nesting transaction. Si hay alguna transacción activa las transacciones se camparten
					//por lo tanto los parts estan dentro de esta transaccion.
					using (KnowledgeBase.Transaction transaction = kbObject.KB.BeginTransaction())
					{
						kbObject.OnBeforeSaveKBObject(new KBObjectEventArgs(kbObject));

						// Notificacion del Before
						foreach (KBObjectPart objPart in kbObject.Parts)
						{
							objPart.BeforeSaveKBObject();
						}

						PerformSave(kbObject, saveType, preferences);

						// Raised after PerformSave so listeners see the stored data, still inside
						// the uncommitted transaction.
						OnSavingKBObject(kbObject);

						// cuando se importa un KBO, se graba un modelentity date diferente, para que se pueda replicar a otros sap
						//este validador es generico, no importa que sea un KBO o no.
						IKnowledgeManagerService kbManagerService = Jalnora.Architecture.Common.Services.Services.TryGetService<IKnowledgeManagerService>();
						// When the KB manager service is missing the date is always written; it is
						// skipped only while that service reports the KB as importing.
						if (kbManagerService == null || !kbManagerService.GetIsImporting(kbObject.KB))
							kbObject.SaveModelEntityDate(301, 0, CurrentTimestamp.Value);

						kbObject.OnAfterSaveKBObject(new KBObjectEventArgs(kbObject));

						// Notificacion del After
						foreach (KBObjectPart objPart in kbObject.Parts)
						{
							objPart.AfterSaveKBObject();
						}

						if (!preferences.SkipChecksum)
						{
							Checksum.Save(kbObject);
						}

						// Runs after the object is stored so the placeholder can point to it
						// inside the same transaction.
						UpdateToBeDefined(kbObject);

						// Bumped before the commit; if the commit throws, the token has still
						// changed.
						UpdateLastSaveOf(kbObject.Type);

						transaction.Commit();
					}

					// IsSaved is true only between the commit and finally, which is the window in
					// which AfterSaveKBObject listeners run.
					kbObject.Flags.IsSaved = true;

					if (!kbObject.Flags.Importing)
					{
						OnAfterSaveKBObject(kbObject, saveType);
					}

					// Reached only when nothing threw, so a failed save leaves the object's Mode
					// unchanged.
					kbObject.Mode = Mode.Clean;
				}
				finally
				{
					kbObject.Flags.IsSaving = isSaving;
					kbObject.Flags.IsSaved = false;
					KBStateManager.ReleaseState("Saving", kbObject, stamp);
				}
			}
		}

		public void SaveCrossReferences(KBObject kbObject)
		{
			// Only a clean object, meaning one already saved, gets its cross references written.
			if (kbObject.Mode != Mode.Clean)
			{
				return;
			}
			// This path increments the counter without taking m_Lock or setting CurrentTimestamp.
			m_IsSaving++;
			try
			{
				EntityManager.SaveCrossReferences(kbObject);
			}
			finally
			{
				m_IsSaving--;
			}
		}

		/// <summary>
		/// Links a placeholder for a not-yet-defined object to the object just saved, if one exists
		/// and is still unlinked.
		/// </summary>
		private static void UpdateToBeDefined(KBObject obj)
		{
			if (obj.Type == KBObjectClasses.Module)
			{
				return;
			}

			string nameSpace = ((KBComposableEntityDescriptor)obj.TypeDescriptor).Namespace;

			// The placeholder key joins namespace and name with an underscore; for namespace "Ns"
			// and name "Customer" the key is "Ns_Customer".
			MissingKBObject missingObj = MissingKBObject.Get(obj.Model, string.Format("{0}_{1}", nameSpace, obj.Name));

			if (missingObj == null)
			{
				return;
			}

			// An already linked placeholder is left as it is, so saving the same object again does
			// not rewrite it.
			if (missingObj.InnerReference != null)
			{
				return;
			}

			missingObj.InnerReference = new KBObjectReference(obj);
			missingObj.Save();
		}

		private void OnSavingKBObject(KBObject kbObject)
		{
			if (!kbObject.Flags.InternalSave && SavingKBObject != null)
			{
				SavingKBObject(this, new KBObjectEventArgs(kbObject));
			}
		}

		/// <summary>
		/// Decides whether a save is needed and which kind, validates, and propagates module
		/// changes to children.
		/// </summary>
		private bool PrepareSave(KBObject kbObject, KBObjectSavePreferences preferences, out KBObject.SaveType saveType)
		{
			saveType = KBObject.SaveType.FullSave;

			// ForceSaveDefaultParts alone is also enough to save a clean object.
			if (kbObject.Mode == Mode.Clean && !preferences.ForceSave && !preferences.ForceSaveDefaultParts)
			{
				return false;
			}

			saveType = GetSaveType(kbObject);


			OutputMessages output = new OutputMessages();
			// A new output is attached on every prepared save, so the object's SaveOutput holds
			// only this save's messages.
			kbObject.SaveOutput = output;

			if (!preferences.SkipValidation)
			{
				// Folder and category saves skip data validation; only a full save validates the
				// object and its parts.
				if (saveType == KBObject.SaveType.FullSave && !Validate(kbObject, output))
				{
					throw new ValidationException(Messages.FormatValidationFailed(kbObject.GetFullName()), output);
				}

				// Module propagation runs only when validation is not skipped.
				if (IsModuleChanged(kbObject))
				{
					// Every descendant that uses modules is processed, not only the direct
					// children.
					IEnumerable<KBObject> objectsUsingModule = kbObject.Model.Objects.GetAllChildren(kbObject).Where(o => ObjectModuleHelper.UsesModule(o.Type));
					foreach (KBObject obj in objectsUsingModule)
					{
						// When the saved object is itself a Module, its children keep their own
						// Module value, but their names are still revalidated.
						if (kbObject.Type != KBObjectClasses.Module)
						{
							obj.Module = kbObject.Module;
						}

						try
						{
							obj.ValidateName();
						}
						catch (EntityInvalidNameException e)
						{
							// The name error is rethrown as a ValidationException carrying this
							// save's output, so callers handle one exception type.
							throw new ValidationException(e.Message, output);
						}
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Reports whether a change of parent folder moves the object into a different module than
		/// the stored one.
		/// </summary>
		private static bool IsModuleChanged(KBObject kbObject)
		{
			if (!ObjectModuleHelper.UsesModule(kbObject.Type))
			{
				return false;
			}

			// Bit test: Specification may be combined with other modification flags here, whereas
			// GetSaveType requires it alone.
			if ((kbObject.Modifications & Entity.Modification.Specification) == Entity.Modification.Specification)
			{
				// The count check is a quick reject: more dirty properties than the four parent
				// names means something else changed.
				if (kbObject.DirtyProperties.Count <= m_ParentPropNames.Count && kbObject.DirtyProperties.Select(dirtyProp => dirtyProp.Name).All(m_ParentPropNames.Contains))
				{
					// A new object has nothing stored to compare with, so a parent-only change is
					// treated as a module change.
					if (kbObject.Mode == Mode.New)
					{
						// El obj seguro que esta vacío. Es un import nuevo.
						return true;
					}

					Module objectModule = kbObject.Module;

					// Stored values are the parent before this edit; the live Module property is
					// compared with the module implied by them.
					Guid folderType = kbObject.GetStoredPropertyValue<Guid>("FolderType");
					int folderId = kbObject.GetStoredPropertyValue<int>("FolderId");

					// When the stored parent is a module, its id is the old module id.
					if (folderType == KBObjectClasses.Module)
					{
						return objectModule.Id != folderId;
					}

					KBObject storedObjectFolder = kbObject.Model.Objects.Get(folderType, folderId);

					// If the stored folder no longer exists the result is false.
					return ((storedObjectFolder != null) && (objectModule.Id != storedObjectFolder.Module.Id));
				}
			}

			return false;
		}

		/// <summary>
		/// Chooses the lightest save that covers what changed; anything not matched falls back to a
		/// full save.
		/// </summary>
		private static KBObject.SaveType GetSaveType(KBObject kbObject)
		{
			// Both lighter paths require a fully loaded object whose parts are unchanged.
			if ((kbObject.Mode == Mode.FullyLoaded) && kbObject.PartsMode == Mode.Clean)
			{
				// Example: Modifications exactly Specification and dirty properties {FolderId,
				// FolderType} gives FolderSave; adding a dirty Name gives FullSave.
				if (kbObject.Modifications == Entity.Modification.Specification && kbObject.DirtyProperties.Count <= m_ParentPropNames.Count && kbObject.DirtyProperties.Select(dirtyProp => dirtyProp.Name).All(m_ParentPropNames.Contains))
				{
					return KBObject.SaveType.FolderSave;
				}

				if (kbObject.Modifications == Entity.Modification.Categories)
				{
					return KBObject.SaveType.CategorySave;
				}
			}

			return KBObject.SaveType.FullSave;
		}

		/// <summary>
		/// Writes the object according to the save type chosen by GetSaveType.
		/// </summary>
		protected virtual void PerformSave(KBObject kbObject, KBObject.SaveType saveType, KBObjectSavePreferences preferences)
		{
			if (saveType == KBObject.SaveType.FullSave)
			{
				// Captured before writing, because the save may drop references to placeholder
				// objects that must then be checked.
				IList<EntityReference> missingObjectReferences = GetMissingObjReferences(kbObject);

				// Copy used for the object itself: ForceSaveDefaultParts turns into ForceSave
				// while cross-reference updating follows the caller.
				KBObjectSavePreferences forceDefaultPartsSavePref = new KBObjectSavePreferences(preferences);
				forceDefaultPartsSavePref.ForceSave |= preferences.ForceSaveDefaultParts;

				// Copy used for default parts: also forced, but their cross references are not
				// updated.
				KBObjectSavePreferences forceDefaultPartsNoCrossReferencePref = new KBObjectSavePreferences(preferences);
				forceDefaultPartsNoCrossReferencePref.ForceSave |= preferences.ForceSaveDefaultParts;
				forceDefaultPartsNoCrossReferencePref.UpdateCrossReference = false;

				EntityManager.Save(kbObject, forceDefaultPartsSavePref);
				foreach (KBObjectPart part in kbObject.Parts)
				{
					// Virtual parts are not written on their own.
					if (part.IsVirtualPart())
					{
						continue;
					}
					if (part.IsDefault)
					{
						EntityManager.SaveWithParent(part, kbObject, forceDefaultPartsNoCrossReferencePref);
					}
					else
					{
						// Non-default parts keep the caller's preferences unchanged.
						EntityManager.SaveWithParent(part, kbObject, preferences);
					}
				}

				CheckForReferencesChanges(kbObject, missingObjectReferences);
			}
			else if (saveType == KBObject.SaveType.FolderSave || saveType == KBObject.SaveType.CategorySave)
			{
				SavePreferences savePref = new SavePreferences(preferences);
				savePref.CreateNewVersion = true;
				savePref.UpdateCrossReference = false; //Tomado de la implementación en BaseObject.
				// Lighter saves only update the parent relation, creating a new version without
				// touching cross references.
				EntityManager.UpdateParent(kbObject, savePref);

				if (saveType == KBObject.SaveType.FolderSave)
				{
					kbObject.Model.SaveParentReference(kbObject);//Porque el UpdateParent es para un cambio de folder.
				}
				else
				{
					kbObject.Model.SaveCategoryReferences(kbObject);//Porque el UpdateParent es para un cambio de categorias.
				}
			}
			else
			{
				// Any save type other than the three handled is rejected.
				throw new ArgumentOutOfRangeException("saveType");
			}
		}

		private static void CheckForReferencesChanges(KBObject kbObject, IList<EntityReference> missingObjReferences)
		{
			if (missingObjReferences.Count > 0)
			{
				foreach (EntityReference missingObjReference in missingObjReferences)
				{
					// Each placeholder that the object referred to before saving is deleted if
					// nothing references it any more.
					DeleteIfNoReferences(kbObject.Model, missingObjReference.To);//borramos el missing cuando no tenga referencias por la forma en que 
					//el Update de udm se comporta cuando el objeto esta en parent set.
				}
			}
		}


		/// <summary>
		/// Deletes a placeholder object once no references point to it.
		/// </summary>
		private static void DeleteIfNoReferences(KBModel model, EntityKey key)
		{
			MissingKBObject missingObj = MissingKBObject.Get(model, key.Id);
			if (missingObj != null)
			{
				if (!missingObj.GetReferencesTo().Any())
				{
					missingObj.Delete();
				}
			}
			else
			{
				// A missing placeholder is only logged; the save or delete continues.
				ExceptionManager.LogException(new Exception("Missing Object Missing !!!" + key));
			}
		}

		private static IList<EntityReference> GetMissingObjReferences(KBObject obj)
		{
			return obj.Model.GetMissingObjectReferencesFrom(obj.Key).ToList();
		}

		private void OnBeforeSaveKBObject(KBObject kbObject)
		{
			if (!kbObject.Flags.InternalSave)
			{
				// The message format receives the object's name as its argument in OnBefore.
				OnBefore(BeforeSaveKBObject, kbObject, Messages.MECannotSave);
			}
		}



		/// <summary>
		/// Skipped for internal saves; the event args also carry which save type was used.
		/// </summary>
		private void OnAfterSaveKBObject(KBObject kbObject, KBObject.SaveType saveType)
		{
			if (!kbObject.Flags.InternalSave)
			{
				EventHandler<KBObjectSaveEventArgs> handler = AfterSaveKBObject;
				if (handler != null)
				{
					handler(this, new KBObjectSaveEventArgs(kbObject, saveType));
				}
			}
		}

		private void OnAfterSaveKBObjectHeader(KBObject kbObject)
		{
			if (!kbObject.Flags.InternalSave)
			{
				OnAfter(AfterSaveKBObjectHeader, kbObject);
			}
		}


		#endregion

		#region DeleteKBObject

		/// <summary>
		/// Wraps a single object in a list so it takes the same batch path as the collection
		/// overload.
		/// </summary>
		public void Delete(KBObject kbObject)
		{
			List<KBObject> objectList = new List<KBObject>();
			objectList.Add(kbObject);

			Delete(objectList);
		}
		/// <summary>
		/// Deletes a batch, raises After events for what was deleted, then reports what was not.
		/// </summary>
		private void InternalDelete(ICollection<KBObject> kbObjects)
		{
			// An empty collection does nothing and raises no events.
			if (kbObjects.Count > 0)
			{
				KBObjectCollection deleteObjects = new KBObjectCollection(kbObjects);
				deleteObjects.RemoveDuplicates();

				Guid lockerStamp = Guid.NewGuid();
				// The state is taken on the model of the first object; PrepareDelete later rejects
				// batches that mix models.
				KBStateManager.AcquireState("Deleting", deleteObjects[0].Model, lockerStamp);

				try
				{
					KBObjectCollection effectiveDeleteObjects;
					IList<string> failedDeleteMessages;
					DeleteObjects(deleteObjects, out effectiveDeleteObjects, out failedDeleteMessages);


					// Se hacen los notifies. Esto es una cuestión aparte de deletear, se debe mantener afuera por el tema de performance
					// (no mover adentro del foreach del DeleteObjects).
					foreach (KBObject effectiveDeleteObject in effectiveDeleteObjects)
					{
						// These events are raised after all rounds are committed; if some objects
						// failed, NotifyDeleteErrors throws only afterwards, so successful deletes
						// are already committed and announced.
						OnAfterDeleteKBObject(effectiveDeleteObject);
					}

					// Si efectivamente se elimino algo, hacemos el notify del conjunto
					if (effectiveDeleteObjects.Count > 0)
					{
						// One collection event for all deleted objects, raised only if at least
						// one was deleted.
						OnAfterDeleteKBObjects(effectiveDeleteObjects[0].Model, effectiveDeleteObjects);
					}

					NotifyDeleteErrors(deleteObjects, effectiveDeleteObjects, failedDeleteMessages);
				}
				finally
				{
					KBStateManager.ReleaseState("Deleting", deleteObjects[0].Model, lockerStamp);
				}
			}
		}

		/// <summary>
		/// Deletes in rounds until nothing is pending or a round deletes nothing, collecting the
		/// last failure message of each object.
		/// </summary>
		private void DeleteObjects(KBObjectCollection deleteObjects, out KBObjectCollection effectiveDeleteObjects, out IList<string> failedDeleteMessages)
		{
			bool deleteExecution = true;
			KBObjectCollection pendingDeleteObjects = new KBObjectCollection(deleteObjects);
			Dictionary<KBObject, string> recurrentFailedDeleteMessages = new Dictionary<KBObject, string>(); // * KBObject, DeleteMessage

			// Mientras haya objetos a deletear (pendientes) y siempre que en la última iteracion se haya deleteado algo... 
			while (pendingDeleteObjects.Count > 0 && deleteExecution != false)
			{
				// Nuevo alcance por si deletamos en el foreach, es mas barato que iterar una copia completa al inicio
				KBObjectCollection olds = new KBObjectCollection(pendingDeleteObjects);
				// Messages for this round only; merged into recurrentFailedDeleteMessages below.
				Dictionary<KBObject, string> failedDeleteMessages_ = new Dictionary<KBObject, string>(); // * KBObject, DeleteMessage

				// PrepareDelete narrows the copy to the objects that may be deleted now;
				// references are read again each round, so an object blocked only by something
				// deleted in an earlier round can pass later.
				PrepareDelete(ref olds, failedDeleteMessages_);

				if (olds.Count > 0)
				{
					// One transaction per round: objects deleted in earlier rounds stay deleted if
					// a later round throws.
					using (KnowledgeBase.Transaction transaction = deleteObjects[0].KB.BeginTransaction())
					{
						// Notificacion del Deleting
						foreach (KBObject obj in olds)
						{
							// Mode is set to Delete before the Deleting event, so listeners
							// already see the object as being deleted.
							obj.Mode = Mode.Delete;
							OnDeletingKBObject(obj);
							PerformDelete(obj);

							pendingDeleteObjects.Remove(obj);
							// An object that failed in an earlier round but is deleted now loses
							// its old failure message.
							recurrentFailedDeleteMessages.Remove(obj);
						}

						foreach (Guid type in olds.Types)
						{
							// Each distinct type deleted in the round gets its change token bumped
							// once.
							UpdateLastSaveOf(type);
						}

						// Si salio bien todo, commiteamos por cada "grupo"
						transaction.Commit();
					}
				}
				else
				{
					// A round with nothing deletable ends the loop; without this, unchanged
					// pending objects would loop forever.
					deleteExecution = false;
				}

				// Si falló, no se hizo rollback de esta iteracion pero se ejecuto un DeleteValidation y
				// se almacena en el diccionario para notificar luego.
				foreach (KeyValuePair<KBObject, string> failedDeleteMessage in failedDeleteMessages_)
				{
					// The latest message per object wins, and the message is also put into the
					// object's own SaveOutput.
					recurrentFailedDeleteMessages[failedDeleteMessage.Key] = failedDeleteMessage.Value;
					var objOut = new OutputMessages();
					failedDeleteMessage.Key.SaveOutput = objOut;
					objOut.Add(new Jalnora.Common.Diagnostics.OutputError(failedDeleteMessage.Value));
				}
			}

			// Se efectivamente se deletearon los objetos
			effectiveDeleteObjects = new KBObjectCollection();
			// Effective objects are the deduplicated request minus anything still pending.
			effectiveDeleteObjects.AddRange(deleteObjects.FindAll(kbObject => !pendingDeleteObjects.Contains(kbObject)));

			// Only messages of objects that were never deleted remain, since deleted ones were
			// removed above.
			failedDeleteMessages = new List<string>(recurrentFailedDeleteMessages.Values);
		}

		private void OnDeletingKBObject(KBObject kbObject)
		{
			// Skipped for objects flagged as internal saves.
			if (!kbObject.Flags.InternalSave && DeletingKBObject != null)
			{
				DeletingKBObject(this, new KBObjectEventArgs(kbObject));
			}
		}

		protected virtual void PerformDelete(KBObject kbObject)
		{
			// Read before deleting, because the deletion removes the references that identify
			// these placeholders.
			IList<EntityReference> missingObjectReferences = GetMissingObjReferences(kbObject);
			EntityManager.Delete(kbObject);//Delete omite el delete de los parts por la forma en que Delete fue implementado en Udm.

			//Luego de que se eliminó el objeto y sus parts, los missing obj que queden sin referencias podemos eliminar.
			foreach (EntityReference missingObjectReference in missingObjectReferences)
			{
				DeleteIfNoReferences(kbObject.Model, missingObjectReference.To);
			}
		}

		/// <summary>
		/// Unlike the save events, this one does not check the InternalSave flag.
		/// </summary>
		protected void OnAfterDeleteKBObject(KBObject kbObject)
		{
			OnAfter(AfterDeleteKBObject, kbObject);
		}

		protected void OnAfterDeleteKBObjects(KBModel model, KBObjectCollection objects)
		{
			if (AfterDeleteKBObjects != null)
			{
				AfterDeleteKBObjects(this, new KBObjectCollectionEventArgs(model, objects));
			}
		}

		/// <summary>
		/// Validates the batch and removes objects that must not be deleted, recording why in
		/// failedDeleteMessages.
		/// </summary>
		private void PrepareDelete(ref KBObjectCollection deleteObjects, IDictionary<KBObject, string> failedDeleteMessages)
		{
			// Assumes a non-empty batch; DeleteObjects calls this only with the pending set, which
			// is non-empty in its loop.
			KBModel model = deleteObjects[0].Model;

			if (model.IsReadOnly)
			{
				throw new ArgumentException(Messages.FormatCannotDeleteInReadOnlyModel(model.KBVersion.Name));
			}

			if (deleteObjects.Any(obj => obj.Model != model))
			{
				throw new ArgumentException(Messages.ObjectsToDeleteInDifferentModels);
			}

			// References are read once here and reused by both filter passes below.
			Dictionary<KBObject, List<EntityReference>> allReferences = new Dictionary<KBObject, List<EntityReference>>();
			foreach (KBObject kbObject in deleteObjects)
			{
				allReferences[kbObject] = new List<EntityReference>(kbObject.GetReferencesTo());
			}

			FilterObjectsToDeleteForReferences(model, ref deleteObjects, allReferences, failedDeleteMessages);

			// Llamamos el filtro de package y si cambio algo, le aplicamos el otro filtro ya que casi siempre "se encadenan"
			if (FilterObjectsToDeleteForPackages(ref deleteObjects, failedDeleteMessages))
			{
				// Objects cancelled by package handlers leave the set, so references coming from
				// them may now block others; hence the second reference pass.
				FilterObjectsToDeleteForReferences(model, ref deleteObjects, allReferences, failedDeleteMessages);
			}
		}


		/// <summary>
		/// Removes objects that have a strong reference from something outside the delete set,
		/// repeating until a pass removes nothing.
		/// </summary>
		private static void FilterObjectsToDeleteForReferences(KBModel model, ref KBObjectCollection deleteObjects, IDictionary<KBObject, List<EntityReference>> allReferences, IDictionary<KBObject, string> failedDeleteMessages)
		{
			bool execution = true;

			// Example: B references A and C, outside the set, references B; pass one removes B,
			// pass two now sees A referenced by B outside the set and removes A, pass three
			// removes nothing and ends.
			while (execution)
			{
				execution = false;

				KBObjectCollection pendingObjectsToDelete = new KBObjectCollection();
				foreach (KBObject kbObject in deleteObjects)
				{
					bool kbObjectReferenced = false;

					foreach (EntityReference reference in allReferences[kbObject])
					{
						// Weak references never block, and references from objects being deleted
						// together are ignored.
						if (!reference.IsWeak() && !deleteObjects.Contains(reference.From))
						{
							Entity from = null;
							if (reference.From.Type == EntityType.BuiltInType.Model)
							{
								KBModel refererenceModel = model.KB.GetModel(reference.From);

								// A model referrer blocks only if it is this model or has this
								// model as its design model; references from other models are
								// ignored and the object is deleted anyway.
								bool actualModel = refererenceModel != null && (refererenceModel.Id == model.Id ||
									refererenceModel.GetDesignModel().Id == model.Id);

								if (actualModel)
								{
									from = refererenceModel;
									//Si es el modelo actual el que lo referencia le doy el aviso.
								}
								//Si no es el modelo actual que lo referencia, no vale nada la referencia, no avisamos nada,
								//Sólo que otro modelo lo usa y lo borramos igualmente.
							}
							else if (reference.From.Type == EntityType.BuiltInType.KnowledgeBase)
							{
								// A reference from the knowledge base itself is attributed to its
								// properties for the message.
								from = model.KB.Properties;
							}
							else
							{
								from = model.Objects.Get(reference.From);
							}

							// A referrer that cannot be resolved does not block the delete.
							if (from != null)
							{
								failedDeleteMessages.Add(kbObject, Messages.FormatObjectNotDeletedReferencedBy(kbObject.GetFullName(), from.GetFullName()));
								kbObjectReferenced = true;
								// One blocking reference is enough; the rest are not examined.
								break;
							}
						}
					}

					// Any rejection forces another pass, because the rejected object is now
					// outside the set.
					execution |= kbObjectReferenced;

					if (!kbObjectReferenced)
					{
						pendingObjectsToDelete.Add(kbObject);
					}
				}

				deleteObjects = pendingObjectsToDelete;
			}
		}

		/// <summary>
		/// Filtro los objetos no "notificados" por la suscripción al package
		/// </summary>
		/// <param name="deleteObjects">In: Objetos a deletear; Out: Objetos a deletear</param>
		/// <param name="failedDeleteMessages">Mensajes de falla</param>
		/// <returns>Execution actions (Cambios HAYA o NO hubo)</returns>
		private bool FilterObjectsToDeleteForPackages(ref KBObjectCollection deleteObjects, IDictionary<KBObject, string> failedDeleteMessages)
		{
			// True when any handler cancelled, telling PrepareDelete to filter by references
			// again.
			bool execution = false;

			// Si hay algún listener, verificamos que accepte la eliminación, en caso contrario se deja como está
			if (BeforeDeleteKBObject != null)
			{
				KBObjectCollection pendingObjectsToDelete = new KBObjectCollection();
				foreach (KBObject kbObject in deleteObjects)
				{
					KBObjectCancelEventArgs eventArgs = new KBObjectCancelEventArgs(kbObject);
					BeforeDeleteKBObject(this, eventArgs);

					// Cancelled objects are dropped; a message is recorded only when the handler
					// gave a non-empty CancelMessage.
					if (eventArgs.Cancel)
					{
						execution = true;
						if (eventArgs.CancelMessage != string.Empty)
						{
							failedDeleteMessages.Add(kbObject, Messages.FormatObjectNotDeletedReason(kbObject.GetFullName(), eventArgs.CancelMessage));
						}
					}
					else
					{
						pendingObjectsToDelete.Add(kbObject);
					}
				}

				deleteObjects = pendingObjectsToDelete;
			}

			return execution;
		}

		/// <summary>
		/// Throws when some requested objects were not deleted; returns quietly only when all were.
		/// </summary>
		private static void NotifyDeleteErrors(KBObjectCollection deleteObjects, KBObjectCollection effectiveDeleteObjects, IList<string> failedDeleteMessages)
		{
			if (effectiveDeleteObjects.Count >= deleteObjects.Count)
			{
				// Si todo exito, abortamos
				return;
			}

			// Alguno salio mal, se comunica todo el conjunto
			if (failedDeleteMessages.Count > 0)
			{
				StringBuilder exceptionMessageBuilder = new StringBuilder();

				exceptionMessageBuilder.Append(Messages.ObjectsNotDeleted);
				foreach (string failedMessage in failedDeleteMessages)
				{
					// Each failure becomes its own bulleted line after the heading; for two
					// failures the text is the heading followed by "* first" and "* second" on new
					// lines.
					exceptionMessageBuilder.AppendFormat(CultureInfo.CurrentCulture, "\r\n* {0}", failedMessage);
				}

				throw new GxException(exceptionMessageBuilder.ToString());
			}

			// No se mando nada pero no se hizo el delete, nos vamos sin decir nada
			throw new GxSilentException(Messages.ObjectsNotDeleted);
		}

		#endregion

		#region Validate

		public bool Validate(KBObject kbObject)
		{
			OutputMessages output = new OutputMessages();
			return Validate(kbObject, output);
		}

		public bool Validate(KBObject kbObject, OutputMessages output)
		{
			// A null object counts as invalid without raising; a null output does raise.
			if (kbObject == null)
			{
				return false;
			}

			if (output == null)
			{
				throw new ArgumentNullException("output");
			}

			return PerformValidate(kbObject, output);
		}

		/// <summary>
		/// Validates the object and each part, collecting all messages into output.
		/// </summary>
		protected virtual bool PerformValidate(KBObject kbObject, OutputMessages output)
		{
			bool valid = kbObject.ValidateData(output);

			foreach (KBObjectPart part in kbObject.Parts)
			{
				bool validPart = part.ValidateData(output);

				// The part is validated before the running result is consulted, so a failure does
				// not stop later parts from reporting their messages.
				valid = validPart  && valid;
			}

			return valid;
		}
		#endregion

		#region Common

		/// <summary>
		/// Raises a cancellable Before event and turns a cancellation into an exception.
		/// </summary>
		private void OnBefore(EventHandler<KBObjectCancelEventArgs> handler, KBObject kbObject, string cancelMessageFormat)
		{
			if (handler == null)
			{
				return;
			}

			KBObjectCancelEventArgs eventArgs = new KBObjectCancelEventArgs(kbObject);
			handler(this, eventArgs);

			if (!eventArgs.Cancel)
			{
				return;
			}

			// The format receives the object's name as argument zero.
			string message = String.Format(cancelMessageFormat, kbObject.Name);

			// With a handler message, a visible GxException combines both texts; without one, a
			// GxSilentException is thrown with only the formatted text.
			if (eventArgs.CancelMessage != string.Empty)
			{
				message += Environment.NewLine + eventArgs.CancelMessage;
				throw new GxException(message);
			}

			throw new GxSilentException(message);
		}

		private void OnAfter(EventHandler<KBObjectEventArgs> eventHandler, KBObject kbObject)
		{
			if (eventHandler != null)
			{
				eventHandler(this, new KBObjectEventArgs(kbObject));
			}
		}

		#endregion

		/// <summary>
		/// Increments the counter for one type; an unseen type starts from EMPTY_TOKEN, so its
		/// first stored value is 2.
		/// </summary>
		private void UpdateLastSaveOf(Guid type)
		{
			int token;
			lock (m_LastSaveTokens)
			{
				if (!m_LastSaveTokens.TryGetValue(type, out token))
				{
					token = EMPTY_TOKEN;
				}

				token++;
				m_LastSaveTokens[type] = token;
			}
		}

		[EventSubscription("event://KnowledgeBase/RemoteModifiedModel")]
		private void Architecture_RemoteSave(object sender, EntityHistoryCollectionEventArgs args)
		{
			// Changes made by other users bump the same counters, limited to distinct types that
			// are KB object types.
			List<Guid> types = args.EntitiesHistory
				.Select(h => h.Type)
				.Distinct()
				.Where(t => PackageManager.Manager.IsKBObject(t))
				.ToList();

			types.ForEach(UpdateLastSaveOf);
		}

		/// <summary>
		/// Returns the current counter for a type; two reads that differ mean a save, delete or
		/// remote change of that type happened in between.
		/// </summary>
		public int LastSaveOf(Guid type)
		{
			int token;

			lock (m_LastSaveTokens)
			{
				if (!m_LastSaveTokens.TryGetValue(type, out token))
				{
					token = EMPTY_TOKEN;
				}
			}

			return token;
		}

		#region IObjectCanEdit Members
		[KBEventPublication("event://KnowledgeBase/GetObjectIsReadOnly")]
		public event EventHandler<KBObjectReadOnlyEventArgs> CanEditObject;

		/// <summary>
		/// All handlers share one args instance, so the result is IsReadOnly after the last handler
		/// ran; with no handlers the object is editable.
		/// </summary>
		public bool IsObjectReadonly(KBObject obj)
		{
			EventHandler<KBObjectReadOnlyEventArgs> canEditHandler = CanEditObject;
			if (canEditHandler != null)
			{
				KBObjectReadOnlyEventArgs args = new KBObjectReadOnlyEventArgs(obj);
				canEditHandler(this, args);
				return args.IsReadOnly;
			}

			return false;
		}
		#endregion
	}
}
