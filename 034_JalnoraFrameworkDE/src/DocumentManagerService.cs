using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Udm.Framework;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The IDE's document manager (UIServices.DocumentManager), which the start registers: it hands
	/// each call on to the document manager the packages registered for the object's type (the
	/// package host adds them once the services are enabled) and passes their events on.
	/// </summary>
	internal sealed class DocumentManagerService : IDocumentManagerService, IGxService
	{
		private readonly Dictionary<Guid, IDocumentManagerService> m_Managers = new Dictionary<Guid, IDocumentManagerService>();

		public Guid Id { get { return UIServicesGuid.SDocumentManagerService; } }
		public event EventHandler Unload;
		public void Initialize() { }
		public void UnloadService() { if (Unload != null) Unload(this, EventArgs.Empty); }

		private IEnumerable<IDocumentManagerService> Managers { get { return m_Managers.Values.Distinct(); } }

		private IDocumentManagerService ManagerOf(Guid objType)
		{
			IDocumentManagerService manager;
			m_Managers.TryGetValue(objType, out manager);
			return manager;
		}

		public void AddDocumentManager(Guid objType, IDocumentManagerService manager)
		{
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
		/// False when no package opens objects of that type.
		/// </summary>
		public bool OpenDocument(KBObject kbObject, OpenDocumentOptions options)
		{
			IDocumentManagerService manager = ManagerOf(kbObject.Type);
			return manager != null && manager.OpenDocument(kbObject, options);
		}

		public bool SaveAll(bool showUI)
		{
			bool saved = true;
			foreach (IDocumentManagerService manager in Managers.ToList())
				saved &= manager.SaveAll(showUI);
			return saved;
		}

		public bool Save(bool showUI, IEnumerable<EntityKey> kbObjs)
		{
			bool saved = true;
			foreach (IGrouping<IDocumentManagerService, EntityKey> keys in kbObjs.Where(key => ManagerOf(key.Type) != null).GroupBy(key => ManagerOf(key.Type)).ToList())
				saved &= keys.Key.Save(showUI, keys.ToList());
			return saved;
		}

		public bool Save(bool showUI, KBObject kbObject)
		{
			IDocumentManagerService manager = ManagerOf(kbObject.Type);
			return manager == null || manager.Save(showUI, kbObject);
		}

		public bool CloseAll()
		{
			bool closed = true;
			foreach (IDocumentManagerService manager in Managers.ToList())
				closed &= manager.CloseAll();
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
			return manager != null && manager.IsOpenDocument(obj, out documentInfo);
		}

		public bool IsOpenDocument(KBObject obj)
		{
			IGxDocument documentInfo;
			return IsOpenDocument(obj, out documentInfo);
		}

		public IEnumerable<KBObject> OpenedDocuments()
		{
			return Managers.SelectMany(manager => manager.OpenedDocuments()).ToList();
		}

		public IEnumerable<IRecentKBObject> RecentOpenedDocuments()
		{
			return Managers.SelectMany(manager => manager.RecentOpenedDocuments()).ToList();
		}

		public bool CloseDocument(KBObject obj)
		{
			IDocumentManagerService manager = ManagerOf(obj.Type);
			return manager == null || manager.CloseDocument(obj);
		}

		public bool CloseDocument(KBObject obj, bool discardChanges)
		{
			IDocumentManagerService manager = ManagerOf(obj.Type);
			return manager == null || manager.CloseDocument(obj, discardChanges);
		}

		public void ReloadOpenObject(KBObject obj)
		{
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
