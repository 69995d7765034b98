/*
 * Shows one device layout at a time out of a layout container element, with a bottom tool strip
 * holding a dropdown of layout configurations plus add and delete buttons. Load stores the
 * container and factory, then UpdateControl rebuilds the dropdown from the pattern settings and
 * shows an editor for the selected configuration. The hosted editor sits at Controls[0] beside the
 * tool strip; ActiveEditor and SetEditorControl both rely on that position. With no layout
 * selected, a shared NoLayoutEditor is shown instead of a fresh editor from CreateEditor. The
 * m_Loading flag set by OnStartLoading holds back OnEndLoading on editors created mid-load.
 */
using Strings = Jalnora.Patterns.WorkWithDevices.Resources.Strings;
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

using Jalnora.Common.Controls.ToolStrip;
using Jalnora.Common.Helpers;
using Jalnora.Common.Language;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.UI.Resources;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Common.Location;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Subclasses supply the per-layout editor through CreateEditor and choose which elements
	/// positioning may reach through CanPositionOnElement.
	/// </summary>
	public abstract class AbstractMultiLayoutEditor : EditorContainerFixed, IEditorWithState, IPositionable, IPatternFragmentLoader, IPositionableTabs
	{
		// Site
		private BaseEditor m_Site;

		/// <summary>
		/// Passed to both NoLayoutEditor and PlatformLayouts; a null value makes the constructor
		/// pass showMode as true.
		/// </summary>
		private string m_FixedMode;

		/// <summary>
		/// Set by Load; UpdateControl and the positioning code dereference it, so Load has to run
		/// before them.
		/// </summary>
		private PatternInstanceElement m_LayoutContainerElem;

		private IPatternElementFactory m_Factory;

		private TreeToolStripDropDownButton<LayoutConfiguration> m_DropDownButtonConfiguration;
		private ToolStripButton m_AddButton;
		private ToolStripButton m_DeleteButton;

		private NoLayoutEditor m_NoLayoutEditor;

		/// <summary>
		/// Element of the selected configuration, or null when nothing is selected and the
		/// NoLayoutEditor is the one shown.
		/// </summary>
		private PatternInstanceElement m_CurrentLayout;

		/// <summary>
		/// The result is cast to Control when hosted, so implementations must return a control that
		/// also loads fragments.
		/// </summary>
		protected abstract IPatternFragmentLoader CreateEditor(BaseEditor site);

		public AbstractMultiLayoutEditor(BaseEditor site, string fixedMode)
		{
			this.m_Site = site;
			this.m_FixedMode = fixedMode;
			this.m_NoLayoutEditor = new NoLayoutEditor(site, fixedMode);
			this.RegisterInnerEditor((Control)this.m_NoLayoutEditor);
			this.InitializeComponents(fixedMode == null);
		}

		private void InitializeComponents(bool showMode)
		{
			this.Dock = DockStyle.Fill;

			m_DropDownButtonConfiguration = new TreeToolStripDropDownButton<LayoutConfiguration> { Name = "Configuration" };
			m_DropDownButtonConfiguration.NullText = Strings.CreatingLayout;
			m_DropDownButtonConfiguration.NullIcon = Images.MobilePlatforms;
			m_DropDownButtonConfiguration.ItemClick += DropDownButtonConfiguration_ItemClick;

			m_AddButton = new ToolStripButton { Name = "AddButton", Image = Images.CollectionItem_Add, Text = Strings.AddLayout };
			m_AddButton.Click += addButton_Click;

			m_DeleteButton = new ToolStripButton { Name = "DeleteButton", Image = Images.CollectionItem_Delete, Text = Strings.DeleteLayout };
			m_DeleteButton.Click += deleteButton_Click;

			ToolStrip toolStrip = new ToolStrip();
			toolStrip.Dock = DockStyle.Bottom;
			toolStrip.GripStyle = ToolStripGripStyle.Hidden;
			toolStrip.Items.Add(m_DropDownButtonConfiguration);
			toolStrip.Items.Add(m_AddButton);
			toolStrip.Items.Add(m_DeleteButton);

			Controls.Add(toolStrip);
		}

		/// <summary>
		/// Clearing the selection switches to the NoLayoutEditor, which is where a new layout gets
		/// created.
		/// </summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			this.SelectConfiguration(null);
			this.m_NoLayoutEditor.Focus();
			TriggerEditorFocusChanged();
		}

		private void deleteButton_Click(object sender, EventArgs e)
		{
			PatternInstanceElement layout = m_CurrentLayout;
			if (layout != null && layout.Parent != null)
				layout.Parent.Children.RemoveElement(layout);
		}

		private void UpdateCurrentLayout(PatternSettingsPart settings)
		{
			using (new ScopedValuesCache())
			{
				var conf = m_DropDownButtonConfiguration.Tag as LayoutConfiguration;
				this.m_CurrentLayout = conf != null ? conf.Element : null;
				// A new editor is built when none is hosted yet or when the hosted kind does not
				// fit: for example, a null layout with the NoLayoutEditor already at index 0 gives
				// true != true, so the existing one is only refreshed below.
				if (this.Controls.Count <= 1 || (this.m_CurrentLayout == null) != (this.Controls[0] is NoLayoutEditor))
				{
					Control cEditor;
					if (this.m_CurrentLayout == null)
					{
						this.m_NoLayoutEditor.UpdateControl(settings);
						cEditor = this.m_NoLayoutEditor;
						this.m_AddButton.Visible = this.m_DeleteButton.Visible = false;
					}
					else
					{
						IPatternFragmentLoader newEditor = this.CreateEditor(this.m_Site);
						newEditor.OnStartLoading();
						newEditor.Load(this.m_CurrentLayout, this.m_Factory);
						cEditor = newEditor as Control;
						this.m_AddButton.Visible = this.m_DeleteButton.Visible = true;
					}

					this.SetEditorControl(cEditor);

					// While loading, the outer OnEndLoading forwards to the active editor later,
					// so calling it here would run it twice.
					if (!m_Loading && cEditor is IPatternFragmentLoader)
						((IPatternFragmentLoader)cEditor).OnEndLoading();
				}
				else if (this.Controls[0] == this.m_NoLayoutEditor)
					this.m_NoLayoutEditor.UpdateControl(settings);
				else
				{
					IEditorWithState editorWithState = this.Controls[0] as IEditorWithState;
					// The hosted editor is reused only while it still edits this same layout; a
					// different layout gets a new editor.
					if (editorWithState != null && editorWithState.RootElement == this.m_CurrentLayout)
						editorWithState.UpdateControl();
					else
					{
						IPatternFragmentLoader newEditor = this.CreateEditor(this.m_Site);
						newEditor.OnStartLoading();
						newEditor.Load(this.m_CurrentLayout, this.m_Factory);
						this.SetEditorControl(newEditor as Control);
						if (!m_Loading)
							newEditor.OnEndLoading();
					}
				}
			}
		}

		/// <summary>
		/// A count above one means an editor is hosted next to the tool strip; the NoLayoutEditor
		/// is only detached so it can be reused, while every other editor is disposed.
		/// </summary>
		private void SetEditorControl(Control cEditor)
		{
			if (this.Controls.Count > 1)
			{
				Control editor = this.Controls[0];
				this.UnregisterInnerEditor(editor);
				this.Controls.RemoveAt(0);
				if (editor != m_NoLayoutEditor)
					editor.Dispose();
			}

			cEditor.Dock = DockStyle.Fill;
			this.Controls.Add(cEditor);
			// Index 0 lets ActiveEditor find it, and because WinForms docks in reverse z-order,
			// the Fill control is docked last and takes only the space above the bottom tool
			// strip.
			this.Controls.SetChildIndex(cEditor, 0);

			this.RegisterInnerEditor(cEditor);
		}


		private void SelectLayout(PatternInstanceElement layout)
		{
			// Skipping the same layout keeps the dropdown and the editor from being rebuilt.
			if (m_CurrentLayout == layout)
				return;

			ToolStripItem foundItem = this.m_DropDownButtonConfiguration.FindItem(delegate(LayoutConfiguration conf) { return conf.Element == layout; });
			if (foundItem != null)
				this.SelectConfiguration(foundItem);
		}


		protected override void Dispose(bool disposing)
		{
			// Read before base.Dispose so the strip can still be reached once the controls have
			// been released.
			ToolStrip toolStrip = this.m_DropDownButtonConfiguration.Owner;

			base.Dispose(disposing);

			// Workaround que libera las referencias a los items de la toolbar para lograr que el Garbage collector libere el editor.
			if (disposing && toolStrip != null)
			{
				SetFieldNull(toolStrip, "displayedItems", typeof(ToolStrip));
				SetFieldNull(toolStrip, "overflowItems", typeof(ToolStrip));
				SetFieldNull(toolStrip, "cachedLayoutEventArgs", typeof(Control));
			}
		}

		/// <summary>
		/// The declaring type is passed because cachedLayoutEventArgs lives on Control rather than
		/// ToolStrip; a field that cannot be found is skipped.
		/// </summary>
		private static void SetFieldNull(ToolStrip toolStrip, string name, Type type)
		{
			FieldInfo fieldInfo = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
			if (fieldInfo != null)
				fieldInfo.SetValue(toolStrip, null);
		}


		private void OnLayoutSelectedByUser()
		{
			// The name is kept in a static shared by all instances and is tried again by
			// UpdateConfigurations; clearing the tab position makes SelectedTab report the
			// dropdown text.
			NoLayoutEditor.LastSelectedLayoutName = m_DropDownButtonConfiguration.Text;
			m_LastTabPosition = null;
			TriggerEditorFocusChanged();
		}

		protected override Control ActiveEditor
		{
			// Null when only the tool strip is present.
			get { return this.Controls.Count <= 1 ? null : this.Controls[0]; }
		}

		#region IPatternFragmentLoader

		public void Load(PatternInstanceElement elem, IPatternElementFactory factory)
		{
			this.m_LayoutContainerElem = elem;
			this.m_Factory = factory;

			// The NoLayoutEditor gets the same container so it is ready whenever no layout is
			// selected.
			m_NoLayoutEditor.Load(elem, factory);
			UpdateControl();
		}

		bool m_Loading;
		public void OnStartLoading()
		{
			m_Loading = true;
			// Loading state is forwarded to whichever editor is active now; editors created later
			// are handled through m_Loading.
			IPatternFragmentLoader activeLoader = this.ActiveEditor as IPatternFragmentLoader;

			if (activeLoader != null)
				activeLoader.OnStartLoading();
		}

		public void OnEndLoading()
		{
			m_Loading = false;
			IPatternFragmentLoader activeLoader = this.ActiveEditor as IPatternFragmentLoader;

			if (activeLoader != null)
				activeLoader.OnEndLoading();
		}

		#endregion

		#region IElementEditorWithState Members

		PatternInstanceElement IEditorWithState.SelectedElement
		{
			get
			{
				IEditorWithState editorWithState = this.ActiveEditor as IEditorWithState;
				return editorWithState != null ? editorWithState.SelectedElement : null;
			}
			set
			{
				IEditorWithState editorWithState = this.ActiveEditor as IEditorWithState;
				if (editorWithState != null)
					editorWithState.SelectedElement = value;
			}
		}

		PatternInstanceElement IEditorWithState.RootElement
		{
			get { return this.m_LayoutContainerElem; }
		}

		public bool UpdateControl()
		{
			// Configurations must be rebuilt first, because UpdateCurrentLayout reads the
			// selection from the dropdown Tag.
			PatternSettingsPart settings = PatternSettings.Get(
				m_LayoutContainerElem.Instance.Model,
				WorkWithDevicesPattern.Definition).PatternPart;
			this.UpdateConfigurations(settings);
			this.UpdateCurrentLayout(settings);
			return true;
		}

		#endregion


		private void UpdateConfigurations(PatternSettingsPart settings)
		{
			PlatformLayouts newList = new PlatformLayouts(settings, m_FixedMode);
			newList.Update(settings, m_LayoutContainerElem);

			this.m_DropDownButtonConfiguration.DropDownItems.Clear();
			// The preferred item is the current layout or, failing that, the layout last created
			// in the NoLayoutEditor.
			ToolStripItem item = newList.AddConfigurations(m_DropDownButtonConfiguration, m_CurrentLayout ?? m_NoLayoutEditor.LastCreatedLayout);
			this.m_DropDownButtonConfiguration.ToolTipText = Strings.FormatDefinedLayoutCount(this.m_DropDownButtonConfiguration.DropDownItems.Count);
			// Fallback order when the preferred item is missing: the last layout name chosen by
			// the user, then a configuration for the main platform OS, then the first entry.
			if (item == null && m_DropDownButtonConfiguration.DropDownItems.Count > 0)
			{
				if (NoLayoutEditor.LastSelectedLayoutName != null && SelectLayoutName(NoLayoutEditor.LastSelectedLayoutName))
					return;

				string mainPlatformOS = LayoutReferenceHelper.GetMainPlatformOS(m_LayoutContainerElem);
				item = m_DropDownButtonConfiguration.FindItem(delegate(LayoutConfiguration conf) { return conf.PlatformOS == mainPlatformOS; })
					?? m_DropDownButtonConfiguration.DropDownItems[0];
			}

			m_DropDownButtonConfiguration.SelectItem(item);
			// A read-only site disables adding and deleting layouts.
			m_AddButton.Enabled = m_DeleteButton.Enabled = !m_Site.ReadOnly;
		}

		#region IPositionable Members

		public IPosition CurrentPosition
		{
			get
			{
				return (this.ActiveEditor as IPositionable)?.CurrentPosition;
			}
			set
			{
				// Values that are not pattern positions are ignored.
				IPatternPosition position = value as IPatternPosition;
				if (position != null)
				{
					PatternInstanceElement element = position.GetElement(m_LayoutContainerElem.Instance);
					if (!CanPositionOnElement(element))
						return;

					// Look for the parent Layout.
					while (element != null && element.Type != "Layout")
						element = element.Parent;

					// With no enclosing Layout element nothing changes; otherwise the layout is
					// selected first so the position is forwarded to the editor that now shows it.
					if (element != null)
					{
						SelectLayout(element);
						IPositionable activeEditor = this.ActiveEditor as IPositionable;
						if (activeEditor != null)
							activeEditor.CurrentPosition = value;
					}
				}
			}
		}

		/// <summary>
		/// Get a value indicating whether the supplied element can be edited on the current editor by doing CurrentPostion = PatternPosition.CreateFor(element).
		/// </summary>
		public virtual bool CanPositionOnElement(PatternInstanceElement element)
		{
			// The base refuses every element, so setting CurrentPosition does nothing unless a
			// subclass overrides this.
			return false;
		}

		private TabPosition m_LastTabPosition;

		public TabPosition SelectedTab
		{
			get
			{
				// Without a stored tab position, the current dropdown text serves as the tab name.
				return m_LastTabPosition != null ? m_LastTabPosition : new TabPosition { TabName = this.m_DropDownButtonConfiguration.Text };
			}
			set
			{
				m_LastTabPosition = value;
				if (value != null)
					SelectLayoutName(value.TabName);
			}
		}

		/// <summary>
		/// Tries a prefix match and, on failure, drops the last comma-separated segment: "A,B,C"
		/// tries "A,B,C", then "A,B", then "A", then returns false. The string shrinks on each
		/// pass, so the loop ends.
		/// </summary>
		private bool SelectLayoutName(string layoutName)
		{
			var initial = m_DropDownButtonConfiguration.Tag;
			while (true)
			{
				if (m_DropDownButtonConfiguration.SelectItemStartsWith(layoutName))
				{
					// The editor is rebuilt only if the selection actually changed.
					if (initial != m_DropDownButtonConfiguration.Tag)
						UpdateCurrentLayout(null);

					return true;
				}

				int idx = layoutName.LastIndexOf(',');
				if (idx < 0)
					return false;

				layoutName = layoutName.Substring(0, idx);
			}
		}

		#endregion

		private void SelectConfiguration(ToolStripItem item)
		{
			// A null item always clears the selection, and an item whose tag equals the current
			// one is skipped to avoid rebuilding the editor.
			if (item == null || item.Tag == null || !item.Tag.Equals(m_DropDownButtonConfiguration.Tag))
			{
				m_DropDownButtonConfiguration.SelectItem(item);
				UpdateCurrentLayout(null);
			}
		}

		private void DropDownButtonConfiguration_ItemClick(object sender, EventArgs e)
		{
			// The editor is refreshed before the user's choice is recorded.
			UpdateCurrentLayout(null);
			OnLayoutSelectedByUser();
		}


	}
}
