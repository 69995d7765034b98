using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.FrameworkDE.Controls;

namespace Jalnora.FrameworkDE
{
	/// <summary>
	/// The window of a KB object's document that the IDE's document manager opens in the tabbed
	/// document area: one page per part a package edits, holding that package's editor of the part.
	/// Closing the window disposes it and then releases its editors. A command goes to the active
	/// editor; the core Save (enabled once the document is dirty) and SaveAll the window runs itself.
	/// </summary>
	internal sealed class DocumentWindow : MultipleViews, IDocumentView, ICommandTarget
	{
		private readonly IGxDocument m_Document;
		private readonly List<IGxView> m_Views = new List<IGxView>();

		public DocumentWindow(IGxDocument document, IEnumerable<KeyValuePair<IGxDocumentPart, IGxView>> views)
		{
			m_Document = document;
			this.Text = document.Title;
			foreach (KeyValuePair<IGxDocumentPart, IGxView> view in views)
			{
				GxTabPage page = new GxTabPage();
				page.Title = view.Key.Name;
				page.Tag = view.Key.Type;
				Control editor = (Control)view.Value;
				editor.Dock = DockStyle.Fill;
				page.Controls.Add(editor);
				AddPage(page);
				// The view is initialised, then given its document part once it stands in the window.
				view.Value.Initialize(new OpenInformation(false));
				view.Value.Viewed = view.Key;
				m_Views.Add(view.Value);
			}
			this.Disposed += (sender, e) => m_Views.ForEach(view => view.Release());
		}

		public IGxDocument Document { get { return m_Document; } }

		public IGxView ActiveView { get { return ActiveChildControl as IGxView; } }

		/// <summary>
		/// The page of the part type given, when the document has one.
		/// </summary>
		public void ShowPart(Guid partType)
		{
			Crownwood.Magic.Controls.TabPage page = Views.FirstOrDefault(view => partType.Equals(view.Tag));
			if (page != null)
				ActiveTab = page;
		}

		public void ActivateView()
		{
			IGxView view = ActiveView;
			if (view != null)
				view.Activate();
		}

		public new bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			if (base.QueryState(cmdKey, commandData, ref status))
				return true;
			if (cmdKey != CommandKeys.Core.Save && cmdKey != CommandKeys.Core.SaveAll)
				return false;
			if (m_Document.Dirty || cmdKey == CommandKeys.Core.SaveAll)
				status.Enable();
			return true;
		}

		public new bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			if (base.Exec(cmdKey, commandData))
				return true;
			if (cmdKey == CommandKeys.Core.SaveAll)
				return UIServices.DocumentManager.SaveAll(true);
			if (cmdKey != CommandKeys.Core.Save)
				return false;
			m_Views.ForEach(view => view.BeforeSaveDocument());
			return m_Document.Save();
		}

		public new bool Close()
		{
			base.Close();
			return IsDisposed;
		}
	}
}
