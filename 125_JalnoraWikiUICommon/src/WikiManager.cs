using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Wiki.UI.Common.ToolWindows;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.Common.Design;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Wiki.Services;
using Jalnora.Architecture.Common.Services;
using Jalnora.Wiki.UI.Common.Views;
using System.Windows.Forms;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Wiki;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.UI.Framework.Packages;

namespace Jalnora.Wiki.UI.Common
{
	/// <summary>
	/// This class is the responsible to open and left opened wiki documents and shows the content in the tool window
	/// </summary>
	public class WikiManager : IDocumentManagerService
	{
		/// <summary>
		/// Only one manager exists per process; the editor registry below is static too, so every
		/// caller shares the same set of open wiki windows.
		/// </summary>
		private static WikiManager m_Single; //Singleton instance
		/// <summary>
		/// Keyed by each window's Id, which is assumed to be the GUID set just before registration.
		/// Windows must leave this map through RemoveBrowser, or they will keep being reused.
		/// </summary>
		private static Dictionary<Guid, WikiToolWindow> m_browsers = new Dictionary<Guid, WikiToolWindow>();
		
		private FilesToolWindow m_fileList;
		private static WikiPageProvider m_Provider;

		internal const string OPTION_SHOW_BROWSER_AFTER_SAVE = "Wiki_Show_Browser_After_Save";

		/// <summary>
		/// Gets the singleton instanc e of this class.
		/// </summary>
		public static WikiManager Instance
		{
			get 
			{
				// Lazy creation without locking, so the first call has to come from the UI thread.
				if (m_Single == null) 
				{
					m_Single = new WikiManager();
				}
				return m_Single;
			}
		}

		public static WikiPageProvider Provider
		{
			get
			{
				if (m_Provider == null)
				{
					m_Provider = new WikiPageProvider();
				}
				return m_Provider;
			}
		}

		public static void ResetModel()
		{
			foreach (WikiToolWindow editor in m_browsers.Values)
			{
				editor.ResetModel();
			}
		}

		/// <summary>
		/// This clears the registry after resetting, so later Show calls always create new windows
		/// instead of reusing the reset ones.
		/// </summary>
		public static void ResetAll()
		{
			foreach (WikiToolWindow editor in m_browsers.Values)
			{
				editor.ResetAll();
			}
			m_browsers.Clear();
		}


		#region IWikiManager Members

		/// <summary>
		/// Shows a category wiki page
		/// </summary>
		/// <param name="category">Category to be editted.</param>
		public void Show(KBCategory category)
		{
			WikiToolWindow editor = GetEditorToolWindow(category);
			// A dirty editor keeps its unsaved text. The window is still focused by
			// GetEditorToolWindow, but it does not navigate to the category.
			if (!editor.Dirty)
			{
				editor.ShowCategory(category);
			}
		}

		public void Show()
		{
			// The main page has a fixed Guid. When it is not found, a page is built in memory with
			// that Guid and shown, and nothing here saves it.
			KBObject mainPage = UIServices.KB.CurrentModel.Objects.Get(MainPageDefaults.Guid);
			if (mainPage == null)
			{
				//Creates main page
				mainPage = KBObject.Create<WikiPageKBObject>(UIServices.KB.CurrentModel);
				mainPage.Name = MainPageDefaults.Name;
				// The property is set silently, so setting it on the new page raises no change
				// notification.
				mainPage.SilentSetPropertyValue("IsMain", true);
				mainPage.Guid = MainPageDefaults.Guid;
			}

			Show(mainPage);
		}

		public void Show(string pageName)
		{
			// Only a dot after the first character is treated as a Type.Name separator. For
			// example, "Procedure.Foo" shows type "Procedure" and name "Foo". A leading dot, as in
			// ".Foo", falls through and is used as a name with an empty type. Anything after a
			// second dot is dropped.
			if (pageName.IndexOf(".") > 0)
			{
				string[] res = pageName.Split('.');
				Show(res[0], res[1]); //Type.Name
				return;
			}
			Show("", pageName);
		}
		/// <summary>
		/// Shows the KBObject Wiki page
		/// </summary>
		/// <param name="obj">KBObject</param>
		public void Show(KBObject obj)
		{
			WikiToolWindow editor = GetEditorToolWindow(obj);
			if (!editor.Dirty) //Keeps the dirty info editing
			{
				editor.GotoPage(obj);
			}
		}

