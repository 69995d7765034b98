/*
 * Shows and edits the list of test objects kept in the debug data entity of the current KB model,
 * as a tool window with a toolbar and an icon list. Model changes from the navigator load that
 * entity into m_currentData, and UpdateData rebuilds the list from its TestObjectKeys. The add and
 * remove buttons, and the AddCalled and AddCalledTree commands, change those keys, save the entity
 * through UIServices.Objects.Save and then call UpdateData again. Each change of session type sets
 * whether the window is enabled.
 */
using System;
using System.Collections.Generic;
using Jalnora.FrameworkDE;
using System.Windows.Forms;
using Jalnora.Debugx.Common.Data;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Debugx.Common;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Debugx.Common.Breakpoints;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Common.Controls.Style;
using Jalnora.Packages.Debugx.UI.Properties;
using Jalnora.Architecture.UI.Framework.Selection;
using Jalnora.Architecture.Common.Descriptors;

namespace Jalnora.Packages.Debugx.UI
{
	[System.Runtime.InteropServices.Guid("810E06EA-77D2-4115-8520-5D1685E7A745")]
    public class TestObjects : AbstractToolWindow
    {
        /// <summary>
        /// Debug data entity of the current model, or null when no model is open. Every edit path
        /// reads it, and UpdateData clears the list when it is null.
        /// </summary>
        private DebugDataEntity m_currentData;
        private System.ComponentModel.IContainer components;
        private ToolStrip toolStrip1;
        private ListView listView1;
        private ImageList imageList1;
        /// <summary>
        /// Add button; only UpdateData enables it, and only when a KB and debug data are present.
        /// </summary>
        private ToolStripButton toolStripButton1;
        /// <summary>
        /// Remove button; it is enabled only while the list has a selection.
        /// </summary>
        private ToolStripButton toolStripButton2;

        public TestObjects()
        {
            InitializeComponent();

            toolStrip1.Renderer = new ToolStripProfessionalRenderer(new CustomToolColors());

            listView1.MouseUp += new MouseEventHandler(listView1_MouseUp);

            // Keeps m_currentData tied to whichever model the navigator makes current.
            UIServices.Navigator.GetNavigator().CurrentModelChanged += new Jalnora.Architecture.UI.Framework.Packages.CurrentModelChangedEventHandler(CurrentModelChanged);
            listView1.SelectedIndexChanged += new EventHandler(SelectedIndexChanged);
            listView1.DoubleClick += new EventHandler(listView1_DoubleClick);
            // Both buttons start disabled; the model load below turns on the add button if there
            // is data to edit.
            DisableAll();
            // A window made while a KB is open shows that KB's data, as one made before it opened.
            CurrentModelChanged(UIServices.KB.CurrentModel);

            Session.Instance.CurrentSessionTypeChanged += new EventHandler(Instance_CurrentSessionTypeChanged);
        }

        void listView1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
                ShowContextMenu(e.Location);
        }
        /// <summary>
        /// A point of (0,0) counts as no position, and the menu then opens at the first selected
        /// item. With nothing selected no menu is shown.
        /// </summary>
        private void ShowContextMenu(System.Drawing.Point position)
        {
            if (listView1.SelectedItems.Count > 0)
            {
                if (position.IsEmpty)
                {
                    ListViewItem sel = listView1.SelectedItems[0];
                    position = sel.Position;
                }
                UIServices.Menu.ShowContextMenu(Package.Id, "DsyneNorContext", listView1.PointToScreen(position));
            }
        }

