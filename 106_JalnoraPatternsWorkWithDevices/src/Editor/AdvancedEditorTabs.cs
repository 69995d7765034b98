/*
 * Hosts several inner editors in a tab control, one editor per page, and forwards editor-state,
 * positioning and fragment-loading calls to them. The active editor is the first control on the
 * selected page, or on the first page when nothing is selected. State queries reach only that
 * editor, while load notifications reach every page. Positioning first routes known position types
 * to a matching editor type and selects its tab, then offers the position to each page in order.
 */
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Location;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Crownwood.Magic.Controls;
using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class AdvancedEditorTabs : EditorContainerFixed, IEditorWithState, IPositionableTabs, IPatternFragmentLoader
    {
        private TabControl m_TabControl;
		
        public AdvancedEditorTabs()
		{
			this.InitializeComponent();
		}

		private void InitializeComponent()
		{
			this.m_TabControl = new TabControl();
			this.m_TabControl.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_TabControl
			// 
			this.m_TabControl.Appearance = TabControl.VisualAppearance.MultiBox;
			this.m_TabControl.Dock = DockStyle.Fill;
			this.m_TabControl.AllowDrop = true;
			this.m_TabControl.SelectionChanged += new EventHandler(TabControl_SelectionChanged);
			// 
			// AdvancedEditorTabs
			// 
			this.Controls.Add(this.m_TabControl);
			this.AllowDrop = true;
			this.Dock = DockStyle.Fill;
			this.m_TabControl.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Falls back to the first page so ActiveEditor resolves even before any tab is selected;
		/// it is null only when there are no pages.
		/// </summary>
		private TabPage CurrentTab
		{
			get
			{
				if (m_TabControl.SelectedTab != null)
                {
                    return m_TabControl.SelectedTab;
                }
                if (m_TabControl.TabPages.Count > 0)
                {
                    return (TabPage)m_TabControl.TabPages[0];
                }
                return null;
			}
		}

		/// <summary>
		/// ActiveEditor already reflects the new tab here, so UpdateControl refreshes the editor
		/// just shown; its boolean result is ignored.
		/// </summary>
		private void TabControl_SelectionChanged(object sender, System.EventArgs e)
		{
			this.UpdateControl();
            TriggerEditorFocusChanged();
		}

		/// <summary>
		/// The editor becomes the page's only control, and other members read Controls[0] as that
		/// page's editor.
		/// </summary>
		public void AddTab(string caption, Icon icon, Control editor)
		{
			editor.Dock = DockStyle.Fill;
			RegisterInnerEditor(editor);
			TabPage tabPage = new TabPage();
			tabPage.Title = caption;
			tabPage.Icon = icon;
			tabPage.Controls.Add(editor);
			tabPage.ColorTab = Color.White;
			tabPage.Location = new Point(0, 0);

			this.m_TabControl.TabPages.Add(tabPage);
			// Only the first page added is selected automatically; later tabs leave the current
			// selection unchanged.
			if (m_TabControl.TabPages.Count == 1)
			{
				tabPage.Selected = true;
			}
		}

		public void Release()
		{
		}

		protected override Control ActiveEditor
		{
			get
			{
				// Null when there are no pages or the current page holds no control.
				if (CurrentTab == null || CurrentTab.Controls.Count <= 0)
				{
					return null;
				}

				return CurrentTab.Controls[0];
			}
		}

		/// <summary>
		/// Disposes only each page's first control, then empties the page collection, after base
		/// disposal has run.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);

			if (disposing)
			{
				foreach (TabPage cur in m_TabControl.TabPages)
				{
					if (cur.Controls.Count > 0)
					{
						cur.Controls[0].Dispose();
					}
				}

				m_TabControl.TabPages.Clear();
			}
		}

        #region IEditorWithState Members

        /// <summary>
        /// Reads and writes go to the active editor only; if it does not implement
        /// IEditorWithState, the getter yields null and the setter does nothing.
        /// </summary>
        public PatternInstanceElement SelectedElement
        {
            get
            {
                IEditorWithState editor = ActiveEditor as IEditorWithState;
                return (editor != null ? editor.SelectedElement : null);
            }
            set
            {
                IEditorWithState editor = ActiveEditor as IEditorWithState;
                if (editor != null)
                {
                    editor.SelectedElement = value;
                }
            }
        }

        public PatternInstanceElement RootElement
        {
            get
            {
                IEditorWithState editor = ActiveEditor as IEditorWithState;
                return (editor != null ? editor.RootElement : null);
            }
        }

        public bool UpdateControl()
        {
            IEditorWithState editor = ActiveEditor as IEditorWithState;
            // An absent or non-state-aware active editor counts as success.
            return (editor == null || editor.UpdateControl());
        }

        #endregion

        #region IPositionableTabs 

        /// <summary>
        /// Returns the first page's editor, in tab order, that is a T and selects its page; pages
        /// without controls are skipped. For example, with tabs holding a RulesEditor and a
        /// ConditionsEditor, asking for ConditionsEditor selects the second tab. Returns null with
        /// the selection unchanged if nothing matches.
        /// </summary>
        public T SelectEditor<T>() where T : class
        {
            foreach (TabPage tab in m_TabControl.TabPages)
            {
                if (tab.Controls.Count > 0)
                {
                    T editor = tab.Controls[0] as T;
                    if (editor != null)
                    {
                        m_TabControl.SelectedTab = tab;
                        return editor;
                    }
                }
            }
            return null;
        }

        public bool SetCurrentPosition(IPatternPosition position)
        {
            if (position == null)
            {
                return false;
            }

            // If no page has an events editor, the position falls through to the later checks.
            PatternElementEventPosition eventPos = position as PatternElementEventPosition;
            if (eventPos != null)
            {
                IEventsEditor editor = SelectEditor<IEventsEditor>();
                if (editor != null)
                {
                    editor.GoToEvent(eventPos.EventName);
                    return true;
                }
            }

            PatternElementValidatePosition validatePos = position as PatternElementValidatePosition;
            if (validatePos != null)
            {
                IPositionable editor = null;
                // Attribute names are matched exactly. The unwrapped InnerPosition is applied to
                // the chosen editor, and unknown names fall through to the generic loop.
                if (validatePos.AttributeName == "events")
                {
                    editor = SelectEditor<IEventsEditor>();
                }
                else if (validatePos.AttributeName == "rules")
                {
                    editor = SelectEditor<RulesEditor>();
                }
                else if (validatePos.AttributeName == "conditions")
                {
                    editor = SelectEditor<ConditionsEditor>();
                }
                if (editor != null)
                {
                    editor.CurrentPosition = validatePos.InnerPosition;
                    return true;
                }
            }

            // Editors implementing IPositionableCheck are asked first and skipped if they refuse.
            // Other editors get the position and are accepted only if they report an equal
            // position back. For example, an editor that keeps its old position fails the Equals
            // test, and the next page is tried; the assignment has still been made.
            foreach (TabPage tab in m_TabControl.TabPages)
            {
                IPositionable editor = tab.Controls[0] as IPositionable;
                if (editor != null)
                {
                    IPositionableCheck editorCheck = editor as IPositionableCheck;
                    if (editorCheck != null)
                    {
                        if (!editorCheck.ValidPosition(position))
                            continue;
                        editor.CurrentPosition = position;
                        m_TabControl.SelectedTab = tab;
                        return true;
                    }
                    else
                    {
                        editor.CurrentPosition = position;
                        if (position.Equals(editor.CurrentPosition))
                        {
                            m_TabControl.SelectedTab = tab;
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        #endregion

        #region IPatternFragmentLoader Members

        /// <summary>
        /// Forwards to every page editor that is a fragment loader, in tab order, regardless of
        /// which tab is selected.
        /// </summary>
        public void Load(PatternInstanceElement elem, IPatternElementFactory factory)
        {
            foreach (TabPage tab in m_TabControl.TabPages)
            {
                IPatternFragmentLoader loader = tab.Controls[0] as IPatternFragmentLoader;
                if (loader != null)
                {
                    loader.Load(elem, factory);
                }
            }
        }

        /// <summary>
        /// Same fan-out as Load, in tab order.
        /// </summary>
        public void OnStartLoading()
        {
            foreach (TabPage tab in m_TabControl.TabPages)
            {
                IPatternFragmentLoader loader = tab.Controls[0] as IPatternFragmentLoader;
                if (loader != null)
                {
                    loader.OnStartLoading();
                }
            }
        }

        /// <summary>
        /// Same fan-out as Load, in tab order.
        /// </summary>
        public void OnEndLoading()
        {
            foreach (TabPage tab in m_TabControl.TabPages)
            {
                IPatternFragmentLoader loader = tab.Controls[0] as IPatternFragmentLoader;
                if (loader != null)
                {
                    loader.OnEndLoading();
                }
            }
        }

        /// <summary>
        /// TabPositionHelper stores and restores the selection using each page's title and editor;
        /// the setter selects the matching page through the callback.
        /// </summary>
        public TabPosition SelectedTab
        {
            get { return TabPositionHelper.Get(CurrentTab, m_TabControl.TabPages, (tab) => tab.Title, (tab) => tab.Controls[0]); }
            set { TabPositionHelper.Set<TabPage>(value, m_TabControl.TabPages, (tab) => tab.Title, (tab) => tab.Controls[0], (tab) => m_TabControl.SelectedTab = tab); }
        }

        #endregion
	}
}
