/*
 * Hosts a layout designer for a pattern instance stored as an XML document, together with the
 * toolbox configuration that designer uses. The editor loads a panel element from the document,
 * hands its first child to an inner control, and writes the element back when data is saved. Undo
 * and redo go through an instance command manager, and each command run through Exec is grouped
 * into one macro step. The multi-form operations are forwarded to the Viewed editor. The
 * configuration class builds four toolbox categories and later adjusts them per object: a
 * master-page variant of the controls, action groups not yet placed, and user controls refreshed
 * when their manager's timestamp moves.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Design;
using CaldaTro.Common.Parts.SDObjects.Dynamic;
using CaldaTro.Common.Parts.SDPanel;
using CaldaTro.Common.Parts.SDPanel.Dynamic;
using CaldaTro.Common.Parts.Dynamic;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Packages.Patterns.Extensions;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns;
using Jalnora.Architecture.UI.Framework.Editors;
using Jalnora.Common.Controls.Commands;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Common.Properties;
using Jalnora.Packages.Patterns.UI.Editor;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Commands;
using CaldaTro.Common.Types;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Events;
using Jalnora.Common.Helpers.IO;
using Jalnora.Common.Location;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Framework.Services;
using CaldaTro.Common;
using Jalnora.Architecture.Common;
using CaldaTro.Common.Core;
using CaldaTro.Common.Location;
using CaldaTro.Common.Services;
using CaldaTro.UI.Resources;
using Jalnora.Packages.Patterns.UI;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Layout editor whose single inner control (tabs or a bare layout panel) is refreshed after
	/// every command, undo, redo and view update.
	/// </summary>
	public class WebLayoutEditor : BaseEditorContainerFixed, IMultiFormEditor
	{
		/// <summary>
		/// Maps the Undo and Redo keys to local handlers; Exec and QueryState consult it before
		/// falling back to the base class.
		/// </summary>
		private CommandDelegator m_CommandDelegator;
		/// <summary>
		/// Holds the undo history for the instance given to Initialize in LoadDocument; it also
		/// stores the editor's ReadOnly state.
		/// </summary>
		private InstanceEditorCommandManager<WebLayoutEditor> m_CommandManager;
		/// <summary>
		/// Root element read from the document; it stays null until LoadDocument succeeds, and
		/// UpdateData and UpdateView check for that.
		/// </summary>
		private PatternInstanceElement m_PanelElement;
		/// <summary>
		/// Either CompositeLayoutTabs or a LayoutMainPanel; later code casts it to IEditorWithState
		/// and IPatternFragmentLoader, so both kinds must implement those interfaces.
		/// </summary>
		private Control m_Tabs;

		public WebLayoutEditor()
		{
			m_CommandManager = new InstanceEditorCommandManager<WebLayoutEditor>(this);
			// Subscribed before any document is loaded so that status changes from the first load
			// onward reach DocumentChanged.
			m_CommandManager.StatusChanged += m_CommandManager_StatusChanged;
			m_CommandManager.AfterCommand +=CommandManager_AfterCommand;

			m_CommandDelegator = new CommandDelegator();
			m_CommandDelegator.AddCommand(CommandKeys.Core.Undo, ExecuteUndo, QueryExecuteUndo);
			m_CommandDelegator.AddCommand(CommandKeys.Core.Redo, ExecuteRedo, QueryExecuteRedo);

			// With the flag set, the layout panel sits in a tab beside a generic instance editor;
			// otherwise the layout panel alone fills the editor.
			if( Jalnora.Common.Helpers.IO.HiddenFeatureFlag.ShowTreeInLayoutEditor)
			{
				CompositeLayoutTabs tabs = new CompositeLayoutTabs(this);
				tabs.Dock = DockStyle.Fill;

				tabs.AddTab(Jalnora.Patterns.WorkWithDevices.Resources.Strings.MTLayout, new LayoutMainPanel(this, new WebLayoutEditorConfiguration()));
				tabs.AddTab(Jalnora.Patterns.WorkWithDevices.Resources.Strings.BaseEditorCaption, new Jalnora.Packages.Patterns.UI.Editor.InstanceEditorControl(Jalnora.Patterns.WorkWithDevices.Resources.Strings.BaseEditorCaption));

				m_Tabs = tabs;
			}
			else
			{
				m_Tabs = new LayoutMainPanel(this, new WebLayoutEditorConfiguration());
				m_Tabs.Dock = DockStyle.Fill;
			}

			this.Controls.Add(m_Tabs);
			// Registers the inner control as an inner editor; ActiveEditor also returns this same
			// control.
			RegisterInnerEditor(m_Tabs);
		}

		private void m_CommandManager_StatusChanged(object sender, EventArgs e)
		{
			// Every status change of the command manager is reported through DocumentChanged with
			// no argument.
			DocumentChanged(null);
		}

		/// <summary>
		/// Runs after each command so the inner control shows the instance as the command left it.
		/// </summary>
		private void CommandManager_AfterCommand(object sender, EventArgs<PatternInstanceElement> e)
		{
			((IEditorWithState)m_Tabs).UpdateControl();
		}

		public override bool ReadOnly
		{
			get
			{
				return m_CommandManager.ReadOnly;
			}
			set
			{
				m_CommandManager.ReadOnly = value;
			}
		}

		/// <summary>
		/// Steps the history back, then redraws; returning true tells the delegator the key was
		/// handled.
		/// </summary>
		private bool ExecuteUndo( CommandData commandData)
		{
			m_CommandManager.Undo();
			((IEditorWithState)m_Tabs).UpdateControl();
			return true;
		}

		private bool ExecuteRedo( CommandData commandData)
		{
			m_CommandManager.Redo();
			((IEditorWithState)m_Tabs).UpdateControl();
			return true;
		}

		/// <summary>
		/// Undo is enabled only while the command manager reports a step to undo.
		/// </summary>
		private bool QueryExecuteUndo( CommandData commandData,  ref CommandStatus status)
		{
			status.Enable(m_CommandManager.CanUndo());
			return true;
		}

		private bool QueryExecuteRedo( CommandData commandData,  ref CommandStatus status)
		{
			status.Enable(m_CommandManager.CanRedo());
			return true;
		}

		protected override Control ActiveEditor
		{
			get
			{
				return m_Tabs;
			}
		}

		public override bool Exec( CommandKey cmdKey, CommandData cmdData)
		{
			// The macro is opened before dispatch so all changes made by the delegated or base
			// command form one undo step; the finally block closes it even on an early return or
			// an exception.
			m_CommandManager.BeginMacroCommand(string.Empty);

			try
			{
				if (m_CommandDelegator.Exec(cmdKey, cmdData))
				{
					return true;
				}

				return base.Exec(cmdKey, cmdData);
			}
			finally
			{
				m_CommandManager.EndMacroCommand();
			}
		}

		/// <summary>
		/// No macro here, since querying state does not change the instance.
		/// </summary>
		public override bool QueryState( CommandKey cmdKey, CommandData commandData, ref  CommandStatus status)
		{
			if (m_CommandDelegator.QueryState(cmdKey, commandData, ref status))
			{
				return true;
			}

			return base.QueryState(cmdKey, commandData, ref status);
		}

		public override IPosition CurrentPosition
		{
			get
			{
				return base.CurrentPosition;
			}
			set
			{
				// A position that names an event opens the object's Events part at that event
				// instead of moving inside the layout; any other position is handled by the base
				// class.
				PatternElementEventPosition position = value as PatternElementEventPosition;
				if (position != null)
				{
					string eventName = position.EventName;
					UIServices.Objects.Open(Object,
                        OpenDocumentOptions.ObjectVersionPart(CaldaTro.Common.PartType.Events,
                            new EventPosition(Object.Parts[CaldaTro.Common.PartType.Events], eventName)));
				}
				else
				{
					base.CurrentPosition = value;
				}
			}
		}

		public override void OnViewedChanged()
		{
			UpdateView();
		}

		protected override void LoadDocument(object data)
		{
			// Data that is not an XML document representation is ignored, and the previously
			// loaded element stays in place.
			IXmlDocumentRepresentation document = data as IXmlDocumentRepresentation;
			if (document != null)
			{
				// The factory gets Viewed as an IMultiFormEditor, which is null when Viewed does
				// not implement that interface.
				PatternElementFactory helper = new PatternElementFactory(new InstanceEditorHelper(Viewed as IMultiFormEditor));
				m_PanelElement = WebLayoutHandler.LoadPanelElement(Object, helper, document.Document.DocumentElement);

				((IPatternFragmentLoader)m_Tabs).Load(m_PanelElement.Children[0], helper);
				// The history is initialized after loading, so the loaded state becomes its
				// starting point.
				m_CommandManager.Initialize(m_PanelElement.Instance);
			}
		}

		/// <summary>
		/// Replaces the whole XML document of the viewed data with a fresh serialization of the
		/// panel element; nothing is written before a successful load.
		/// </summary>
		public override void UpdateData()
		{
			if (m_PanelElement != null)
			{
				IXmlDocumentRepresentation document = Viewed.GetData() as IXmlDocumentRepresentation;
				if (document != null)
				{
					document.Document = WebLayoutHandler.SavePanelElement(m_PanelElement);
				}
			}
		}

		public override void UpdateView()
		{
			// Before any document is loaded there is nothing to draw, so the base view update runs
			// instead.
			if (m_PanelElement == null)
			{
				base.UpdateView();
				return;
			}

			((IEditorWithState)m_Tabs).UpdateControl();
		}
        public override void Release()
        {
            // The base release runs first, then the command manager, which was subscribed to in
            // the constructor.
            base.Release();
            m_CommandManager.Release();
        }
        #region IMultiFormEditor Members

        /// <summary>
        /// Each IMultiFormEditor member forwards to Viewed when it implements the interface;
        /// otherwise it returns 0 or false, or does nothing.
        /// </summary>
        public int CreateForm( IMultiFormHandler handler)
        {
            IMultiFormEditor multiFormEditor = Viewed as IMultiFormEditor;
            if (multiFormEditor != null)
                return multiFormEditor.CreateForm(handler);

            return 0;
        }

        public void Select( int formId)
        {
            IMultiFormEditor multiFormEditor = Viewed as IMultiFormEditor;
            if (multiFormEditor != null)
                multiFormEditor.Select(formId);
        }

        public bool ControlNameExists( string lowercaseName, Boolean ignoreCurrent)
        {
            IMultiFormEditor multiFormEditor = Viewed as IMultiFormEditor;
            if (multiFormEditor != null)
                return multiFormEditor.ControlNameExists(lowercaseName, ignoreCurrent);

            return false;
        }

        public void SetAsRootForm()
        {
            IMultiFormEditor multiFormEditor = Viewed as IMultiFormEditor;
            if (multiFormEditor != null)
                multiFormEditor.SetAsRootForm();
        }

        public void AddRootForm( IMultiFormHandler handler)
        {
            IMultiFormEditor multiFormEditor = Viewed as IMultiFormEditor;
            if (multiFormEditor != null)
                multiFormEditor.AddRootForm(handler);
        }

        public void ConvertTo( IMultiFormHandler handler)
        {
            IMultiFormEditor multiFormEditor = Viewed as IMultiFormEditor;
            if (multiFormEditor != null)
                multiFormEditor.ConvertTo(handler);
        }

        public bool IsRootForm
        {
            get
            {
                IMultiFormEditor multiFormEditor = Viewed as IMultiFormEditor;
                // Reports false when Viewed is not a multi-form editor.
                return multiFormEditor != null && multiFormEditor.IsRootForm;
            }
        }

        #endregion
    }

    #region WebLayoutEditorConfiguration
    /// <summary>
    /// Supplies the layout editor's toolbox: CreateCategories builds the list once, and
    /// UpdateCategories edits it in place as the edited object or its layout changes.
    /// </summary>
    public class WebLayoutEditorConfiguration : ILayoutEditorConfiguration
    {
        /// <summary>
        /// Static, so every instance shares the categories from the latest CreateCategories call;
        /// UpdateContentPlaceHolder swaps between these two.
        /// </summary>
        private static CategoryDescriptor _CategoryGenexus;
        private static CategoryDescriptor _CategoryGenexusMasterPage;
        /// <summary>
        /// Treats an object as a master page when its WEB_COMP property equals "Master"; a null
        /// object is never one.
        /// </summary>
        private bool IsMasterPage(KBObject obj)
        {
            if (obj == null)
                return false;
            string webComp = obj.GetPropertyValue<string>("WEB_COMP");
            return webComp == "Master";
        }


        #region ILayoutEditorConfiguration Members

        public bool HasApplicationBar
        {
            get { return false; }
        }

        public bool ShowPreview
        {
            get { return false; }
        }

        /// <summary>
        /// The list order is fixed: index 0 holds controls, 1 containers, 2 action groups and 3
        /// user controls. UpdateCategories addresses the categories by these indices.
        /// </summary>
        public List<CategoryDescriptor> CreateCategories(SpecificationRoot spec, KBObject obj)
        {

            List<CategoryDescriptor> categories = new List<CategoryDescriptor>(10);
            categories.Add(new CategoryDescriptor(Strings.Controls));
            // Data items and buttons are created through pattern commands, while the other
            // controls are created from a control type.
            categories[0].Add(new ToolboxWinItem("AttributeOrVariable",
                new ToolboxNewItem(PatternCustomCommand.LayoutInsertDataItem),
                spec.FindSpecificationType("LayoutDataItem").Icon));


            categories[0].Add(new ToolboxWinItem("Button",
                new ToolboxNewItem(PatternCustomCommand.LayoutInsertActionItem),
                spec.FindSpecificationType("LayoutActionItem").Icon));

            categories[0].Add(new ToolboxWinItem("TextBlock",
                typeof(SimpleTextBox),
                spec.FindSpecificationType("LayoutTextblock").Icon));

            categories[0].Add(new ToolboxWinItem("Image",
                typeof(ImageBox),
                spec.FindSpecificationType("LayoutImage").Icon));

            categories[0].Add(new ToolboxWinItem("ErrorViewer",
                typeof(ErrorViewerBox),
                spec.FindSpecificationType("LayoutErrorViewer").Icon));

            categories[0].Add(new ToolboxWinItem("WebComponent",
                typeof(ComponentBox),
                spec.FindSpecificationType("LayoutComponent").Icon));

            categories[0].Add(new ToolboxWinItem("EmbeddedPage",
                typeof(EmbeddedPageBox),
                spec.FindSpecificationType("LayoutEmbeddedPage").Icon));

            categories[0].Add(new ToolboxWinItem("HorizontalRule",
                typeof(HorizontalRuleBox),
                spec.FindSpecificationType("LayoutHorizontalRule").Icon));

            categories[0].Add(new ToolboxWinItem("HyperLink",
                typeof(HyperLinkBox),
                spec.FindSpecificationType("LayoutHyperLink").Icon));


            // Kept so a later update can put the plain controls category back after a master page
            // was shown.
            _CategoryGenexus = categories[0];

            // The master-page variant is built from the controls category and adds a
            // ContentPlaceHolder item.
            _CategoryGenexusMasterPage = new CategoryDescriptor(_CategoryGenexus, true);
            _CategoryGenexusMasterPage.Add(new ToolboxWinItem("ContentPlaceHolder",
                typeof(ContentPlaceHolderBox),
                spec.FindSpecificationType("LayoutContentPlaceHolder").Icon));


            categories.Add(new CategoryDescriptor(Strings.Containers));
            categories[1].Add(new ToolboxWinItem("FreeStyleGrid",
                new ToolboxNewItem(PatternCustomCommand.LayoutInsertGridItem),
                Images.FreeStyleGrid));

            categories[1].Add(new ToolboxWinItem("Grid",
                new ToolboxNewItem(PatternCustomCommand.LayoutInsertSimpleGridItem),
                Images.Grid));

            categories[1].Add(new ToolboxWinItem("Group",
                new ToolboxGroupItem(),
                spec.FindSpecificationType("LayoutGroup").Icon));

            categories[1].Add(new ToolboxWinItem("Html",
                typeof(HtmlBox),
                spec.FindSpecificationType("LayoutHtml").Icon));

            categories[1].Add(new ToolboxWinItem("Responsive Table",
                typeof(ResponsiveTable),
                spec.FindSpecificationType("LayoutTable").Icon));

            // Both table items use the LayoutTable icon and differ only in the control type they
            // create.
            categories[1].Add(new ToolboxWinItem("Table",
                typeof(TabularTable),
                spec.FindSpecificationType("LayoutTable").Icon));

            categories[1].Add(new ToolboxWinItem("Tab",
                new ToolboxTabItem(),
                spec.FindSpecificationType("LayoutTab").Icon));

            categories[1].Add(new ToolboxWinItem("Section",
                typeof(Section),
                spec.FindSpecificationType("LayoutSection").Icon));


            // The action group and user control categories start empty and are filled by
            // UpdateCategories.
            categories.Add(new CategoryDescriptor(Strings.ActionGroups));

            categories.Add(new CategoryDescriptor(Strings.UserControls));

            return categories;
        }

        /// <summary>
        /// Needs CreateCategories to have run so the static categories are set. It returns true
        /// only when slot 0 actually changes: opening a master page after a normal object swaps in
        /// the master variant, and opening it again returns false.
        /// </summary>
        private bool UpdateContentPlaceHolder(List<CategoryDescriptor> categories, SpecificationRoot spec, KBObject obj)
        {
            CategoryDescriptor category = IsMasterPage(obj) ? _CategoryGenexusMasterPage : _CategoryGenexus;
            if (!ReferenceEquals(category, categories[0]))
            {
                categories[0] = category;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Last user-controls timestamp applied; MinValue makes the first check refresh unless
        /// LastUpdate is itself MinValue.
        /// </summary>
        private DateTime m_updated = DateTime.MinValue;

        public bool UpdateCategories(List<CategoryDescriptor> categories, SpecificationRoot spec, KBObject obj, PatternInstanceElement layoutElement)
        {

            // Each step's result is combined with "|| updated" on the right, so every step still
            // runs after an earlier one reported a change.
            bool updated = UpdateContentPlaceHolder(categories, spec, obj);

            updated = SDLayoutEditorConfiguration.UpdateCategory<object>(categories, 2, spec, layoutElement, null, UpdateCategory_ActionGroups) || updated;


            // User controls are rebuilt only when the manager's timestamp has moved, keeping only
            // those that support web layout.
            if (m_updated < CalroRaServices.UserControlsManager.LastUpdate)
            {
                m_updated = CalroRaServices.UserControlsManager.LastUpdate;
                updated = SDLayoutEditorConfiguration.UpdateCategory_UserControls(categories, 3, (uc) => GxControlHelper.UserControlSupportsWebLayout(uc)) || updated;
            }

            return updated;
        }

        /// <summary>
        /// Offers each action group declared under actionGroups/actionGroup that has no
        /// LayoutActionGroupBlock with the same controlName anywhere in the layout. For example,
        /// with Actions1 and Actions2 declared and a block for Actions1 already placed, only
        /// Actions2 is added.
        /// </summary>
        private static void UpdateCategory_ActionGroups(SDLayoutEditorConfiguration.UpdateCategory_Context context, object dummy)
        {

            foreach (PatternInstanceElement addt in context.LayoutElement.SelectElements(string.Format("./{0}/{1}", "actionGroups", "actionGroup")))
            {
                string aggr = addt.Attributes.GetPropertyValue<string>("controlName");

                foreach (PatternInstanceElement ag in context.LayoutElement.SelectElements(string.Format(".//{0}", "actiongroup")))
                {
                    if (ag.Type == "LayoutActionGroupBlock" &&
                        aggr == ag.Attributes.GetPropertyValue<string>("controlName"))
                    {
                        // Clearing the name marks the group as already placed, so the check below
                        // skips it.
                        aggr = null;
                        break;
                    }
                }

                if (aggr != null)
                {
                    // aggr is declared inside the loop, so each item's factory captures its own
                    // group name.
                    context.Add(aggr, () => new ToolboxActionGroupItem(aggr), "LayoutActionGroup");
                }
            }
        }
        #endregion
    }

    #endregion

}
