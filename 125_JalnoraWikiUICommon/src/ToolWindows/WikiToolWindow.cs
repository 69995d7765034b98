/*
 * Tool window hosting a CompositeWikiEditor for one model, identified to the window framework by a
 * GUID its owner sets. Initialize must run before other members, since Dirty, Save, GotoPage and
 * the object properties all dereference the editor it creates. The window copies the editor's
 * title changes into ToolName and re-raises its navigation requests as WikiNavigate. On close it
 * unregisters itself from WikiManager before the base close runs.
 */
using System;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.FrameworkDE;
using Jalnora.Udm.Framework;
using Jalnora.Wiki.UI.Common.Editors;
using Jalnora.Wiki.UI.Common.Views;
using CaldaTro.Common.Wiki;

namespace Jalnora.Wiki.UI.Common.ToolWindows
{
	/// <summary>
	/// The wiki's document window: a tool window holding a wiki editor (CompositeWikiEditor) on
	/// one page of a model. WikiManager keeps one per open page, keyed by its GUID.
	/// </summary>
	public class WikiToolWindow : AbstractToolWindow
	{
		readonly EntityKey m_ModelKey;
		CompositeWikiEditor m_Editor;
		Guid m_Guid;

		public WikiToolWindow(EntityKey modelKey)
		{
			m_ModelKey = modelKey;
		}

		public event OnWikiNavigate WikiNavigate;

		public void Initialize()
		{
			m_Editor = new CompositeWikiEditor();
			m_Editor.Dock = DockStyle.Fill;
			m_Editor.ToolNameChanged += delegate(string name) { ToolName = name; };
			// Re-raised so listeners subscribe to the window, not to the editor it creates
			// internally; with no subscribers the request is dropped.
			m_Editor.WikiNavigate += delegate(IView sender, WikiEventArgs args)
			{
				if (WikiNavigate != null)
					WikiNavigate(sender, args);
			};
			Controls.Add(m_Editor);
		}

		public Guid GUID
		{
			get { return m_Guid; }
			set { m_Guid = value; }
		}

		public override Guid Id
		{
			// Returns the GUID set through the property above, which is Guid.Empty until set.
			get { return m_Guid; }
		}

		public override bool RemoveOnClose
		{
			get { return true; }
		}

		public override void OnClose()
		{
			WikiManager.Instance.RemoveBrowser(this);
			base.OnClose();
		}

		public bool Dirty
		{
			get { return m_Editor.Dirty; }
		}

		public string ObjectType
		{
			get { return m_Editor.KBObject != null ? m_Editor.KBObject.Type.ToString() : null; }
		}

		public string ObjectName
		{
			get { return m_Editor.KBObject != null ? m_Editor.KBObject.Name : null; }
		}

		public string ObjectId
		{
			get { return m_Editor.KBObject != null ? m_Editor.KBObject.Id.ToString() : null; }
		}

		KBModel Model
		{
			// Resolved on every access against the KB that is current at that moment, so only the
			// key is stored.
			get { return KBModel.Get(UIServices.KB.CurrentKB, m_ModelKey); }
		}

		public void Save()
		{
			m_Editor.Save();
		}

		public void ResetModel()
		{
			m_Editor.ResetModel();
		}

		public void ResetAll()
		{
			m_Editor.Release();
		}

		public void ShowCategory(KBCategory category)
		{
			m_Editor.ShowCategory(category);
		}

		public void GotoPage(KBObject obj)
		{
			// Wiki pages go through the editor's page command, while any other object is opened by
			// its model, type name and name.
			if (obj is WikiPageKBObject)
				m_Editor.GotoPageCommand((WikiPageKBObject)obj);
			else
				m_Editor.GotoPage(obj.Model, obj.Type.ToString(), obj.Name);
		}

		public void GotoPage(string pageType, string pageName)
		{
			m_Editor.GotoPage(Model, pageType, pageName);
		}
	}
}
