using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Common.Helpers;
using Jalnora.Common.Location;
using Jalnora.Common.Framework.Commands;
using Jalnora.Patterns.WorkWithDevices.Extensions;
using CaldaTro.Common.Resources;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Common.Controls.Dialogs;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class AdvancedEditor : EditorContainerDynamic, IPatternEditor, IPositionable, ITreeDescriptor
	{
		#region Constants

		const string SPLIT_POSITION_SETTING = "WorkWithDevicesAdvancedMainSplit";
		const int SPLIT_POSITION_DEFAULT = 165;

		#endregion

		#region Private Attributes

		private BaseEditor m_Site;
		private PatternBase m_Instance;
		private IPatternElementFactory m_Factory;

		// Controls.
		private PatternTreeEditor m_Tree;
		private Label selLayoutLabel;
		private Control layoutEditor;
		private SplitContainer split;

		// Initialization.
		private bool m_NeedCheckControlSize = false;
		private bool m_NeedSaveSplitPosition = false;
		private TabPosition m_TabPosition;
		private bool m_RefreshView;

		[DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
		static extern bool GetWindowRect(HandleRef hWnd, ref RECT rect);

		struct RECT
		{
			public int left;
			public int top;
			public int right;
			public int bottom;

			public Size Size
			{
				get
				{
					return new Size(right - left, bottom - top);
				}
			}
		}

		#endregion

		#region Constructor

		public AdvancedEditor()
		{
			InitializeComponents();

			RegisterInnerEditor(m_Tree);
		}

		#endregion

		#region Control events

		private void InitializeComponents()
		{
			this.SuspendLayout();
			// 
			// m_Tree
			// 
			m_Tree = new PatternTreeEditor();
			m_Tree.BorderStyle = BorderStyle.None;
			m_Tree.Dock = DockStyle.Fill;
			m_Tree.Name = "Tree";
			m_Tree.SelectionChanged += new EventHandler(Tree_SelectionChanged);
			// 
			// selLayoutLabel
			// 
			selLayoutLabel = new Label();
			selLayoutLabel.BorderStyle = BorderStyle.FixedSingle;
			selLayoutLabel.Dock = DockStyle.Fill;
			selLayoutLabel.Name = "SelLayoutLabel";
			selLayoutLabel.Text = Strings.MMSelectListDetailOrSectionOnTheTreeToEditIt;
			selLayoutLabel.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// layoutEditor
			// 
			layoutEditor = new Control();
			layoutEditor.Dock = DockStyle.Fill;
			layoutEditor.Name = "LayoutEditor";
			layoutEditor.Visible = false;
			// 
			// split
			// 
			split = new SplitContainer();
			split.Dock = DockStyle.Fill;
			split.FixedPanel = FixedPanel.Panel1;
			split.Name = "Split";
			split.Orientation = Orientation.Vertical;
			split.Panel1.Controls.Add(this.m_Tree);
			split.Panel2.Controls.Add(this.selLayoutLabel);
			split.Panel2.Controls.Add(this.layoutEditor);

			// 
			// AdvancedEditor
			// 
			this.Controls.Add(this.split);
			this.Name = "AdvancedEditor";
			this.Dock = DockStyle.Fill;
			this.Paint += new PaintEventHandler(AdvancedEditor_Paint_RestoreSplitPosition);
			this.SizeChanged += new EventHandler(AdvancedEditor_SizeChanged);
			this.ResumeLayout(false);
		}

		private void Tree_SelectionChanged(object sender, EventArgs e)
		{
			UpdateLayoutEditor();
			EditorServicesHelper.UpdateServices(this);
		}

		private void AdvancedEditor_SizeChanged(object sender, EventArgs e)
		{
			if (!m_NeedCheckControlSize)
			{
				Application.Idle += new EventHandler(Application_Idle_CheckControlSize);
				m_NeedCheckControlSize = true;
			}
		}

		private void Application_Idle_CheckControlSize(object sender, EventArgs e)
		{
			try
			{
				Application.Idle -= new EventHandler(Application_Idle_CheckControlSize);
				m_NeedCheckControlSize = false;

				CheckControlSize(this);
			}
			catch { }
		}

		static private void CheckControlSize(Control control)
		{
			if ((control is IEditorWithState) || (control is SplitterPanel) || (control is SplitContainer) || (control is DataPartEditor))
			{
				RECT r = new RECT();
				// If size doesn't fit to its contents, then resize it :/
				if (GetWindowRect(new HandleRef(control, control.Handle), ref r))
				{
					control.Width += 1;
					control.Size = r.Size;
				}
			}

			if (control is DataPartEditor || control is LayoutMainPanel)
				return;

			foreach (Control inner in control.Controls)
				CheckControlSize(inner);
		}

		private void AdvancedEditor_Paint_RestoreSplitPosition(object sender, PaintEventArgs e)
		{
			this.Paint -= new PaintEventHandler(AdvancedEditor_Paint_RestoreSplitPosition);
			int splitterDistance;
			string setting;

			// Restore the splitter position during paint, when the sizes are properly set.
			if (!ConfigurationHelper.TryGetUserSetting(SPLIT_POSITION_SETTING, out setting) || !int.TryParse(setting, out splitterDistance))
				splitterDistance = SPLIT_POSITION_DEFAULT;

			if (splitterDistance < split.Panel1MinSize) splitterDistance = split.Panel1MinSize;
			if (splitterDistance > split.Width - split.Panel2MinSize) splitterDistance = split.Width - split.Panel2MinSize;

			if (splitterDistance >= split.Panel1MinSize)
				split.SplitterDistance = splitterDistance;

			split.SplitterMoved += new SplitterEventHandler(split_SplitterMoved);
		}

		private void split_SplitterMoved(object sender, SplitterEventArgs e)
		{
			// Register on idle to save the splitter position.
			if (!m_NeedSaveSplitPosition)
			{
				Application.Idle += new EventHandler(Application_Idle_SaveSplitPosition);
				m_NeedSaveSplitPosition = true;
			}
		}

		private void Application_Idle_SaveSplitPosition(object sender, EventArgs e)
		{
			Application.Idle -= new EventHandler(Application_Idle_SaveSplitPosition);
			m_NeedSaveSplitPosition = false;

			ConfigurationHelper.SetUserSetting(SPLIT_POSITION_SETTING, split.SplitterDistance);
		}

		#endregion

		#region Private Methods

		private void UpdateLayoutEditor()
		{
			bool showEditor = false;
			Control newEditorControl = null;
			PatternInstanceElement parent = m_Tree.SelectedElement;

			if (parent == null)
			{
				if (layoutEditor.Controls.Count > 0)
					ClearEditorControls();
			}
			else
			{
				if (layoutEditor.Controls.Count > 0) // Try to reuse former editor?
				{
					// Try remember tab position.
					var childTabs = layoutEditor.Controls[0] as IPositionableTabs;
					if (childTabs != null)
						m_TabPosition = childTabs.SelectedTab;

					var editor = layoutEditor.Controls[0] as IEditorWithState;
					if (editor != null)
					{
						if (editor.RootElement == parent && editor.UpdateControl()) // reuse control?
							newEditorControl = editor as Control;
					}

					if (newEditorControl == null)
						ClearEditorControls();
				}

				if (newEditorControl == null) // new control needed?
				{
					if (parent.HasContent())    // with content
					{
						string view = parent.Type == "List" ? "View" : null;
						var layout = new CompositeLayoutTabs(m_Site);
						layout.AddTab(Strings.MTLayout, new MultiLayoutEditor(m_Site, view));

						AdvancedEditorTabs editorContentTabs = new AdvancedEditorTabs();
						editorContentTabs.AddTab(Strings.MTLayout, CaldaTro.Common.Resources.Images.LayoutPart, layout);
						editorContentTabs.AddTab(Strings.MTRules, CaldaTro.Common.Resources.Images.RulesPart, new RulesEditor(m_Site));
						editorContentTabs.AddTab(Strings.MTEvents, CaldaTro.Common.Resources.Images.EventsPart, new EventsEditor(m_Site));
						editorContentTabs.AddTab(Strings.MTConditions, CaldaTro.Common.Resources.Images.ConditionsPart, new ConditionsEditor(m_Site));
						editorContentTabs.AddTab(Strings.MTVariables, CaldaTro.Common.Resources.Images.VariablesPart, new VariablesTypeEditor(m_Site));
						newEditorControl = editorContentTabs;
					}

					if (newEditorControl != null)
					{
						(newEditorControl as IPatternFragmentLoader).Load(parent, m_Factory);
						layoutEditor.Controls.Add(newEditorControl);
						RegisterInnerEditor(newEditorControl);
					}
				}

				if (newEditorControl != null)
				{
					showEditor = true;
					var tabstrip = newEditorControl as IPositionableTabs;
					if (m_TabPosition != null && tabstrip != null) 
					{
						tabstrip.SelectedTab = m_TabPosition;
						m_TabPosition = null;
					}
				}
			}

			selLayoutLabel.Visible = !showEditor;
			layoutEditor.Visible = showEditor;
		}

		public override object GetEditor(Type interfaceRequired)
		{
			if (interfaceRequired == typeof(Jalnora.Architecture.UI.Framework.Services.IToolboxItemsDescriptor) || 
				interfaceRequired == typeof(Jalnora.Architecture.UI.Framework.Services.IOutlinerItemsDescriptor))
			{
				if (layoutEditor.Controls.Count > 0)
					return layoutEditor.Controls[0];
			}

			return base.GetEditor(interfaceRequired);
		}

		private void ClearEditorControls()
		{
			foreach (Control ctrl in layoutEditor.Controls)
			{
				UnregisterInnerEditor(ctrl);
				ctrl.Dispose();
			}

			layoutEditor.Controls.Clear();
		}

		private bool ElementWithEditor(PatternInstanceElement elem)
		{
			switch (elem.Type)
			{
				case "Section":
				case "List":
				case "Detail":
					return true;
			}

			return false;
		}
		#endregion

		#region Custom editor members: IPatternEditor

		public void Initialize(Control site, PatternBase patternBase, IPatternElementFactory factory)
		{
			m_Site = (BaseEditor)site;
			m_Instance = patternBase;
			m_Factory = factory;
			m_Tree.LoadTree(factory, this);
		}

		public void RefreshView(PatternInstanceElement from)
		{
			if (!m_RefreshView)
			{
				m_RefreshView = true;
				Application.Idle += new EventHandler(Application_Idle_RefreshView);
			}
		}

		protected override void Dispose(bool disposing)
		{
			base.Dispose(disposing);
			if (disposing)
			{
				Application.Idle -= new EventHandler(Application_Idle_CheckControlSize);
				Application.Idle -= new EventHandler(Application_Idle_SaveSplitPosition);
				Application.Idle -= new EventHandler(Application_Idle_RefreshView);
			}
		}

		private void Application_Idle_RefreshView(object sender, EventArgs e)
		{
			Application.Idle -= new EventHandler(Application_Idle_RefreshView);
			m_RefreshView = false;
			if (this.IsDisposed) return;

			m_Tree.UpdateControl();
			UpdateLayoutEditor();
		}

		public ICommandTarget CommandTarget
		{
			get { return null; }
		}

		public Control EditorControl
		{
			get { return this; }
		}

		public System.Drawing.Icon Icon
		{
			get { return null; }
		}

		public string Caption
		{
			get { return "Devices"; }
		}
		#endregion

		#region Custom editor members: ITreeDescriptor

		public PatternInstanceElement TreeRootElement
		{
			get { return m_Instance.PatternPart.RootElement; }
		}

		public string TreeRootChildName
		{
			get { return "level"; }
		}

		public IEnumerable<PatternInstanceElement> GetChildren(IPatternElementFactory factory, PatternInstanceElement elem)
		{
			if (elem.Type == "Instance")
			{
				foreach (PatternInstanceElement level in elem.SelectElements("level"))
				{
					yield return level;
				}
				yield break;
			}

			if (elem.Type == "Level")
			{
				// Return list and detail, when they exist.
				PatternInstanceElement list = elem.SelectSingleElement("list");
				if (list != null)
					yield return list;

				PatternInstanceElement detail = elem.SelectSingleElement("detail");
				if (detail != null)
					yield return detail;

				yield break;
			}

			if (elem.Type == "Detail")
			{
				// Return sections.
				PatternInstanceElement sections = elem.SelectSingleElement("sections");
				if (sections != null)
				{
					foreach (PatternInstanceElement section in sections.Children)
					{
						yield return section;
					}
				}
			}
		}

		public string GetCaption(PatternInstanceElement elem)
		{
			return elem.Caption;
		}

		public bool ValidLayoutType(string type)
		{
			switch (type)
			{
				case "Level":
				case "List":
				case "Detail":
				case "Section":
					return true;
			}

			return false;
		}

		public string GetExtraType(PatternInstanceElement selectedElement)
		{
			if (selectedElement == null)
				return "Level";

			switch (selectedElement.Type)
			{
				case "Level":
					return "Level";
				case "Section":
				case "Detail":
					return "Section";
			}

			return null;
		}

		public string GetExtraTypeChildName(string elemType)
		{
			if (elemType == "Level")
				return "level";

			if (elemType == "Section")
				return "section";

			return null;
		}

		public PatternInstanceElement GetExtraTypeParent(string elemType, PatternInstanceElement parent)
		{
			if (parent.Type == "Section" || parent.Type == "Level")
				parent = parent.Parent;
			else if (parent.Type == "Detail")
				parent = parent.SelectSingleElement("sections");
			return parent;
		}

		public string GetContextMenuItemText(SpecificationType specType)
		{
			return specType.Name;
		}

		public PatternInstanceElement AddNewElement(IPatternElementFactory factory, PatternInstanceElement parent, string childName)
		{
			if (childName == "section")
			{
				using (PickName picker = new PickName(Strings.WriteSectionCode))
				{
					if (picker.ShowDialog(this) == DialogResult.OK)
					{
						PatternInstanceElement section = factory.AddNewElement(parent, childName);
						section.Attributes.SetPropertyValue("code", picker.ItemName);
						return section;
					}
				}
				return null;		// user canceled...
			}

			PatternInstanceElement newElement = factory.AddNewElement(parent, childName);
			return newElement;
		}
		#endregion

		#region IPositionable Members

		public bool ReadOnly
		{
			get { return m_Site.ReadOnly; }
		}

		public IPosition CurrentPosition
		{
			get
			{
				if (layoutEditor.Controls.Count > 0)
				{
					var editor = layoutEditor.Controls[0] as IEditorWithState;
					if (editor != null)
					{
						PatternInstanceElement el = editor.SelectedElement;
						if (el != null)
							return new PatternElementPosition(el);
					}
				}

				return new PatternElementPosition(m_Tree.SelectedElement ?? (this as ITreeDescriptor).TreeRootElement);
			}

			set
			{
				IPatternPosition pos = value as IPatternPosition;
				if (pos != null)
				{
					// Root element may be not a proper editor, the user may wait for a list position.
					PatternInstanceElement elem = pos.GetElement(m_Instance);
					while (elem != null && !ElementWithEditor(elem))
						elem = elem.Parent;
					if (elem == null)
						elem = pos.GetElement(m_Instance);
					m_Tree.SelectedElement = elem;

					if (layoutEditor.Controls.Count > 0)
					{
						var tabs = layoutEditor.Controls[0] as AdvancedEditorTabs;
						if (tabs == null || !tabs.SetCurrentPosition(pos))
						{
							var editor = layoutEditor.Controls[0] as IEditorWithState;
							if (editor != null && elem != pos.GetElement(m_Instance))
							{
								editor.SelectedElement = pos.GetElement(m_Instance);
							}
							else
							{
								OnFocusChanged(m_Tree);
							}
						}
					}
				}
			}
		}
		#endregion
	}
}
