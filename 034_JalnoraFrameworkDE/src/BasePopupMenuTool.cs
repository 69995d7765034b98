/*
 * Lets a popup menu be filled with items described by IMenuListItem objects, which can be added,
 * inserted, listed and removed. InsertItem prepares a tool and adds it once to the
 * ToolbarsManager's shared Tools collection. It then places that tool in this popup by key, either
 * at a position worked out from insertBefore or at the end. Each prepared tool keeps its
 * IMenuListItem in SharedProps.Tag, and one static click handler reads that tag to call the item's
 * OnClick. RemoveItem and Clear both remove through the virtual RemoveTool, so subclasses can act
 * on every removal.
 */
namespace Jalnora.FrameworkDE
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using Jalnora.Common.Framework.Commands;
    using Jalnora.Architecture.UI.Framework.Controls;
    using Infragistics.Win.UltraWinToolbars;

    public abstract class BasePopupMenuTool : BaseMenuListAppearancePopup, IMenuList
    {
        /// <summary>
        /// Returned by CommandKey; set by the constructors and copied from another
        /// BasePopupMenuTool in InitializeFrom.
        /// </summary>
        CommandKey m_CmdKey;
        Image m_Icon;

        protected BasePopupMenuTool(string key)
            : this(key, CommandKey.Empty)
        {
        }

        protected BasePopupMenuTool(string key, CommandKey cmdKey)
            : this(key, cmdKey, null)
        {
        }

        protected BasePopupMenuTool(string key, CommandKey cmdKey, IAppearance appearance)
            : base(key, appearance)
        {
            this.m_CmdKey = cmdKey;
        }

        public string Text
        {
            get
            {
                return this.SharedProps.Caption;
            }
        }

        public Image Image
        {
            get
            {
                // Only a non-null result is cached, so while the small appearance has no Image
                // every read looks again; once cached, later changes to the appearance are not
                // reflected.
                if (this.m_Icon == null)
                {
                    this.m_Icon = this.SharedProps.AppearancesSmall.Appearance.Image as Image;
                }
                return this.m_Icon;
            }
        }

        public bool IsFirstInGroup
        {
            get
            {
                return this.IsFirstInGroupResolved && this.InstanceProps.IsFirstInGroup;
            }
        }

        public virtual void OnClick()
        {
            this.OnToolClick();
        }

        /// <summary>
        /// Appearance that will be applied to the children of the popup
        /// </summary>
        public IAppearance ItemsAppearance
        {
            get { return this.m_App.ItemsAppearance; }
            set { this.m_App.ItemsAppearance = value; }
        }

        public void AddItem(IMenuListItem toolbarItem)
        {
            this.InsertItem(toolbarItem, null, null);
        }

        public void AddItem(IMenuListItem toolbarItem, IAppearance appearance)
        {
            this.InsertItem(toolbarItem, appearance, null);
        }

        public void InsertItem(IMenuListItem toolbarItem, string insertBefore)
        {
            this.InsertItem(toolbarItem, null, insertBefore);
        }

        public void InsertItem(IMenuListItem toolbarItem, IAppearance appearance, string insertBefore)
        {
            this.InsertItem(null, toolbarItem, appearance, insertBefore);
        }

        /// <summary>
        /// Shared path of the public AddItem and InsertItem overloads, which pass a null tool so
        /// CreateTool makes a ButtonTool; subclasses may pass a prepared tool instead.
        /// </summary>
        protected void InsertItem(ToolBase tool, IMenuListItem toolbarItem, IAppearance appearance, string insertBefore)
        {
            // A key already in this popup is ignored, so adding the same key twice leaves the
            // first tool and its appearance as they were.
            if (!this.Tools.Exists(toolbarItem.Key))
            {
                this.CreateTool(ref tool, toolbarItem, appearance);
                // The manager's collection is shared by every toolbar and menu, so a key already
                // registered there is not added again and the popup is given that registered tool
                // by key.
                if (!this.ToolbarsManager.Tools.Exists(toolbarItem.Key))
                {
                    this.ToolbarsManager.Tools.Add(tool);
                }
                
                int insertIndex = -1;
                if (!string.IsNullOrEmpty(insertBefore))
                {
                    insertIndex = this.Tools.IndexOf(insertBefore);
                    // When there is no exact match, the text is treated as a group prefix. For
                    // example, insertBefore "Save" matches no tool, becomes "Save::", and the
                    // first tool whose key starts with "Save::" gives the index. A value that
                    // already ends in "::" is not searched, so the index stays -1.
                    if ((insertIndex < 0) || (insertIndex >= this.Tools.Count))
                    {
                        if (!insertBefore.EndsWith("::"))
                        {
                            insertBefore += "::";
                            foreach (ToolBase b in this.Tools)
                            {
                                if (b.Key.StartsWith(insertBefore))
                                {
                                    insertIndex = b.Index;
                                    break;
                                }
                            }
                        }
                    }
                }
                // A negative index, from an empty insertBefore or from a failed search, appends
                // the tool at the end.
                if (insertIndex >= 0)
                {
                    this.Tools.InsertTool(insertIndex, tool.Key);
                }
                else
                {
                    this.Tools.AddTool(tool.Key);
                }
                // The group flag is set on the instance now in this popup, found again by the item
                // key.
                this.Tools[toolbarItem.Key].InstanceProps.IsFirstInGroup = toolbarItem.IsFirstInGroup;
            }
        }

        /// <summary>
        /// Hooks the shared click handler and stores toolbarItem in Tag so that the handler can
        /// find the item again; then installs a new small appearance.
        /// </summary>
        private void CreateTool(ref ToolBase tool, IMenuListItem toolbarItem, IAppearance appearance)
        {
            if (tool == null)
            {
                tool = new ButtonTool(toolbarItem.Key);
            }
            tool.ToolClick += tool_ToolClick;
            tool.SharedProps.Tag = toolbarItem;
            tool.SharedProps.DisplayStyle =  ToolDisplayStyle.ImageAndText;
            Infragistics.Win.Appearance a = this.BuildAppearance(appearance);
            // An image on the appearance takes priority; the item's image is used only when the
            // appearance has none.
            if ((a.Image == null) && (toolbarItem.Image != null))
            {
                a.Image = toolbarItem.Image;
            }
            // A string in the appearance Tag takes priority over the item's Text as the caption.
            string text = a.Tag as string;
            text = text ?? toolbarItem.Text;
            tool.SharedProps.Caption = text;
            tool.SharedProps.Enabled = toolbarItem.Enabled;
            // The previous small appearance is disposed before it is replaced; one that is already
            // disposed is skipped.
            if ((tool.SharedProps.AppearancesSmall.Appearance != null) && !tool.SharedProps.AppearancesSmall.Appearance.Disposed)
            {
                tool.SharedProps.AppearancesSmall.Appearance.Dispose();
            }
            tool.SharedProps.AppearancesSmall.Appearance = a;
        }

        /// <summary>
        /// Static, so one handler serves every tool; a tool whose Tag is not an IMenuListItem is
        /// ignored.
        /// </summary>
        private static void tool_ToolClick(object sender, ToolClickEventArgs e)
        {
            IMenuListItem toolbarItem = e.Tool.SharedProps.Tag as IMenuListItem;

            if (toolbarItem != null)
            {
                toolbarItem.OnClick();
            }
        }

        private Infragistics.Win.Appearance BuildAppearance(IAppearance sourceApp)
        {
            if (sourceApp == null)
            {
                // With no appearance given, the popup's ItemsAppearance is the source.
                sourceApp = this.m_App.ItemsAppearance;
            }
            Appearance app = new Appearance(sourceApp);            
            return app.InternalAppearance;
        }

        #region IMenuList Members

        public void RemoveItem(string key)
        { 
            int index = this.Tools.IndexOf(key);
            // IndexOf gives -1 for an unknown key, and the range check turns that into a no-op.
            if ((index > -1) && (index < this.Tools.Count))
            {
                this.RemoveTool(this.Tools[index]);
            }                        
        }
        
        
        /// <summary>
        /// Removes a tool in the popup
        /// </summary>
        /// <param name="tool">tool</param>
        protected virtual void RemoveTool(ToolBase tool)
        {
            // The tool is removed from the manager's shared Tools collection, not only from this
            // popup.
            this.ToolbarsManager.Tools.Remove(tool);
        }

        public bool Visible
        {
            get
            {
                return this.SharedProps.Visible;
            }
            set
            {
                this.SharedProps.Visible = value;
            }
        }

        public bool Enabled
        {
            get
            {
                return this.SharedProps.Enabled;
            }
            set
            {
                this.SharedProps.Enabled = value;
            }
        }

        public void Clear()
        {
            // The loop ends only because RemoveTool takes the tool out of this popup's Tools; an
            // override that does not do so leaves Tools[0] unchanged.
            while (this.Tools.Count > 0)
            {
                ToolBase tool = this.Tools[0];
                this.RemoveTool(tool);
            }
        }

        #endregion

        #region IMenuListItem Members

        public virtual IEnumerable Items
        {
            get 
            {
                // Elements have mixed types: a tool's Tag when it is an IMenuListItem, otherwise
                // the ToolBase itself, such as tools added through AddTool.
                foreach (ToolBase tool in this.Tools)
                {
					if (tool.SharedProps.Tag is IMenuListItem)
                    {
                        yield return tool.SharedProps.Tag;
                    }
                    else
                    {
                        yield return tool;
                    }
                }
            }
        }

        public CommandKey CommandKey
        {
            get { return this.m_CmdKey; }
        }

        #endregion

        /// <summary>
        /// Adds an existing tool directly and skips null or keys already present; unlike
        /// InsertItem, it sets no Tag, click handler or appearance.
        /// </summary>
        internal void AddTool(ToolBase tool)
        {
            if ((tool == null) || this.Tools.Exists(tool.Key))
            {
                return;
            }
            this.Tools.Add(tool);
        }

        internal void AddToolRange(IEnumerable<ToolBase> tools)
        {
            if (tools == null)
            {
                return;
            }
            foreach (ToolBase tool in tools)
            {
                this.AddTool(tool);
            }
        }

        protected override void InitializeFrom(ToolBase sourceTool, bool cloneNewInstance)
        {
            BasePopupMenuTool source = sourceTool as BasePopupMenuTool;
            if (source != null)
            {
                // The command key is copied before the base class copies the rest, so a clone
                // keeps the source's command key.
                this.m_CmdKey = source.CommandKey;
            }
            base.InitializeFrom(sourceTool, cloneNewInstance);
        }
    }
}