		public void OpenNewTab(KBObject obj)
		{
			// Unlike Show, this never reuses an idle editor. It still returns an editor that
			// already shows this page rather than opening a duplicate.
			WikiToolWindow editor = GetNewEditorToolWindow(obj.Type.ToString(), obj.Name);
			editor.GotoPage(obj);
		}

		/// <summary>
		/// Shows the (type,name) KBObject Wiki page
		/// </summary>
		/// <param name="pageType">KBObject type as string</param>
		/// <param name="pageName">KBObject name or id as string</param>
		public void Show(string pageType, string pageName)
		{
			//Show wiki page
			WikiToolWindow editor = GetEditorToolWindow(pageType, pageName);
			if (!editor.Dirty) //Keeps the dirty info editing
			{
				editor.GotoPage(pageType, pageName);
			}
		}

		/// <summary>
		/// Shows the known file list.
		/// </summary>
		public void ShowFileList()
		{
			EnsureFilesToolWindow();
		}

		/// <summary>
		/// Hides the wiki editor window.
		/// </summary>
		public void Hide()
		{
		}

		/// <summary>
		/// Shows the version.
		/// Render the content in the browser
		/// </summary>
		/// <param name="part">Part.</param>
		public void ShowVersion(KBObjectPart part)
		{
			IToolWindowsService winSvr = UIServices.ToolWindows;
			SimpleBrowserToolWindow browser = new SimpleBrowserToolWindow();
			browser.ShowVersion(part);
			winSvr.AddMdiToolWindow(browser);
		}

		/// <summary>
		/// Shows the diff.
		/// </summary>
		/// <param name="part1">Part1.</param>
		/// <param name="part2">Part2.</param>
		public void ShowDiff(KBObjectPart part1, KBObjectPart part2)
		{
			IToolWindowsService winSvr = UIServices.ToolWindows;
			SimpleBrowserToolWindow browser = new SimpleBrowserToolWindow();
			browser.ShowDiff(part1, part2);
			winSvr.AddMdiToolWindow(browser);
		}
		#endregion

		#region Local Methods

		private void EnsureFilesToolWindow()
		{
			IToolWindowsService winSvr = UIServices.ToolWindows;
			// ShowToolWindow returns false when the window is not yet registered. In that case it
			// is added first so that the focus call below can find it.
			if (!winSvr.ShowToolWindow(typeof(FilesToolWindow).GUID))
			{
				winSvr.AddMdiToolWindow(FileList);
			}
			winSvr.FocusToolWindow(typeof(FilesToolWindow).GUID);
		}

