/*
 * Implements the objects service. Creating, copying and saving go through the KB object API,
 * opening goes to the document manager, and deleting closes open documents before removing the
 * objects. Every successful save of a KB object and every completed delete refreshes an objects
 * cache. Knowledge base events reload that cache: opening a KB or changing the active version
 * loads its design model, and closing the KB clears it. The nested cache wraps one background
 * cache at a time and answers queries only for the model it was loaded with.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Controls.Basic;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's objects service (UIServices.Objects), which the start registers: it creates, opens,
	/// copies, deletes and saves the knowledge base's objects over the core's own calls (opening
	/// goes to the document manager) and keeps the objects cache of the current design model.
	/// </summary>
	internal sealed class ObjectsService : AbstractService, IObjectsService, IObjectsServiceCacheSettings
	{
		/// <summary>
		/// The same list instance is passed to each background cache that Load builds.
		/// </summary>
		private readonly List<IKBObjectCacheExtension> m_Extensions = new List<IKBObjectCacheExtension>();
		private readonly ObjectsCache m_Cache;

		public ObjectsService()
		{
			// The cache starts empty; nothing is loaded until a knowledge base event calls Load.
			m_Cache = new ObjectsCache(this);
		}

		public override Guid Id { get { return UIServicesGuid.SObjectsService; } }

		public IObjectsServiceCache Cache { get { return m_Cache; } }
		public IObjectsServiceCacheSettings CacheSettings { get { return this; } }
		public IList<IKBObjectCacheExtension> Extensions { get { return m_Extensions; } }

		public KBObject Create(CreateObjectOptions options)
		{
			// A null model in the options falls back to the KB's current model.
			KBModel model = options.Model ?? UIServices.KB.CurrentModel;
			KBObject kbObject = options.ObjectType.CreateInstance(model);
			// A null or empty name takes the type provider's default name for that model.
			kbObject.Name = string.IsNullOrEmpty(options.Name) ? options.ObjectType.Provider.GetDefaultName(model, options.ObjectType) : options.Name;
			if (options.Parent != null)
				kbObject.Parent = (KBObject)options.Parent;
			// The object exists in memory before it is saved. If Save fails, its error has already
			// been shown and the caller gets null.
			return Save(kbObject) ? kbObject : null;
		}

		public bool Open()
		{
			// Without a select dialog there is nothing to open, so false is returned without
			// asking.
			if (!UIServices.IsSelectObjectDialogAvailable)
				return false;

			IList<KBObject> objects = UIServices.SelectObjectDialog.SelectObjects(new SelectObjectOptions { MultipleSelection = true });
			bool opened = false;
			if (objects != null)
			{
				foreach (KBObject kbObject in objects)
					opened |= Open(kbObject, OpenDocumentOptions.CurrentVersion);
			}
			return opened;
		}

		public bool Open(KBObject kbObject, OpenDocumentOptions options)
		{
			return UIServices.DocumentManager.OpenDocument(kbObject, options);
		}

		public string GetCopyName(KBObject kbObject)
		{
			// The copy name comes from the type provider and is derived from the source object's
			// name within the same model.
			KBObjectDescriptor descriptor = KBObjectDescriptor.Get(kbObject.Type);
			return descriptor.Provider.GetDefaultName(kbObject.Model, kbObject.Name, descriptor);
		}

		public KBObject Copy(KBObject kbObject)
		{
			// The plain copy lands beside the original, under the original's parent.
			return Copy(kbObject, kbObject.Parent as IKBObjectParent, GetCopyName(kbObject));
		}

		/// <summary>
		/// The copy is a new object of the same type, with the properties of the object and of
		/// each of its parts, saved under the name in the parent.
		/// </summary>
		public KBObject Copy(KBObject kbObject, IKBObjectParent destinationParent, string destinationName)
		{
			KBObject copy = KBObject.Create(kbObject.Model, kbObject.Type);
			// The object-level XML is copied first. A new object of the type already has its
			// parts, and each source part's XML is loaded into the copy's part of the same type.
			copy.DeserializeFromXml(kbObject.SerializeToXml());
			foreach (KBObjectPart part in kbObject.Parts)
				copy.Parts.Cast<KBObjectPart>().First(copyPart => copyPart.Type == part.Type).DeserializeFromXml(part.SerializeToXml());
			copy.Name = destinationName;
			// Because of the cast, the destination parent must be a KBObject or null; any other
			// IKBObjectParent throws InvalidCastException.
			copy.Parent = (KBObject)destinationParent;
			return Save(copy) ? copy : null;
		}

		public bool Delete(KBObject obj)
		{
			return Delete(obj, true);
		}

		public bool Delete(ICollection<KBObject> objects)
		{
			return Delete(objects, true);
		}

		public bool Delete(KBObject obj, bool askConfirmation)
		{
			return Delete(new List<KBObject> { obj }, askConfirmation);
		}

		public bool Delete(ICollection<KBObject> objects, bool askConfirmation)
		{
			// An empty collection returns false before any confirmation is shown.
			if (objects.Count == 0)
				return false;
			// The prompt lists all names: objects A and B give "Delete A, B?". Declining returns
			// false and changes nothing.
			if (askConfirmation && !StandardMessageBox.Confirm(string.Format("Delete {0}?", string.Join(", ", objects.Select(obj => obj.Name).ToArray()))))
				return false;

			try
			{
				// Open documents are closed first, and only then are all objects deleted in one
				// call.
				if (UIServices.IsDocumentManagerAvailable)
				{
					foreach (KBObject obj in objects)
						UIServices.DocumentManager.CloseDocument(obj, true);
				}
				KBObject.Delete(objects);
			}
			catch (Exception ex)
			{
				// Any exception while closing or deleting is shown to the user, returns false and
				// leaves the cache unrefreshed.
				StandardMessageBox.Error(ex);
				return false;
			}
			m_Cache.Refresh();
			return true;
		}

		public bool Save(Jalnora.Udm.Framework.Entity obj)
		{
			return Save(obj, null);
		}

		/// <summary>
		/// An object is saved with the preferences (as object save preferences); a failing save
		/// shows the user its error and answers false.
		/// </summary>
		public bool Save(Jalnora.Udm.Framework.Entity obj, Jalnora.Udm.Framework.SavePreferences preferences)
		{
			try
			{
				KBObject kbObject = obj as KBObject;
				// Preferences are used only for KB objects; other entities, and a null
				// preferences, go through the parameterless Save. Preferences that are not already
				// KBObjectSavePreferences are copied field by field into new ones.
				if (kbObject != null && preferences != null)
					kbObject.Save(preferences as KBObjectSavePreferences ?? new KBObjectSavePreferences
					{
						CreateNewVersion = preferences.CreateNewVersion, ForceSave = preferences.ForceSave, SaveComments = preferences.SaveComments,
						HeaderId = preferences.HeaderId, UpdateCrossReference = preferences.UpdateCrossReference, UpdateParentModels = preferences.UpdateParentModels,
						AllowUpdateHeader = preferences.AllowUpdateHeader, AllowSaveInNoDesign = preferences.AllowSaveInNoDesign
					});
				else
					obj.Save();
			}
			catch (Exception ex)
			{
				StandardMessageBox.Error(ex);
				return false;
			}
			// Only KB objects refresh the cache; other entities are saved without touching it.
			if (obj is KBObject)
				m_Cache.Refresh();
			return true;
		}

		/// <summary>
		/// Objects of a type its descriptor keeps out of view (NoShow) are not shown.
		/// </summary>
		public bool IsVisible(IKBObject kbObject)
		{
			KBObjectDescriptor descriptor = KBObjectDescriptor.Get(kbObject.Type);
			// A type with no registered descriptor is treated as not visible.
			return descriptor != null && (descriptor.Flags & ObjectTypeFlags.NoShow) == 0;
		}

		public KBObjectStateInfo GetKBObjectState(IKBObject kbObject)
		{
			return new KBObjectStateInfo(kbObject);
		}

		public IEnumerable<KBObjectDescriptor> GetKBObjectDescriptors()
		{
			return PackageManager.Manager.GetKBObjectDescriptors();
		}

		public bool IsDescriptorSupported(Guid descriptorID)
		{
			return PackageManager.Manager.GetKBObjectDescriptor(descriptorID) != null;
		}

		[EventSubscription("event://KnowledgeBase/KBOpened")]
		public void OnKBOpened(object sender, KBEventArgs e)
		{
			// Each KB open replaces the cache with one for the new KB's design model.
			m_Cache.Load(e.KnowledgeBase.DesignModel);
		}

		[EventSubscription("event://KnowledgeBase/AfterSetActiveVersion")]
		public void OnAfterSetActiveVersion(object sender, KBVersionEventArgs e)
		{
			m_Cache.Load(e.KnowledgeBase.DesignModel);
		}

		[EventSubscription("event://KnowledgeBase/AfterCloseKB")]
		public void OnAfterCloseKB(object sender, EventArgs e)
		{
			// Closing the KB releases the cache. Queries then return empty sequences and Version
			// reads 0.
			m_Cache.Load(null);
		}

		/// <summary>
		/// The objects of the current design model, read by the core's background cache (with the
		/// settings' extensions); a model other than the loaded one answers nothing.
		/// </summary>
		private sealed class ObjectsCache : IObjectsServiceCache
		{
			private readonly ObjectsService m_Service;
			/// <summary>
			/// The current background cache, null when no KB is loaded. Load replaces it as a
			/// whole, and every other member reads it through a local copy.
			/// </summary>
			private BackgroundThreadCache m_Objects;

			public ObjectsCache(ObjectsService service)
			{
				m_Service = service;
			}

			public void Load(KBModel model)
			{
				// The new cache is installed before the old one is cancelled and released. Later
				// reads of m_Objects therefore already see the new cache while the old one shuts
				// down.
				BackgroundThreadCache previous = m_Objects;
				m_Objects = model == null ? null : new BackgroundThreadCache(model, m_Service.m_Extensions);
				if (previous != null)
				{
					previous.CancelReload();
					previous.Release();
				}
				if (m_Objects != null)
					m_Objects.FullReloadAsync();
			}

			public bool IsAvailable { get { return m_Objects != null && m_Objects.IsAvailable; } }

			/// <summary>
			/// Polls every 100 ms until the cache is available, the worker state asks for
			/// cancellation, or no cache is loaded. m_Objects is read anew on each round, so a Load
			/// in between changes what is waited on. With a null state the wait cannot be
			/// cancelled.
			/// </summary>
			public bool WaitForAvailability(DoWorkEventArgs state)
			{
				while (m_Objects != null && !m_Objects.IsAvailable && !(state != null && state.Cancel))
					Thread.Sleep(100);
				return IsAvailable;
			}

			/// <summary>
			/// Reads 0 when nothing is loaded.
			/// </summary>
			public int Version { get { return m_Objects == null ? 0 : m_Objects.Version; } }

			/// <summary>
			/// Matches the model by Id. A null model, no loaded cache or another model's Id gives
			/// null, which the queries turn into an empty sequence. The local copy keeps the check
			/// and the returned cache the same even if Load swaps m_Objects meanwhile.
			/// </summary>
			private BackgroundThreadCache For(KBModel model)
			{
				BackgroundThreadCache objects = m_Objects;
				return objects != null && model != null && objects.Model.Id == model.Id ? objects : null;
			}

			public IEnumerable<IKBObject> GetAll(KBModel model)
			{
				BackgroundThreadCache objects = For(model);
				return objects == null ? Enumerable.Empty<IKBObject>() : objects.GetAll();
			}

			public IEnumerable<IKBObject> GetAll(KBModel model, Guid type)
			{
				BackgroundThreadCache objects = For(model);
				return objects == null ? Enumerable.Empty<IKBObject>() : objects.GetAll(type);
			}

			public IEnumerable<IKBObject> GetAllOrderByName(KBModel model, Guid type)
			{
				// Names are sorted with an ordinal case-insensitive comparison, so "abc" comes
				// before "Bcd".
				return GetAll(model, type).OrderBy(obj => obj.Name, StringComparer.OrdinalIgnoreCase);
			}

			public IEnumerable<IKBObject> GetByPartialName(KBModel model, Guid type, string partialName)
			{
				BackgroundThreadCache objects = For(model);
				return objects == null ? Enumerable.Empty<IKBObject>() : objects.GetByPartialName(type, partialName);
			}

			public IEnumerable<IKBObject> GetByNamePattern(KBModel model, Guid type, string namePattern)
			{
				BackgroundThreadCache objects = For(model);
				return objects == null ? Enumerable.Empty<IKBObject>() : objects.GetByNamePattern(type, namePattern);
			}

			public IEnumerable<IKBObject> GetByPartialName(KBModel model, IEnumerable<string> namespaces, string partialName)
			{
				BackgroundThreadCache objects = For(model);
				return objects == null ? Enumerable.Empty<IKBObject>() : objects.GetByPartialName(namespaces, partialName);
			}

			public IEnumerable<IKBObject> GetByNamePattern(KBModel model, IEnumerable<string> namespaces, string namePattern)
			{
				BackgroundThreadCache objects = For(model);
				return objects == null ? Enumerable.Empty<IKBObject>() : objects.GetByNamePattern(namespaces, namePattern);
			}

			/// <summary>
			/// Reads the changes since the last load; a refresh before the first load is done (which
			/// it would cancel) loads the whole model again.
			/// </summary>
			public void Refresh()
			{
				// The local copy makes the availability check and the reload act on the same
				// cache. With no cache loaded, Refresh does nothing.
				BackgroundThreadCache objects = m_Objects;
				if (objects != null && objects.IsAvailable)
					objects.SmartReloadAsync();
				else if (objects != null)
					objects.FullReloadAsync();
			}
		}
	}
}
