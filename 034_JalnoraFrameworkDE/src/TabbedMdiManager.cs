/*
 * Adds a context help keyword while the mouse is over an MDI tab that hosts a tool window, and
 * takes it away again when the mouse leaves. m_HelpKeyword holds the single keyword this manager
 * has currently contributed. On enter it is added or swapped in, and on leave it is removed and
 * cleared.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabbedMdi;
using Infragistics.Win.UltraWinTabControl;
using Jalnora.Architecture.UI.Framework.Services;

namespace Jalnora.FrameworkDE
{
	public class TabbedMdiManager : UltraTabbedMdiManager
	{
		/// <summary>
		/// This was implemented for ToolWindows' HHelp.
		/// </summary>

		private string m_HelpKeyword;

		public TabbedMdiManager()
			: base()
		{
		}

		private void InitializeComponent()
		{
			((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
		}

		protected override void OnMouseEnterElement(UIElementEventArgs e)
		{
			base.OnMouseEnterElement(e);
			// Only tab elements are considered, and only while help is available.
			if (e.Element is Infragistics.Win.UltraWinTabs.TabItemUIElement && Jalnora.Architecture.UI.Framework.Services.UIServices.IsHelpAvailable)
			{
				Infragistics.Win.UltraWinTabs.TabItemUIElement el = (Infragistics.Win.UltraWinTabs.TabItemUIElement)e.Element;
				string keyword = null;
				if (el.TabItem is MdiTab)
				{
					MdiTab tab = (MdiTab)el.TabItem;
					// For a tool window control of type X, found through the form's first control,
					// the keyword becomes "toolwindow.X".
					if (tab.Form != null && tab.Form.Controls != null && tab.Form.Controls.Count > 0)
					{
						if (tab.Form.Controls[0] is Infragistics.Win.UltraWinDock.DockableWindow)
						{
							Infragistics.Win.UltraWinDock.DockableWindow wnd = (Infragistics.Win.UltraWinDock.DockableWindow)tab.Form.Controls[0];
							if (wnd.Pane != null)
							{
								if (wnd.Pane.Control is AbstractToolWindow)
								{
									keyword = "toolwindow." + wnd.Pane.Control.GetType().Name;
								}
							}
						}
					}
				}
				if (!String.IsNullOrEmpty(keyword))
				{
					// An active keyword is replaced rather than added to, so at most one keyword
					// from this manager is present at a time.
					if (String.IsNullOrEmpty(m_HelpKeyword))
					{
						UIServices.Help.AddKeyword(keyword);
					}
					else
					{
						UIServices.Help.ReplaceKeyword(m_HelpKeyword, keyword);
					}
					m_HelpKeyword = keyword;
				}
			}
		}

		protected override void OnMouseLeaveElement(UIElementEventArgs e)
		{
			base.OnMouseLeaveElement(e);
			// Leaving a tab removes the keyword without checking whether help is still available.
			if (!String.IsNullOrEmpty(m_HelpKeyword) && e.Element is Infragistics.Win.UltraWinTabs.TabItemUIElement)
			{
				UIServices.Help.RemoveKeyword(m_HelpKeyword);
				m_HelpKeyword = null;
			}
		}

	}
}
