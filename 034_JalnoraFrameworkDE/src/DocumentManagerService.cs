/*
 * m_Managers maps object types to package managers, and one manager may be registered for several
 * types. Managers removes the duplicates, so broadcast calls reach each manager once. For a type
 * with a manager, per-object calls go straight to that manager. For any other type, the service
 * works with its own DocumentWindow instances, kept by object key. The save, close and query calls
 * combine both kinds. Reload and the recent list cover only the package managers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Core.UI.Documents;
using Jalnora.Udm.Framework;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's document manager (UIServices.DocumentManager), which the start registers: it hands
	/// each call on to the document manager the packages registered for the object's type (the
	/// package host adds them once the services are enabled) and passes their events on. An object
	/// of another type it opens itself: a document window in the tabbed document area with the
	/// editors the packages register for its parts (UIServices.EditorManager).
	/// </summary>
	internal sealed class DocumentManagerService : IDocumentManagerService, IGxService
	{
		/// <summary>
		/// One manager may appear under several types; iterate through Managers to reach each only
		/// once.
		/// </summary>
		private readonly Dictionary<Guid, IDocumentManagerService> m_Managers = new Dictionary<Guid, IDocumentManagerService>();
		/// <summary>
		/// Only windows this service opened itself; each removes itself when disposed.
		/// </summary>
		private readonly Dictionary<EntityKey, DocumentWindow> m_Windows = new Dictionary<EntityKey, DocumentWindow>();

		public Guid Id { get { return UIServicesGuid.SDocumentManagerService; } }
		public event EventHandler Unload;
		public void Initialize() { }
		public void UnloadService() { if (Unload != null) Unload(this, EventArgs.Empty); }

		/// <summary>
		/// Distinct keeps a manager registered for several types from being called more than once.
		/// </summary>
		private IEnumerable<IDocumentManagerService> Managers { get { return m_Managers.Values.Distinct(); } }

		private IDocumentManagerService ManagerOf(Guid objType)
		{
			IDocumentManagerService manager;
			m_Managers.TryGetValue(objType, out manager);
			return manager;
		}

		public void AddDocumentManager(Guid objType, IDocumentManagerService manager)
		{
			// Events are subscribed only the first time a manager is seen, so each event is
			// forwarded once. Registering a type again just replaces its entry.
			if (!Managers.Contains(manager))
			{
				manager.BeforeSaveDocument += (sender, e) => { if (BeforeSaveDocument != null) BeforeSaveDocument(sender, e); };
				manager.AfterSaveDocument += (sender, e) => { if (AfterSaveDocument != null) AfterSaveDocument(sender, e); };
				manager.BeforeOpenDocument += (sender, e) => { if (BeforeOpenDocument != null) BeforeOpenDocument(sender, e); };
				manager.AfterOpenDocument += (sender, e) => { if (AfterOpenDocument != null) AfterOpenDocument(sender, e); };
				manager.DocumentPartEditorCreated += (sender, e) => { if (DocumentPartEditorCreated != null) DocumentPartEditorCreated(sender, e); };
			}
			m_Managers[objType] = manager;
		}

		/// <summary>
		/// False when no package opens objects of that type and no package edits any of its parts.
		/// </summary>
		public bool OpenDocument(KBObject kbObject, OpenDocumentOptions options)
		{
			IDocumentManagerService manager = ManagerOf(kbObject.Type);
			if (manager != null)
				return manager.OpenDocument(kbObject, options);

			DocumentWindow window;
			// An open window is only activated, without raising the open events again.
			if (!m_Windows.TryGetValue(kbObject.Key, out window))
			{
				GxDocument document = new GxDocument(kbObject);
				DocumentCancelEventArgs opening = new DocumentCancelEventArgs(document);
				if (BeforeOpenDocument != null)
					BeforeOpenDocument(this, opening);
				// A cancelled open creates no window.
				if (opening.Cancel)
					return false;
				List<KeyValuePair<IGxDocumentPart, IGxView>> views = document.GetDocumentParts()
					.Select(part => new KeyValuePair<IGxDocumentPart, IGxView>(part, UIServices.EditorManager.GetEditor(part.Type)))
					.Where(view => view.Value != null).ToList();
				// Parts without an editor are dropped, and with none left nothing opens.
				// BeforeOpenDocument has still been raised in that case.
				if (views.Count == 0)
					return false;
				window = new DocumentWindow(document, views);
				m_Windows[kbObject.Key] = window;
				// The window removes itself on dispose, so a later open builds a new one.
				window.Disposed += (sender, e) => m_Windows.Remove(kbObject.Key);
				MdiMainWindow.Environment.AddWindow(window, true);
				if (AfterOpenDocument != null)
					AfterOpenDocument(this, new DocumentEventArgs(document));
			}
			else
				window.Activate();
			// The part option applies to a new window and to one already open.
			if (options != null && options.Part != Guid.Empty)
				window.ShowPart(options.Part);
			return true;
		}

		public bool SaveAll(bool showUI)
		{
			bool saved = true;
			foreach (IDocumentManagerService manager in Managers.ToList())
				saved &= manager.SaveAll(showUI);
			foreach (DocumentWindow window in m_Windows.Values.ToList())
				saved &= window.Document.Save();
			return saved;
		}

		public bool Save(bool showUI, IEnumerable<EntityKey> kbObjs)
		{
			bool saved = true;
			// Keys whose type has no manager are skipped here, so the service's own windows are
			// not saved by this call. Each manager gets one call with all of its keys.
			foreach (IGrouping<IDocumentManagerService, EntityKey> keys in kbObjs.Where(key => ManagerOf(key.Type) != null).GroupBy(key => ManagerOf(key.Type)).ToList())
				saved &= keys.Key.Save(showUI, keys.ToList());
			return saved;
		}

		public bool Save(bool showUI, KBObject kbObject)
		{
			IDocumentManagerService manager = ManagerOf(kbObject.Type);
			DocumentWindow window;
			if (manager == null && m_Windows.TryGetValue(kbObject.Key, out window))
				return window.Document.Save();
			// With no manager and no own window there is nothing to save, which counts as success.
			return manager == null || manager.Save(showUI, kbObject);
		}

		public bool CloseAll()
		{
			bool closed = true;
			foreach (IDocumentManagerService manager in Managers.ToList())
				closed &= manager.CloseAll();
			foreach (DocumentWindow window in m_Windows.Values.ToList())
				closed &= window.Close();
			return closed;
		}

		public bool IsOpenable(KBObjectDescriptor descriptor)
		{
			IDocumentManagerService manager = ManagerOf(descriptor.Id);
			return manager != null && manager.IsOpenable(descriptor);
		}

		public bool IsOpenDocument(KBObject obj, out IGxDocument documentInfo)
		{
			documentInfo = null;
			IDocumentManagerService manager = ManagerOf(obj.Type);
			DocumentWindow window;
			if (manager == null && m_Windows.TryGetValue(obj.Key, out window))
				documentInfo = window.Document;
			// A window found among the service's own windows answers at once; otherwise the type's
			// manager is asked.
			return documentInfo != null || manager != null && manager.IsOpenDocument(obj, out documentInfo);
		}

		public bool IsOpenDocument(KBObject obj)
		{
			IGxDocument documentInfo;
			return IsOpenDocument(obj, out documentInfo);
		}

		public IEnumerable<KBObject> OpenedDocuments()
		{
			return Managers.SelectMany(manager => manager.OpenedDocuments()).Concat(m_Windows.Values.Select(window => window.Document.Object)).ToList();
		}

		public IEnumerable<IRecentKBObject> RecentOpenedDocuments()
		{
			// Only the managers keep a recent list; the service's own windows add nothing here.
			return Managers.SelectMany(manager => manager.RecentOpenedDocuments()).ToList();
		}

		public bool CloseDocument(KBObject obj)
		{
			IDocumentManagerService manager = ManagerOf(obj.Type);
			DocumentWindow window;
			if (manager == null && m_Windows.TryGetValue(obj.Key, out window))
				return window.Close();
			return manager == null || manager.CloseDocument(obj);
		}

		public bool CloseDocument(KBObject obj, bool discardChanges)
		{
			IDocumentManagerService manager = ManagerOf(obj.Type);
			DocumentWindow window;
			// discardChanges is not passed on when closing one of the service's own windows.
			if (manager == null && m_Windows.TryGetValue(obj.Key, out window))
				return window.Close();
			return manager == null || manager.CloseDocument(obj, discardChanges);
		}

		public void ReloadOpenObject(KBObject obj)
		{
			// Objects shown in the service's own windows are not reloaded.
			IDocumentManagerService manager = ManagerOf(obj.Type);
			if (manager != null)
				manager.ReloadOpenObject(obj);
		}

		public void ReloadOpenObjects()
		{
			foreach (IDocumentManagerService manager in Managers.ToList())
				manager.ReloadOpenObjects();
		}

		public event EventHandler<DocumentCancelEventArgs> BeforeSaveDocument;
		public event EventHandler<DocumentEventArgs> AfterSaveDocument;
		public event EventHandler<DocumentCancelEventArgs> BeforeOpenDocument;
		public event EventHandler<DocumentEventArgs> AfterOpenDocument;
		public event EventHandler<DocumentPartEventArgs> DocumentPartEditorCreated;
	}
}
