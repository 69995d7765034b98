/*
 * Hosts a DevExpress DesignPanel as the editor of a LayoutPart, moving data between the panel's
 * ReportDocument and the part's ReportLayout. LoadDocument(ReportLayout) wraps the layout in a
 * document, opens it, and then changes the panel's services, grid and toolbox. Component add,
 * rename and remove events are passed on to the package's report controls, and an add can be
 * vetoed. Panel state changes are copied into the editor's own ReportState, which backs IsDirty,
 * and selection changes are mapped to model objects for the host and the outliner. A static
 * Resources class gives localized command strings.
 */
using System;
using System.Drawing.Design;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Windows.Forms;
using System.Xml.Serialization;

using DevExpress.XtraEditors;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UserDesigner;

using Jalnora.Common.Framework.Commands;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Packages;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Architecture.UI.Framework.Helper;
using CaldaTro.UI.Resources;
using Jalnora.Architecture.Common.Properties;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Editors.Common.Report;
using DevExpress.XtraReports.JalnoraHooks;
using Jalnora.Packages.ReportEditor.Services;
using Jalnora.Packages.ReportEditor.Commands;

namespace Jalnora.Packages.ReportEditor
{
	public class ReportEditor : BaseEditor, ILayoutPartEditor, IToolboxItemsDescriptor, IOutlinerItemsDescriptor3, IOutlinerItemsDescriptor2, IOutlinerItemsDescriptor
	{
		/// <summary>
		/// A toolbox entry whose name is a resource key, translated through the CaldaTro UI strings
		/// in their current culture.
		/// </summary>
		private class ToolboxItem : ToolboxItemFromType
		{
			public ToolboxItem(string name, Icon image, Type type) : base(name, image, type)
			{}

			public override string GetTranslatedName(string name)
			{
				return CaldaTro.UI.Resources.Strings.ResourceManager.GetString(name, CaldaTro.UI.Resources.Strings.Culture);
			}
		}
		/// <summary>
		/// Describes the current selection to the outliner as the chain of XRControls from the
		/// topmost ancestor down to the selected control.
		/// </summary>
		private class OutlinerSelectionResolver : IOutlinerSelectionResolver
		{
			private ISelectionService selectionService;
			private readonly DevExpress.XtraReports.UI.XRControl[] m_SelectionPath;

			public OutlinerSelectionResolver(DevExpress.XtraReports.UI.XRControl elem, ISelectionService selectionSvc)
			{
				// Walks Parent links upward and then reverses the list, so index 0 is the topmost
				// ancestor and the last entry is the selected control. A control two levels below
				// the root gives three entries: root, parent, control.
				ArrayList ar = new ArrayList();
				while (elem != null)
				{
					ar.Add(elem);
					elem = elem.Parent;
				}
				ar.Reverse();
				m_SelectionPath = (DevExpress.XtraReports.UI.XRControl[])ar.ToArray(typeof(DevExpress.XtraReports.UI.XRControl));

				selectionService = selectionSvc;
			}
			public int SelectionCount
			{
				// With no selection service, the resolver reports one selected item.
				get { return selectionService == null ? 1 : selectionService.SelectionCount; }
			}
			public bool IsSelected(IOutlinerItem item)
			{
				// Compares against the last path entry, which is the selected control itself.
				return item.Equals(m_SelectionPath[m_SelectionPath.Length - 1]);
			}
			public bool ItemInSelectionPath(int nDeep, IOutlinerItem item)
			{
				if (item == null)
					return false;

				// nDeep is a zero-based depth from the root. Depths past the selected control
				// match nothing.
				if (nDeep >= m_SelectionPath.Length)
					return false;

				return item.Equals(m_SelectionPath[nDeep]);
			}

			public IOutlinerItem SelectionRoot
			{
				get
				{
					if (m_SelectionPath.Length <= 0)
						return null;

					// Yields null if the topmost XRControl does not implement IOutlinerItem.
					return m_SelectionPath[0] as IOutlinerItem;
				}
			}
		}

		private Commands.CommandManager m_CommandManager;
		/// <summary>
		/// The editor's dirty state, kept apart from the panel's own state, which
		/// OnReportStateChanged always resets to Saved.
		/// </summary>
		private ReportState reportState;

		public ReportEditor()
		{
			InitializeComponent();
			// Builds the toolbox categories in the constructor, so Categories has a value before
			// Initialize runs.
			InitializeToolbox();
		}