		/// <summary>
		/// Determines whether the page with type and name is open.
		/// </summary>
		/// <param name="pageType">Type of the page.</param>
		/// <param name="pageName">Name of the page.</param>
		/// <returns></returns>
		private bool TryGetOpenEditor(string pageType, string pageName, out WikiToolWindow editor)
		{
			editor = null;
			foreach (Guid id in m_browsers.Keys)
			{
                // The type has to match exactly. The page part matches either the name or the id
                // string, which lets item_ItemClick find pages by id.
                if (m_browsers[id].ObjectType == pageType
                    && (m_browsers[id].ObjectName == pageName || m_browsers[id].ObjectId == pageName))
				{
					editor = m_browsers[id];
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Whatever remove it from the collection
		/// </summary>
		/// <param name="browser">Browser.</param>
		internal void RemoveBrowser(WikiToolWindow browser)
		{
			// If the browser is not registered, key stays Guid.Empty, and the removal is skipped
			// unless some entry were keyed by Guid.Empty.
			Guid key = Guid.Empty;
			foreach (Guid id in m_browsers.Keys)
			{
				if (m_browsers[id] == browser)
				{
					key = id;
					break;
				}
			}
			if (m_browsers.ContainsKey(key))
				m_browsers.Remove(key);
		}

		/// <summary>
		/// Gets the Wiki editor able to edit the obj.
		/// </summary>
		/// <param name="obj">Object</param>
		/// <returns></returns>
		private WikiToolWindow GetEditorToolWindow(KBObject obj)
		{
			return GetEditorToolWindow(obj.Type.ToString(), obj.Name);
		}

		/// <summary>
		/// This mirrors GetEditorToolWindow but skips the search for a clean editor, so an idle
		/// window is not taken over.
		/// </summary>
		private WikiToolWindow GetNewEditorToolWindow(string pageType, string pageName)
		{
			// If there's an open edtor with the same page, selects it
			WikiToolWindow editor = null;
			if (TryGetOpenEditor(pageType, pageName, out editor))
			{
				SelectEditor(editor);
				return editor;
			}

			// Creates a new editor in the toolwindow set

			editor = new WikiToolWindow(UIServices.KB.CurrentModel.Key);
			editor.Initialize();
			// The GUID has to be assigned before the Add below, because the registry key is read
			// from editor.Id.
			editor.GUID = Guid.NewGuid();
			editor.WikiNavigate += new OnWikiNavigate(editor_WikiNavigate);
			m_browsers.Add(editor.Id, editor);
			SelectEditor(editor);
			return editor;
		}

		/// <summary>
		/// Gets the Wiki editor associated to the page of type pageType and name pageName
		/// First lookup the currently opened WikiEditors
		/// </summary>
		/// <param name="pageType">Page Type</param>
		/// <param name="pageName">Page Name</param>
		/// <returns>The wiki editor</returns>
		private WikiToolWindow GetEditorToolWindow(string pageType, string pageName)
		{
			// If there's an open edtor with the same page, selects it
			WikiToolWindow editor = null;
			if (!TryGetOpenEditor(pageType, pageName, out editor))
			{
                // If not, looks for an empty WikiToolWindow
                foreach (Guid id in m_browsers.Keys)
                {
                    // The first clean editor in dictionary order is reused for the new page, and
                    // its current page is replaced.
                    if (!m_browsers[id].Dirty) //Not dirty browser could share his wiki page
                    {
                        editor = m_browsers[id];
                        break;
                    }
                }
			}
			// if there isn't one or it is actually dirty, creates a new one
			if (editor == null)
			{
				editor = new WikiToolWindow(UIServices.KB.CurrentModel.Key);
				editor.Initialize();
				editor.GUID = Guid.NewGuid();
				editor.WikiNavigate += new OnWikiNavigate(editor_WikiNavigate);
				m_browsers.Add(editor.Id, editor);
			}
			SelectEditor(editor);
			return editor;
		}

		/// <summary>
		/// Selects the WikiEditor.
		/// </summary>
		/// <param name="editor">Editor.</param>
		private static void SelectEditor(WikiToolWindow editor)
		{
			IToolWindowsService winSvr = UIServices.ToolWindows;
			// ShowToolWindow fails for a window not yet added to the host. In that case it is
			// added first and then focused again.
			if (!winSvr.ShowToolWindow(editor.Id))
			{
				winSvr.AddMdiToolWindow(editor);
				winSvr.FocusToolWindow(editor.Id);
			}
		}

		// Occurs when a WikiToolWindow navigates
		private void editor_WikiNavigate(IView sender, WikiEventArgs args)
		{
		}

		internal class PartPair
		{
			internal KBObjectPart Part1;
			internal KBObjectPart Part2;

			internal PartPair(KBObjectPart part1, KBObjectPart part2)
			{
				Part1 = part1;
				Part2 = part2;
			}
		}

		/// <summary>
		/// Executed when the user clicked on a KBObject name in any of the menu lists
		/// </summary>
		/// <param name="sender">The clicked item</param>
		/// <param name="e">Arguments</param>
		private void item_ItemClick(object sender, EventArgs e)
		{
			//Show new wiki page
			IMenuListItem item = sender as IMenuListItem;
			KBObject obj = item.Tag as KBObject;
			if (obj == null)
				return;
			// The Id is passed instead of the Name, and this works because TryGetOpenEditor also
			// compares against ObjectId.
			Show(obj.Type.ToString(), obj.Id.ToString());
		}

		//Shows the version of the clicked part
		private void item_ItemClickShowVersion(object sender, EventArgs e)
		{
			IMenuListItem item = sender as IMenuListItem;
			ShowVersion(item.Tag as KBObjectPart);
		}

		//Shows the diff of the clicked part pair
		private void item_ItemClickShowDiff(object sender, EventArgs e)
		{
			IMenuListItem item = sender as IMenuListItem;
			PartPair pair = item.Tag as PartPair;
			this.ShowDiff(pair.Part1, pair.Part2);
		}

		private FilesToolWindow FileList
		{
			get
			{
				if (m_fileList == null)
				{
					m_fileList = new FilesToolWindow(UIServices.KB.CurrentModel);
					m_fileList.Initialize();
				}
				return m_fileList;
			}
		}

		#endregion

		#region IDocumentManagerService Members

		public void AddDocumentManager(Guid type, IDocumentManagerService manager)
		{
			return; //Not supported
		}


		/// <summary>
		/// Always reports success. Show may leave a dirty editor on its old page without navigating
		/// to obj.
		/// </summary>
		public bool OpenDocument(KBObject obj, OpenDocumentOptions options)
		{
			Show(obj);
			return true;
		}

		public IEnumerable<KBObject> OpenedDocuments()
		{
			// Windows that have nothing selected, or whose selection is not a KBObject, are left
			// out.
			return (from window in m_browsers.Values
						 select (object)window.SelectedObject into obj
						 where obj != null && obj is KBObject
						 select obj).Cast<KBObject>();
		}

		public IEnumerable<IRecentKBObject> RecentOpenedDocuments()
		{
			throw new Exception("Not yet implemented");
		}

		public bool CloseDocument(KBObject obj)
		{
			throw new Exception("Not yet implemented");
		}

		public bool CloseDocument(KBObject obj, bool discardChanges)
		{
			throw new Exception("Not yet implemented");
		}

		public void ReloadOpenObjects()
		{
			throw new Exception("Not yet implemented");
		}

		public void ReloadOpenObject(KBObject obj)
		{
			throw new Exception("Not yet implemented");
		}

		public bool SaveAll(bool showUI)
		{
			//Save page content of all WikiToolWindows
			foreach (WikiToolWindow w in m_browsers.Values)
			{
				// Every registered window is saved, whether or not it is dirty, and true is
				// returned whatever the individual saves do.
				w.Save();
			}
			return true;
		}

		public bool Save(bool showUI, IEnumerable<EntityKey> kbObjs)
		{
			// The key list is ignored, so every open wiki page is saved.
			return SaveAll(showUI);
		}

		public bool Save(bool showUI, KBObject kbObject)
		{
			return UIServices.Objects.Save(kbObject);
		}

		public bool CloseAll()
		{
			return true;
		}

		public bool IsOpenable(KBObjectDescriptor obj)
		{
			return true;
		}

		public bool IsOpenDocument(KBObject obj, out IGxDocument documentInfo)
		{
			documentInfo = null;
			return false;
		}

		public bool IsOpenDocument(KBObject obj)
		{
			return false;
		}

		private void DummyEventCalls()
		{
			// Even if the packages can subscribe to the WikiManager events and listen to
			// BeforeOpenDocument, AfterOpenDocument, etc, that would be meaningless as
			// long as none of these is ever raised.
			// These no-op checks only keep the compiler from warning about unused events.
			if (BeforeOpenDocument != null) { }
			if (AfterOpenDocument != null) { }
			if (BeforeSaveDocument != null) { }
			if (AfterSaveDocument != null) { }
		}
		public event EventHandler<DocumentCancelEventArgs> BeforeOpenDocument;
		public event EventHandler<DocumentEventArgs> AfterOpenDocument;
		public event EventHandler<DocumentCancelEventArgs> BeforeSaveDocument;
		public event EventHandler<DocumentEventArgs> AfterSaveDocument;
		public event EventHandler<DocumentPartEventArgs> DocumentPartEditorCreated;

		#endregion

	}

	public enum Mode
	{
		PartEditor,
		WikiEditor
	}
}