        public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
        {
            // Both commands are enabled whatever the selection; AddCalled returns early when there
            // is no debug data.
            if (cmdKey.Name == "AddCalled" || cmdKey.Name == "AddCalledTree")
            {
                status.State = CommandState.Enabled;
                return true;
            }
            return base.QueryState(cmdKey, commandData, ref status);
        }
        public override bool Exec(CommandKey cmdKey, CommandData commandData)
        {
            if (cmdKey.Name == "AddCalledTree")
            {
                AddCalled(true);
                return true;
            }
            if (cmdKey.Name == "AddCalled")
                AddCalled(false);
            else if (cmdKey.Name == "AddCallers")
                AddCallers();
            return base.Exec(cmdKey, commandData);
        }
        /// <summary>
        /// Collects the objects referenced by every selected item into one list, then merges it
        /// into the stored keys in one save. With recurse set it follows references transitively.
        /// </summary>
        private void AddCalled(bool recurse)
        {

            IList<EntityKey> newKeys = new List<EntityKey>();
            if (m_currentData == null)
                return;
            KBModel model = UIServices.KB.CurrentModel.GetDesignModel();
            foreach (ListViewItem lvi in listView1.SelectedItems)
            {
                AddCalleds(model, lvi.Tag as EntityKey, recurse, newKeys);
            }
            Add(newKeys);
        }
        /// <summary>
        /// Skips keys already stored, so adding the same object twice leaves one entry; it then
        /// saves and redraws.
        /// </summary>
        private void Add(IList<EntityKey> keys)
        {
            foreach (EntityKey eKey in keys)
            {
                if (!m_currentData.TestObjectKeys.Contains(eKey))
                    m_currentData.TestObjectKeys.Add(eKey);
            }
            UIServices.Objects.Save(m_currentData);
            UpdateData();
        }
        /// <summary>
        /// The keys list is both the result and the visited set, so a key met again is not recursed
        /// into and cycles end. For example, if A references B and B references A, selecting A adds
        /// B, recursing from B adds A, and recursing from A finds B already present and stops. The
        /// selected object can therefore be added itself.
        /// </summary>
        private void AddCalleds(KBModel model, EntityKey key, bool recurse, IList<EntityKey> keys)
        {
            foreach (EntityKey calledKey in KBObject.GetReferences(IsDebuggable, model, key, 1))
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
        /// Filter handed to KBObject.GetReferences, so only references of debuggable object types
        /// are collected.
        /// </summary>
        public bool IsDebuggable(EntityKey objKey)
        {
            return DebuggableObjectTypes.IsDebuggable(objKey.Type);
        }

        private void AddCallers()
        {
            foreach (ListViewItem lvi in listView1.SelectedItems)
            {
                AddCallers(lvi.Tag as EntityKey);
            }
        }
        private void AddCallers(EntityKey key)
        {

        }

        public static Guid Id
        {
            get
            {
                // Returns the Guid attribute given on the class.
                return typeof(TestObjects).GUID;
            }
        }
    
        public override bool ShowInViewMenu
        {
            get
            {
                return false;
            }
        }

        void Instance_CurrentSessionTypeChanged(object sender, EventArgs e)
        {
            // The window is usable only in the Performance Test configuration (a coverage test's
            // too), whose window it is; any other session type disables it.
            Enabled = Session.Instance.CurrentSessionType == Session.SessionType.PerformanceTest || Session.Instance.CurrentSessionType == Session.SessionType.CoverageTest;
        }

        void listView1_DoubleClick(object sender, EventArgs e)
        {
            // Opens the object only when exactly one item is selected. A key whose object no
            // longer resolves is ignored.
            if (listView1.SelectedItems.Count == 1)
            {
                KBObject kbObj = KBObject.Get(UIServices.KB.CurrentModel, listView1.SelectedItems[0].Tag as EntityKey);
                if (kbObj != null)
                    UIServices.Objects.Open(kbObj, OpenDocumentOptions.CurrentVersion);
            }
        }

        private void DisableAll()
        {
            toolStripButton2.Enabled = false;
            toolStripButton1.Enabled = false;
        }

        void SelectedIndexChanged(object sender, EventArgs e)
        {
            toolStripButton2.Enabled = listView1.SelectedItems.Count > 0;
        }

        public override System.Drawing.Icon Icon
        {
            get
            {
                return global::Jalnora.Packages.Debugx.UI.Resources.Resources.clock;
            }
        }

        /// <summary>
        /// With no KB or no debug data the list is emptied and both buttons are disabled. Otherwise
        /// it is rebuilt from the stored keys, and layout is suspended so the items are added in
        /// one pass.
        /// </summary>
        private void UpdateData()
        {
            if (UIServices.KB.CurrentKB == null || m_currentData == null)
            {
                listView1.Items.Clear();
                DisableAll();
                return;
            }
            toolStripButton1.Enabled = true;
            listView1.SuspendLayout();
            listView1.Items.Clear();
            foreach (EntityKey eKey in m_currentData.TestObjectKeys)
            {
                KBObject kbObject = KBObject.Get(UIServices.KB.CurrentModel, eKey);
                // Keys that no longer resolve to an object are left out of the list but stay in
                // the stored keys.
                if (kbObject != null)
                {
                    // Icons are cached in imageList1 under the type name, so each type's icon is
                    // fetched once and shared by its items.
                    if (!imageList1.Images.ContainsKey(kbObject.Type.ToString()))
                        imageList1.Images.Add(kbObject.Type.ToString(), PackageManager.Manager.GetKBObjectDescriptor(kbObject.Type).Icon);
                    ListViewItem lvi = new ListViewItem(kbObject.Name, kbObject.Type.ToString());
                    lvi.Tag = eKey;
                    listView1.Items.Add(lvi);
                }
            }
            listView1.Sort();
            listView1.ResumeLayout(true);
        }

        void CurrentModelChanged(KBModel currentModel)
        {
            if (currentModel == null)
            {
                m_currentData = null;
                UpdateData();
                return;
            }

            m_currentData = DebugDataEntity.Get(currentModel);
            UpdateData();
        }

        /// <summary>
        /// Drops the model's data and disables the buttons. The list stays empty until the next
        /// model change loads data again.
        /// </summary>
        public override void Reset()
        {

            m_currentData = null;
            UpdateData();
            DisableAll();
            base.Reset();
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            // The dialog lets the user pick several objects, limited to the debuggable types.
            // Picks already in the list are skipped.
            SelectObjectOptions options = new SelectObjectOptions();
            options.MultipleSelection = true;
            options.OptionsNameIdentifier = "TestObjects";
            foreach (KBObjectDescriptor descriptor in DebuggableObjectTypes.Descriptors)
                options.ObjectTypes.Add(descriptor);

            foreach (KBObject kbo in UIServices.SelectObjectDialog.SelectObjects(options))
            {
                if (!m_currentData.TestObjectKeys.Contains(kbo.Key))
                    m_currentData.TestObjectKeys.Add(kbo.Key);
            }
            UIServices.Objects.Save(m_currentData);
            UpdateData();
            // Rebuilding the list clears its selection, so the remove button is turned off to
            // match.
            toolStripButton2.Enabled = false;
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            if (m_currentData == null)
                return;
            // Each selected item's key is removed from the stored keys, then the entity is saved
            // once.
            foreach (ListViewItem lvi in listView1.SelectedItems)
            {
                if (m_currentData.TestObjectKeys.Contains(lvi.Tag as EntityKey))
                    m_currentData.TestObjectKeys.Remove(lvi.Tag as EntityKey);
            }
            UIServices.Objects.Save(m_currentData);
            UpdateData();
            toolStripButton2.Enabled = false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Holds the designer layout. The list uses List view with icons from imageList1, and
        /// HideSelection is off so the selection stays visible while the toolbar has focus.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestObjects));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.listView1 = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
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
            this.listView1.BackgroundImage = null;
            this.listView1.Font = null;
            this.listView1.FullRowSelect = true;
            this.listView1.HideSelection = false;
            this.listView1.Name = "listView1";
            this.listView1.SmallImageList = this.imageList1;
            this.listView1.UseCompatibleStateImageBehavior = false;
            this.listView1.View = System.Windows.Forms.View.List;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            resources.ApplyResources(this.imageList1, "imageList1");
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // TestObjects
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackgroundImage = null;
            this.Controls.Add(this.listView1);
            this.Controls.Add(this.toolStrip1);
            this.Font = null;
            this.Name = "TestObjects";
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
