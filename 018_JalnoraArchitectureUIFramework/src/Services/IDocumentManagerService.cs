/*
 * Declares the service that opens, saves, closes and reloads KBObject documents and reports which
 * are open or recently opened. Managers for a specific object type Guid are added through the same
 * interface. The before-open and before-save events carry DocumentCancelEventArgs, the after
 * events DocumentEventArgs, and a separate event reports each created part editor.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;

namespace Jalnora.Architecture.UI.Framework.Services
{
	public interface IDocumentManagerService
	{
		void AddDocumentManager(Guid objType, IDocumentManagerService manager);

		bool OpenDocument(KBObject kbObject, OpenDocumentOptions options);
		bool SaveAll(bool showUI);
		bool Save(bool showUI, IEnumerable<Udm.Framework.EntityKey> kbObjs);
		bool Save(bool showUI, KBObject kbObject);
		bool CloseAll();
		bool IsOpenable(Jalnora.Architecture.Common.Descriptors.KBObjectDescriptor descriptor);
		/// <summary>
		/// This overload also hands back the open document through the out parameter.
		/// </summary>
		bool IsOpenDocument(KBObject obj, out IGxDocument documentInfo);
		bool IsOpenDocument(KBObject obj);
		IEnumerable<KBObject> OpenedDocuments();
		IEnumerable<IRecentKBObject> RecentOpenedDocuments();
		bool CloseDocument(KBObject obj);
		bool CloseDocument(KBObject obj, bool discardChanges);
		void ReloadOpenObject(KBObject obj);
		void ReloadOpenObjects();
		event EventHandler<DocumentCancelEventArgs> BeforeSaveDocument;
		event EventHandler<DocumentEventArgs> AfterSaveDocument;
		event EventHandler<DocumentCancelEventArgs> BeforeOpenDocument;
		event EventHandler<DocumentEventArgs> AfterOpenDocument;
		event EventHandler<DocumentPartEventArgs> DocumentPartEditorCreated;
	}
}