		public LayoutPart LayoutPart
		{
			get { return Part as LayoutPart; }
		}

		/// <summary>
		/// Event subscriptions and the replacement of the menu command service happen only here,
		/// after the base initialization.
		/// </summary>
		public override void Initialize()
		{
			base.Initialize();
			if (LayoutPart != null)
			{
				LayoutPart.AttachEditor(this);
			}
			AttachToEvents();
			InitializeCommandMap();
		}

		public override void UpdateView()
		{
		}

		/// <summary>
		/// Ignores the data argument and only attaches this editor to the current LayoutPart.
		/// </summary>
		protected override void LoadDocument(object data)
		{
			LayoutPart.AttachEditor(this);
		}

		/// <summary>
		/// Detaches from the part before the base release runs.
		/// </summary>
		public override void Release()
		{
			if (LayoutPart != null)
			{
				LayoutPart.DetachEditor(this);
			}
			base.Release();
		}

		protected void LoadDocument(ReportLayout layout)
		{
			// The layout gets a new ReportDocument wrapper, and OpenReport runs between BeginInit
			// and EndInit. The service changes below go through the designer host that the panel
			// gives after the report is opened.
			ReportDocument doc = new ReportDocument();
			doc.ReportLayout = layout;
			designPanel.BeginInit();
			designPanel.OpenReport(doc);
			designPanel.EndInit();
			IDesignerHost host = (IDesignerHost)designPanel.GetService(typeof(IDesignerHost));
			if (host != null)
			{
				// Removes the DevExpress smart tag service and adds the id generator that
				// OnComponentAdding uses to give new controls valid ids.
				designPanel.RemoveService(typeof(XRSmartTagService));
				designPanel.AddService(typeof(IIdCreationService), new IdCreationService(host));
				ReportDesigner designer = host.GetDesigner(host.RootComponent) as ReportDesigner;
				if (designer != null)
				{
					designer.ShowExportWarnings = false;
					// Text-mode layouts use the fixed text grid size and always snap to it.
					// Graphic layouts use the user's grid setting and snap only when the grid is
					// drawn.
					if (doc.ReportLayout.IsTextMode)
					{
						designer.GridSize = CaldaTro.Common.Parts.Layout.ReportLayout.TextGridSize;
					}
					else
					{
						designer.GridSize = Settings.GridSettings.GridSize;
					}
					designer.SnapToGrid = designer.DrawGrid || doc.ReportLayout.IsTextMode;
				}
				// The serialization service is replaced by removing the panel's one and then
				// adding this package's own.
				designPanel.RemoveService(typeof(System.ComponentModel.Design.Serialization.IDesignerSerializationService));
				designPanel.AddService(typeof(System.ComponentModel.Design.Serialization.IDesignerSerializationService), new DesignerSerializationService(host));
				designPanel.AddService(typeof(ILayoutSerializationService), new LayoutSerializationService(host));
				// Gives designer code access to the KB object that owns the edited layout part.
				designPanel.AddService(typeof(IKBObjectContextService), new KBObjectContextService(host, LayoutPart.KBObject));
				if (m_CommandManager != null)
				{
					// Points the command manager at the host of the newly opened report, which
					// matters when ReloadFromReportLayout opens another layout.
					m_CommandManager.UpdateDesignerHost(host);
				}
			}
			IComponentChangeService componentChangeService = (IComponentChangeService)designPanel.GetService(typeof(IComponentChangeService));
			if (componentChangeService != null)
			{
				// Adding may veto a control by throwing. Renames and removals are passed on to the
				// report controls.
				componentChangeService.ComponentAdding += new ComponentEventHandler(OnComponentAdding);
				componentChangeService.ComponentRename += new ComponentRenameEventHandler(OnComponentRenamed);
				componentChangeService.ComponentRemoved += new ComponentEventHandler(OnComponentRemoved);
			}
			System.Drawing.Design.IToolboxService toolboxService = (System.Drawing.Design.IToolboxService)designPanel.GetService(typeof(System.Drawing.Design.IToolboxService));
			if (toolboxService != null)
			{
				// The same five control types that the editor's own Categories list offers are
				// also registered with the panel's toolbox service.
				toolboxService.AddToolboxItem(new System.Drawing.Design.ToolboxItem(typeof(Controls.GxReportLabel)), "");
				toolboxService.AddToolboxItem(new System.Drawing.Design.ToolboxItem(typeof(Controls.GxReportAttribute)), "");
				toolboxService.AddToolboxItem(new System.Drawing.Design.ToolboxItem(typeof(Controls.GxReportImage)), "");
				toolboxService.AddToolboxItem(new System.Drawing.Design.ToolboxItem(typeof(Controls.GxReportRectangle)), "");
				toolboxService.AddToolboxItem(new System.Drawing.Design.ToolboxItem(typeof(Controls.GxReportLine)), "");
			}
			// Leaves only the first tab page of the DevExpress report tab control visible and
			// hides every page after it.
			if (designPanel.Controls.Count > 0)
			{
				ReportTabControl tabs = designPanel.Controls[0] as ReportTabControl;
				if (tabs != null)
				{
					XtraTabControl.TabPages pages = tabs.Pages;
					for (int i = 1; i < pages.Count; i++)
					{
						pages[i].Visible = false;
					}
				}
			}
		}

