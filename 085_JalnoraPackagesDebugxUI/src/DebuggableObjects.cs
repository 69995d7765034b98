/*
 * A tool window that keeps, for the model open in the knowledge base, a saved list of objects to
 * debug, and shows them as an icon list. m_currentData holds that list as a DebugDataEntity. Every
 * change adds or removes keys in its ObjectKeys, saves the entity through UIServices.Objects.Save,
 * and then calls UpdateData to rebuild the list view from it. Keys can be added through a
 * multi-select dialog, drag and drop, breakpoint creation, or the AddCalled and AddCalledTree
 * commands; selected keys can be removed. A model change reloads m_currentData, and a change of
 * session type enables or disables the whole window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Controls.Style;
using Jalnora.Common.Framework.Commands;
using Jalnora.Debugx.Common;
using Jalnora.Debugx.Common.Breakpoints;
using Jalnora.Debugx.Common.Data;
using Jalnora.FrameworkDE;
using Jalnora.Udm.Framework;
using System.Runtime.InteropServices;


namespace Jalnora.Packages.Debugx.UI
{
    /// <summary>
    /// Id reads this attribute through typeof(DebuggableObjects).GUID, so the value here is the
    /// tool window's identity.
    /// </summary>
    [Guid("901DC60F-F75B-4c81-8C56-51CC3509F132")]
    public class DebuggableObjects : AbstractToolWindow
    {        
        /// <summary>
        /// Null when no model is open or after Reset; every method that edits the list checks it
        /// first or runs only when UpdateData has enabled its button.
        /// </summary>
        private DebugDataEntity m_currentData = null;
        /// <summary>
        /// The help keyword this window has registered, kept so a later selection can replace it or
        /// remove it instead of adding a second one.
        /// </summary>
        private string m_HelpKeyword;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ListView listView1;
        private System.Windows.Forms.ImageList imageList1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;

        /// <summary>
        /// InitializeComponent must run first because the handlers below attach to controls it
        /// creates. DisableAll turns both buttons off before the first load; UpdateData then
        /// enables the add button only if data exists.
        /// </summary>
        public DebuggableObjects()
        {
            InitializeComponent();
            this.toolStrip1.Renderer = new ToolStripProfessionalRenderer(new CustomToolColors());
            this.listView1.MouseUp += new MouseEventHandler(listView1_MouseUp);
            UIServices.Navigator.GetNavigator().CurrentModelChanged += new CurrentModelChangedEventHandler(CurrentModelChanged);
            this.listView1.SelectedIndexChanged += new System.EventHandler(this.SelectedIndexChanged);
            this.listView1.DoubleClick += new System.EventHandler(this.listView1_DoubleClick);
            this.listView1.ClientSizeChanged += new System.EventHandler(this.listView1_ClientSizeChanged);
            OnClientSizeChanged();
            DisableAll();
            // A window made while a KB is open shows that KB's data, as one made before it opened.
            CurrentModelChanged(UIServices.KB.CurrentModel);
            Session.Instance.CurrentSessionTypeChanged += new EventHandler(Instance_CurrentSessionTypeChanged);
            Session.Instance.Breakpoints.BreakpointAdded += new BreakpointCollention.BreakpointAddedHandler(Breakpoints_BreakpointAdded);
        }



        private void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                ShowContextMenu(e.Location);
            }
        }

        /// <summary>
        /// The menu opens only when something is selected. An empty point, as from a mouse-up at
        /// exactly (0,0), is replaced by the first selected item's position.
        /// </summary>
        private void ShowContextMenu(Point position)
        {
            if (this.listView1.SelectedItems.Count > 0)
            {
                if (position.IsEmpty)
                {
                    ListViewItem item = this.listView1.SelectedItems[0];
                    position = item.Position;
                }
                UIServices.Menu.ShowContextMenu(Package.Id, "DsyneNorContext", this.listView1.PointToScreen(position));
            }
        }

        /// <summary>
        /// The two AddCalled commands report Enabled whatever the selection; other command names
        /// fall through to the base class.
        /// </summary>
        public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
        {
            if (cmdKey.Name == "AddCalled" || cmdKey.Name == "AddCalledTree")
            {
                status.State = CommandState.Enabled;
                return true;
            }
            return base.QueryState(cmdKey, commandData, ref status);
        }

        /// <summary>
        /// AddCalledTree returns true at once. AddCalled and AddCallers do their work and then
        /// still pass the command to base.Exec, whose result is returned.
        /// </summary>
        public override bool Exec(CommandKey cmdKey, CommandData commandData)
        {
            if (cmdKey.Name == "AddCalledTree")
            {
                AddCalled(true);
                return true;
            }
            if (cmdKey.Name == "AddCalled")
            {
                this.AddCalled(false);
            }
            else if (cmdKey.Name == "AddCallers")
            {
                this.AddCallers();
            }
            return base.Exec(cmdKey, commandData);
        }

        /// <summary>
        /// Gathers keys from every selected item into one list, so the data is saved and redrawn
        /// once rather than once per item.
        /// </summary>
        private void AddCalled(bool recurse)
        {
            if (!UIServices.IsKBAvailable || UIServices.KB.CurrentModel == null)
                return;
            IList<EntityKey> keys = new List<EntityKey>();
            KBModel model = UIServices.KB.CurrentModel.GetDesignModel();
            foreach (ListViewItem item in this.listView1.SelectedItems)
                AddCalleds(model, item.Tag as EntityKey, recurse,keys);
            Add(keys);
        }

        /// <summary>
        /// Adds only keys not already present, then saves once and redraws; it does nothing when no
        /// data is loaded. Unlike Add(EntityKey), it does not test IsDebuggable itself; its callers
        /// pass keys from type-filtered sources.
        /// </summary>
        private void Add(IList<EntityKey> keys)
        {
            if (m_currentData == null)
                return;
            foreach (EntityKey key in keys)
            {
                if (!m_currentData.ObjectKeys.Contains(key))
                    m_currentData.ObjectKeys.Add(key);
            }
            UIServices.Objects.Save(m_currentData);
            this.UpdateData();
        }


        /// <summary>
        /// The shared keys list serves as the visited set, so the walk ends on cyclic references.
        /// Example: A references B and B references A. From A, B is added and walked; A is then
        /// added and walked; its reference B is already in keys, so the walk stops. The selected
        /// object itself can thus land in keys, and Add skips it if it is already in the data.
        /// </summary>
        private void AddCalleds(KBModel model, EntityKey key, bool recurse, IList<EntityKey> keys)
        {
            IEnumerable<EntityKey> calleds = KBObject.GetReferences(IsDebuggable, model, key, 1);
            foreach (EntityKey calledKey in calleds)
            {
                if (!keys.Contains(calledKey))
                {
                    keys.Add(calledKey);
                    if (recurse)
                        AddCalleds(model, calledKey, recurse, keys);
                }
            }
        }

        /// <summary>
        /// Decides by object type alone through DebuggableObjectTypes; it is the filter handed to
        /// GetReferences and the check in Add(EntityKey).
        /// </summary>
        public bool IsDebuggable(EntityKey objKey)
        {
            return DebuggableObjectTypes.IsDebuggable(objKey.Type);
        }

        private void AddCallers()
        {
            foreach (ListViewItem item in this.listView1.SelectedItems)
                this.AddCallers(item.Tag as EntityKey);
        }

        void AddCallers(EntityKey key)
        {
        }

        #region ToolWindow

        /// <summary>
        /// Gets the Tool Window Guid
        /// </summary>
        public static Guid Id
        {
            get
            {
                return typeof(DebuggableObjects).GUID;
            }
        }

        public override bool ShowInViewMenu
        {
            get
            {
                return false;
            }
        }
        #endregion

        private void Instance_CurrentSessionTypeChanged(object sender, EventArgs e)
        {
            // The window accepts input only in the Debug configuration, whose windows it belongs to.
            Enabled = Session.Instance.CurrentSessionType == Session.SessionType.Debug;
        }

        /// <summary>
        /// Only a single selection opens an object; a key no longer found in the current model is
        /// ignored.
        /// </summary>
        private void listView1_DoubleClick(object sender, EventArgs e)
        {
            if (this.listView1.SelectedItems.Count == 1)
            {
                KBObject obj = KBObject.Get(UIServices.KB.CurrentModel, this.listView1.SelectedItems[0].Tag as EntityKey);
                if (obj != null)
                {
                    UIServices.Objects.Open(obj, OpenDocumentOptions.CurrentVersion);
                }
            }
        }

        private void DisableAll()
        {
            this.toolStripButton2.Enabled = false;
            this.toolStripButton1.Enabled = false;
        }

        /// <summary>
        /// The remove button follows whether anything is selected. Only the first selected item
        /// picks the help keyword, formed as "object." plus its type descriptor's name. Selecting
        /// another type replaces the registered keyword, and clearing the selection removes it.
        /// </summary>
        private void SelectedIndexChanged(object sender, System.EventArgs e)
        {
            bool enabled = this.listView1.SelectedItems.Count > 0;
            this.toolStripButton2.Enabled = enabled;

            if (UIServices.IsHelpAvailable)
            {
                string keyword = null;
                if (enabled)
                {
                    EntityKey objKey = this.listView1.SelectedItems[0].Tag as EntityKey;
                    if (objKey != null)
                    {
                        KBObjectDescriptor descriptor = KBObjectDescriptor.Get(objKey.Type);
                        if (descriptor != null)
                            keyword = "object." + descriptor.Name;
                    }
                }
                if (string.IsNullOrEmpty(keyword))
                {
                    if (!string.IsNullOrEmpty(m_HelpKeyword))
                    {
                        UIServices.Help.RemoveKeyword(m_HelpKeyword);
                        m_HelpKeyword = null;
                    }
                }
                else
                {
                    if (string.IsNullOrEmpty(m_HelpKeyword))
                        UIServices.Help.AddKeyword(keyword);
                    else
                        UIServices.Help.ReplaceKeyword(m_HelpKeyword, keyword);
                    m_HelpKeyword = keyword;
                }
            }

        }

        public override System.Drawing.Icon Icon
        {
            get
            {
                return Jalnora.Packages.Debugx.UI.Resources.Resources.dgxico;
            }
        }
        
        /// <summary>
        /// Forces data update.
        /// </summary>
        private void UpdateData()
        {
            // With no KB or no data, the list is emptied and both buttons are turned off. This is
            // the path used by Reset and by a null model.
            if (UIServices.KB.CurrentKB == null || m_currentData == null)
            {
                listView1.Items.Clear();
                DisableAll();
                return;
            }

            // The add button is enabled only here, after both checks pass, so its click handler
            // can rely on m_currentData.
            toolStripButton1.Enabled = true;
            listView1.SuspendLayout();
            listView1.Items.Clear();
            foreach (EntityKey key in m_currentData.ObjectKeys)
            {
                // Keys whose object is not found in the current model are skipped in the view but
                // stay in ObjectKeys.
                KBObject obj = KBObject.Get(UIServices.KB.CurrentModel, key);
                if (obj != null)
                {
                    // Icons are cached in the image list under the type's string, so each type's
                    // icon is added once. Each item uses the same string as its image key.
                    if (!imageList1.Images.ContainsKey(obj.Type.ToString()))
                        imageList1.Images.Add(obj.Type.ToString(), PackageManager.Manager.GetKBObjectDescriptor(obj.Type).Icon);
                    ListViewItem item = new ListViewItem(obj.Name, obj.Type.ToString());
                    item.Tag = key;
                    listView1.Items.Add(item);
                }
            }
            listView1.Sort();
            listView1.ResumeLayout(true);
        }

        /// <summary>
        /// Handles the current model change.
        /// </summary>
        private void CurrentModelChanged(KBModel currentModel)
        {
            // A null model clears the data, and UpdateData then empties the list and turns off the
            // buttons.
            if (currentModel == null)
            {
                m_currentData = null;
                UpdateData();
                return;
            }

            // Each model has its own debug data entity, so switching models swaps the whole list.
            m_currentData = DebugDataEntity.Get( currentModel);

            UpdateData();
        }

        /// <summary>
        /// Returns true for any debuggable key while data is loaded, even one already listed.
        /// Saving and redrawing happen only when the key is new.
        /// </summary>
        internal bool Add(EntityKey key)
        {
            if (m_currentData != null && IsDebuggable(key))
            {
                if (!m_currentData.ObjectKeys.Contains(key))
                {
                    m_currentData.ObjectKeys.Add(key);
                    UIServices.Objects.Save(m_currentData);
                    UpdateData();
                }
                return true;
            }
            return false;
        }
        /// <summary>
        /// A new breakpoint puts its object on the list; a non-debuggable object, or one added
        /// while no data is loaded, is silently left out.
        /// </summary>
        private void Breakpoints_BreakpointAdded(Breakpoint bp)
        {
            this.Add(bp.Object);
        }
        /// <summary>
        /// Resets the window.
        /// </summary>
        public override void Reset()
        {
            // UpdateData with null data already disables the buttons; the list is cleared before
            // the base class resets.
            m_currentData = null;
            UpdateData();
            DisableAll();
            
            base.Reset ();
        }
        #region Private methods

        /// <summary>
        /// The dialog allows multiple picks and offers only debuggable object types. Picked objects
        /// already in the list are skipped.
        /// </summary>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            SelectObjectOptions options = new SelectObjectOptions();
            options.MultipleSelection = true;
            options.OptionsNameIdentifier = "DebuggableObjects";
            foreach (KBObjectDescriptor descriptor in DebuggableObjectTypes.Descriptors)
                options.ObjectTypes.Add(descriptor);
            IList<KBObject> objs = UIServices.SelectObjectDialog.SelectObjects(options);
            foreach (KBObject obj in objs)
            {
                if (!m_currentData.ObjectKeys.Contains(obj.Key))
                    m_currentData.ObjectKeys.Add(obj.Key);
            }
            UIServices.Objects.Save(m_currentData);
            this.UpdateData();
            // Rebuilding the list leaves nothing selected, so the remove button is turned off to
            // match.
            this.toolStripButton2.Enabled = false;
        }

        /// <summary>
        /// Each selected item's key is removed if present; the data is then saved once and the list
        /// rebuilt.
        /// </summary>
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (m_currentData == null)
                return;

            foreach (ListViewItem item in listView1.SelectedItems)
            {
                if (m_currentData.ObjectKeys.Contains(item.Tag as EntityKey))
                    m_currentData.ObjectKeys.Remove(item.Tag as EntityKey);
            }
            UIServices.Objects.Save(m_currentData);
            this.UpdateData();
            this.toolStripButton2.Enabled = false;
        }

        /// <summary>
        /// Drag and drop availability is checked again at drop time. Only objects of debuggable
        /// types are taken, and an empty result saves nothing.
        /// </summary>
        private void listView1_DragDrop(object sender, DragEventArgs e)
        {
            if (!UIServices.IsDragAndDropAvailable)
                return;

            List<EntityKey> keysList = new List<EntityKey>();
            List<Guid> typesList = new List<Guid>(DebuggableObjectTypes.Types);
            IEnumerable<KBObject> objs = UIServices.DragAndDrop.GetObjects(e.Data, typesList.ToArray());
            foreach (KBObject obj in objs)
                keysList.Add(obj.Key);
            if (keysList.Count > 0)
                 Add(keysList);
        }


        /// <summary>
        /// The Copy effect is offered only when the drag carries objects of a debuggable type; None
        /// makes the list refuse the drop.
        /// </summary>
        private void listView1_DragEnter(object sender, DragEventArgs e)
        {
            List<Guid> typesList = new List<Guid>(DebuggableObjectTypes.Types);
            if (!UIServices.IsDragAndDropAvailable || !UIServices.DragAndDrop.HasObjects(e.Data, typesList.ToArray()))
            {
                e.Effect = DragDropEffects.None;
            }
            else
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        private void listView1_ClientSizeChanged(object sender, EventArgs e)
        {
            OnClientSizeChanged();
        }
        /// <summary>
        /// The only column fills the client width because the header is hidden. The constructor
        /// calls this once for the first size.
        /// </summary>
        private void OnClientSizeChanged()
        {
            this.listView1.Columns[0].Width = listView1.ClientSize.Width;
        }

        /// <summary>
        /// Dragging out resolves each selected key to its object and skips keys the model no longer
        /// has. No drag starts when none resolve.
        /// </summary>
        private void listView1_ItemDrag(object sender, ItemDragEventArgs e)
        {
            if (!UIServices.IsDragAndDropAvailable || !UIServices.IsKBAvailable || UIServices.KB.CurrentModel == null)
                return;

            List<KBObject> objsList = new List<KBObject>();
            foreach (ListViewItem item in this.listView1.SelectedItems)
            {
                KBObject obj = KBObject.Get(UIServices.KB.CurrentModel, item.Tag as EntityKey);
                if (obj != null)
                    objsList.Add(obj);
            }
            if (objsList.Count > 0)
            {
                IDataObject data = UIServices.DragAndDrop.CreateDataObject<List<KBObject>>(objsList);
                this.listView1.DoDragDrop(data, DragDropEffects.Copy | DragDropEffects.Move);
           }
        }


        #endregion

        #region Component Designer generated code

        /// <summary>
        /// The components container owns imageList1, so disposing it releases the cached icons.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AllowDrop on the list is what lets the DragEnter and DragDrop handlers fire.
        /// SmallImageList ties items to the icon cache that UpdateData fills.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ColumnHeader columnHeaderName;
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DebuggableObjects));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            columnHeaderName = new System.Windows.Forms.ColumnHeader();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // columnHeaderName
            // 
            resources.ApplyResources(columnHeaderName, "columnHeaderName");
            // 
            // toolStrip1
            // 
            this.toolStrip1.AccessibleDescription = null;
            this.toolStrip1.AccessibleName = null;
            resources.ApplyResources(this.toolStrip1, "toolStrip1");
            this.toolStrip1.BackgroundImage = null;
            this.toolStrip1.Font = null;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Name = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AccessibleDescription = null;
            this.toolStripButton1.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton1, "toolStripButton1");
            this.toolStripButton1.BackgroundImage = null;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.AccessibleDescription = null;
            this.toolStripButton2.AccessibleName = null;
            resources.ApplyResources(this.toolStripButton2, "toolStripButton2");
            this.toolStripButton2.BackgroundImage = null;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // listView1
            // 
            this.listView1.AccessibleDescription = null;
            this.listView1.AccessibleName = null;
            resources.ApplyResources(this.listView1, "listView1");
            this.listView1.AllowDrop = true;
            this.listView1.BackgroundImage = null;
            this.listView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            columnHeaderName});
            this.listView1.Font = null;
            this.listView1.FullRowSelect = true;
            this.listView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.listView1.HideSelection = false;
            this.listView1.Name = "listView1";
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.Details;
            this.listView1.DragDrop += new System.Windows.Forms.DragEventHandler(this.listView1_DragDrop);
            this.listView1.DragEnter += new System.Windows.Forms.DragEventHandler(this.listView1_DragEnter);
            this.listView1.ItemDrag += new System.Windows.Forms.ItemDragEventHandler(this.listView1_ItemDrag);
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // DebuggableObjects
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.toolStrip1);
            this.Font = null;
            this.Name = "DebuggableObjects";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