		/// <summary>
		/// Tells the parent band that one of its controls was removed. This happens only when the
		/// control implements IReportControl and its parent implements IReportBandControl.
		/// </summary>
		private void OnComponentRemoved(object sender, ComponentEventArgs e)
		{
			DevExpress.XtraReports.UI.XRControl control = e.Component as DevExpress.XtraReports.UI.XRControl;
			if ((control != null) && (control.Parent != null))
			{
				Controls.IReportControl reportControl = control as Controls.IReportControl;
				Controls.IReportBandControl bandControl = control.Parent as Controls.IReportBandControl;
				if ((reportControl != null) && (bandControl != null))
				{
					bandControl.OnControlRemoved(reportControl);
				}
			}
		}

		/// <summary>
		/// Runs before a component is added. Returning lets the add go ahead, and an exception
		/// thrown here propagates out of the add.
		/// </summary>
		private void OnComponentAdding(object sender, ComponentEventArgs e)
		{
			Controls.IReportControl reportControl = e.Component as Controls.IReportControl;
			if (reportControl == null)
			{
				return;
			}
			// The control itself decides, given the current Document, whether it may be placed
			// there.
			if (!reportControl.OnControlAdding(Document))
			{
				throw new Exception("Control does not want to be added here");
			}
			// Without the knowledge manager, only controls whose report component is not visible
			// can be added.
			if (!BLServices.IsKnowledgeManagerAvailable && reportControl.ReportComponent.Visible)
			{
				throw new Exception("Control cann't be added in this editor");
			}
			IIdCreationService idservice = (IIdCreationService)designPanel.GetService(typeof(IIdCreationService));
			if (idservice == null)
			{
				return;
			}
			// A control whose id is invalid gets a fresh one, generated against the panel's
			// current container.
			if (!idservice.IsValidId(reportControl.Id))
			{
				IContainer container = (IContainer)designPanel.GetService(typeof(IContainer));
				reportControl.Id = idservice.CreateId(container);
			}
		}

		private void OnComponentRenamed(object sender, ComponentRenameEventArgs e)
		{
			Controls.IReportControl control = e.Component as Controls.IReportControl;
			if (control == null)
			{
				return;
			}
			control.OnControlRenamed();
		}

		private void AttachToEvents()
		{
			designPanel.ReportStateChanged += new ReportStateEventHandler(OnReportStateChanged);
			designPanel.SelectionChanged += new EventHandler(OnSelectionChanged);
		}

		private void OnReportStateChanged(object sender, ReportStateEventArgs e)
		{
			// Only a Changed notification marks the editor dirty and raises DocumentChanged.
			if (e.ReportState == ReportState.Changed)
			{
				ReportState = e.ReportState;
				DocumentChanged(null);
			}
			// Whatever state arrived, the panel is set back to Saved, so the editor's own
			// ReportState alone records dirtiness.
			if (designPanel.ReportState != ReportState.Saved)
			{
				designPanel.ReportState = ReportState.Saved;
			}
		}

		/// <summary>
		/// Maps selected design components to model objects. A report control becomes its
		/// ReportComponent, and the report document becomes its ReportLayout. Any other component,
		/// or a control with no component, is dropped, so an empty selection gives an empty
		/// collection.
		/// </summary>
		private ICollection Selection
		{
			get
			{
				ArrayList selection = new ArrayList();
				foreach (object c in designPanel.GetSelectedComponents())
				{
					Controls.IReportControl control = c as Controls.IReportControl;
					if (control != null && control.ReportComponent != null)
					{
						selection.Add(control.ReportComponent);
					}
					else if (c is ReportDocument)
					{
						selection.Add(((ReportDocument)c).ReportLayout);
					}
				}
				return selection;
			}
		}
	
		private void OnSelectionChanged(object sender, EventArgs e)
		{
			SetSelection(Selection, null);
		}

		/// <summary>
		/// Swaps the panel's IMenuCommandService for a MenuService. The previous service, which may
		/// be null, goes to the CommandManager together with a callback that reloads from a
		/// ReportLayout.
		/// </summary>
		private void InitializeCommandMap()
		{
			MenuService serv = new MenuService(designPanel);
			Type serviceType = typeof(IMenuCommandService);

			IMenuCommandService old = (IMenuCommandService)designPanel.GetService(serviceType);
			designPanel.RemoveService(serviceType);
			designPanel.AddService(serviceType, serv);

			m_CommandManager = new Commands.CommandManager(old, designPanel, new Reload(ReloadFromReportLayout));
			AddCommandTarget(m_CommandManager);
		}

		public ReportLayout ReportLayout
		{
            get
            {
                ReportDocument doc = designPanel.Report as ReportDocument;
                return doc == null ? null : doc.ReportLayout;
            }
		}

		/// <summary>
		/// Opens the other layout and marks the editor dirty, then raises DocumentChanged and
		/// resets the outliner tool window.
		/// </summary>
		public void ReloadFromReportLayout(ReportLayout other)
		{
			LoadFromReportLayout(other);
			DocumentChanged(null);
			((IToolWindow)UIServices.Outliner.GetOutliner()).Reset();
		}

        public void LoadFromReportLayout(ReportLayout other)
		{
			// The editor is marked dirty every time a layout is loaded this way.
			LoadDocument(other);
			IsDirty = true;
		}
		
		public ReportState ReportState
		{
			get { return this.reportState; }
			set
			{
				this.reportState = value;
			}
		}

		public bool IsDirty
		{
			// True only when ReportState is Changed. Setting false stores Saved.
			get { return (ReportState == ReportState.Changed); }
			set
			{
				if (value)
					ReportState = ReportState.Changed;
				else 
					this.ReportState = ReportState.Saved;
			}
		}

		private CategoryDescriptor[] m_ToolBoxCategoryDescriptor;

		public ICategoryDescriptor[] Categories
		{
			get { return m_ToolBoxCategoryDescriptor; }
		}

		private void InitializeToolbox()
		{
			// The null check builds the single Controls category only once. Item names are
			// resource keys that ToolboxItem translates.
			if (m_ToolBoxCategoryDescriptor == null)
			{
				this.m_ToolBoxCategoryDescriptor = new CategoryDescriptor[1];

				this.m_ToolBoxCategoryDescriptor[0] = new CategoryDescriptor(CaldaTro.UI.Resources.Strings.Controls);

				this.m_ToolBoxCategoryDescriptor[0].Add(new ToolboxItem("AttributeOrVariable", Images.Edit, typeof(Controls.GxReportAttribute)));
				this.m_ToolBoxCategoryDescriptor[0].Add(new ToolboxItem("TextBlock", Images.TextBlock, typeof(Controls.GxReportLabel)));
				this.m_ToolBoxCategoryDescriptor[0].Add(new ToolboxItem("Image", Images.Image, typeof(Controls.GxReportImage)));
				this.m_ToolBoxCategoryDescriptor[0].Add(new ToolboxItem("Rectangle", Images.Rectangle, typeof(Controls.GxReportRectangle)));
				this.m_ToolBoxCategoryDescriptor[0].Add(new ToolboxItem("Line", Images.Line, typeof(Controls.GxReportLine)));
			}
		}

		public IToolboxItem DefaultItem
		{
			// No toolbox item is preselected.
			get { return null; }
		}

		IOutlinerItem IOutlinerItemsDescriptor.MainItem
		{
			get { return designPanel.Report as IOutlinerItem; }
		}

		IOutlinerSelectionResolver IOutlinerItemsDescriptor.SelectionResolver
		{
			get
			{
				// Returns a resolver only when exactly one XRControl that has a parent is
				// selected. A multiple or empty selection, the report root, or a component that is
				// not an XRControl all give null.
				ISelectionService selectionSvc = (ISelectionService)designPanel.GetService(typeof(ISelectionService));
				if (selectionSvc == null || selectionSvc.SelectionCount != 1)
					return null;
			
				DevExpress.XtraReports.UI.XRControl elem = selectionSvc.PrimarySelection as DevExpress.XtraReports.UI.XRControl;
				if (elem == null || elem.Parent == null)
					return null;
			
				return new OutlinerSelectionResolver(elem, selectionSvc);
			}
		}

		bool IOutlinerItemsDescriptor2.ReadOnly
		{
			// The outliner is read-only while the knowledge manager is unavailable, matching the
			// visibility restriction in OnComponentAdding.
			get { return !BLServices.IsKnowledgeManagerAvailable; }
		}

		ICommandTarget IOutlinerItemsDescriptor3.CommandTarget
		{
			// Outliner commands are routed through this editor, to which the command manager was
			// added as a command target.
			get { return this; }
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportEditor));
			this.designPanel = new DesignPanel();
			((System.ComponentModel.ISupportInitialize)(this.designPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// designPanel
			// 
			this.designPanel.AccessibleDescription = null;
			this.designPanel.AccessibleName = null;
			resources.ApplyResources(this.designPanel, "designPanel");
			this.designPanel.BackgroundImage = null;
			this.designPanel.Name = "designPanel";
			// 
			// ReportEditor
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = null;
			this.Controls.Add(this.designPanel);
			this.Font = null;
			this.Name = "ReportEditor";
			((System.ComponentModel.ISupportInitialize)(this.designPanel)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private System.ComponentModel.IContainer components;
		private DesignPanel designPanel;
	}

	/// <summary>
	/// Typed access to this package's localized strings, looked up by key in the
	/// "Jalnora.Packages.ReportEditor.Resources" resources of this assembly.
	/// </summary>
	public static class Resources
	{
		private static Jalnora.Common.Localization.CachingResourceManager resourceMan;

		private static System.Globalization.CultureInfo resourceCulture;
		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Resources.ResourceManager ResourceManager
		{
			get
			{
				// The caching resource manager is created on first access and reused after that.
				if (object.ReferenceEquals(resourceMan, null))
				{
					Jalnora.Common.Localization.CachingResourceManager temp = new Jalnora.Common.Localization.CachingResourceManager("Jalnora.Packages.ReportEditor.Resources", typeof(Resources).Assembly);
					resourceMan = temp;
				}
				return resourceMan;
			}
		}

		[global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
		internal static System.Globalization.CultureInfo Culture
		{
			get
			{
				// Every string property below passes this culture to GetString. While it is null,
				// the lookup uses the resource manager's default culture handling.
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		public static string BandMoveDown
		{
			get
			{
				// Each property looks up the key that matches its own name.
				return ResourceManager.GetString("BandMoveDown", resourceCulture);
			}
		}
		public static string BandMoveUp
		{
			get
			{
				return ResourceManager.GetString("BandMoveUp", resourceCulture);
			}
		}
		public static string ConvertToGraphicMode
		{
			get
			{
				return ResourceManager.GetString("ConvertToGraphicMode", resourceCulture);
			}
		}
		public static string ConvertToTextMode
		{
			get
			{
				return ResourceManager.GetString("ConvertToTextMode", resourceCulture);
			}
		}
		public static string CreateAttOrVar
		{
			get
			{
				return ResourceManager.GetString("CreateAttOrVar", resourceCulture);
			}
		}
		public static string Grid
		{
			get
			{
				return ResourceManager.GetString("Grid", resourceCulture);
			}
		}
		public static string HideGrid
		{
			get
			{
				return ResourceManager.GetString("HideGrid", resourceCulture);
			}
		}
		public static string InsertAttOrVar
		{
			get
			{
				return ResourceManager.GetString("InsertAttOrVar", resourceCulture);
			}
		}
		public static string InsertPrintblock
		{
			get
			{
				return ResourceManager.GetString("InsertPrintblock", resourceCulture);
			}
		}
		public static string InvalidId
		{
			get
			{
				return ResourceManager.GetString("InvalidId", resourceCulture);
			}
		}
		public static string Layout
		{
			get
			{
				return ResourceManager.GetString("Layout", resourceCulture);
			}
		}
		public static string LoadRPT
		{
			get
			{
				return ResourceManager.GetString("LoadRPT", resourceCulture);
			}
		}
		public static string SaveRPT
		{
			get
			{
				return ResourceManager.GetString("SaveRPT", resourceCulture);
			}
		}
		public static string ShowGrid
		{
			get
			{
				return ResourceManager.GetString("ShowGrid", resourceCulture);
			}
		}
	}
}
