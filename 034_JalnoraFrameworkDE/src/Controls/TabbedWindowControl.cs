/*
 * Hosts a tab group container that fills this user control; each leaf of the container holds one
 * tab control of GxTabPage pages. New pages always go into the last leaf. The active tab is the
 * page selected in the active leaf, and the first child control on that page receives the command
 * execution and state queries this control forwards as an ICommandTarget. Each tab control the
 * container creates, and from Load the active leaf's control, gets MultiBox tabs and drag-over
 * selection, and has its SelectionChanged routed to SelectedPageChanged. On disposal every page in
 * every leaf is released.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Common.Framework.Commands;

namespace Jalnora.FrameworkDE.Controls
{
	public class TabbedWindowControl : UserControl, ICommandTarget
	{
        /// <summary>
        /// Tab group container; the designer code lets it accept drops and keep at least one leaf.
        /// </summary>
        private Crownwood.Magic.Controls.TabbedGroups tabbedGroups1;

        public TabbedWindowControl()
        {
            InitializeComponent();

            // Runs after InitializeComponent, so this Office 2007 header colour replaces the
            // designer's default.
            this.tabbedGroups1.BackColor = Infragistics.Win.Office2007ColorTable.Colors.TabHeaderAreaBackColor;
        }

        public void AddTabPage(GxTabPage page)
        {
            // Pages are added to the leaf returned by LastLeaf, not to the active leaf.
            Crownwood.Magic.Controls.TabGroupLeaf leaf = this.tabbedGroups1.LastLeaf();

            if (leaf != null)
            {
                Crownwood.Magic.Controls.TabControl cntrl = leaf.GroupControl as Crownwood.Magic.Controls.TabControl;

                if (cntrl != null)
                {
                    cntrl.Appearance = Crownwood.Magic.Controls.TabControl.VisualAppearance.MultiBox;
                }

                cntrl.BackColor = Infragistics.Win.Office2007ColorTable.Colors.TabSelectedGradientDark;
                leaf.TabPages.Add(page);
            }
        }

        /// <summary>
        /// Gets or sets the selection in the active leaf only. The getter returns null when no leaf
        /// is active, the leaf's control is not a TabControl, or the selected tab is not a
        /// GxTabPage. The setter ignores null.
        /// </summary>
        public GxTabPage ActiveTab
        {
            get 
            {
                Crownwood.Magic.Controls.TabGroupLeaf leaf = this.tabbedGroups1.ActiveLeaf;

                if (leaf != null)
                {
                    Crownwood.Magic.Controls.TabControl cntrl = leaf.GroupControl as Crownwood.Magic.Controls.TabControl;

                    if (cntrl != null)
                    {
                        return cntrl.SelectedTab as GxTabPage;
                    }
                }

                return null;
            }
            set
            {
                Crownwood.Magic.Controls.TabGroupLeaf leaf = this.tabbedGroups1.ActiveLeaf;

                if (leaf != null)
                {
                    Crownwood.Magic.Controls.TabControl cntrl = leaf.GroupControl as Crownwood.Magic.Controls.TabControl;
                    GxTabPage tabPage = value;
                    if (cntrl != null && tabPage != null)
                    {
                        cntrl.SelectedTab = tabPage;
                    }
                }
            }
        }

        /// <summary>
        /// The page's first control is taken as its content. Null when there is no active page or
        /// the page has no controls.
        /// </summary>
        public Control ActiveChildControl
        {
            get 
            { 
                GxTabPage tabPage = ActiveTab;

                if (tabPage != null && tabPage.Controls.Count > 0)
                {
                    return tabPage.Controls[0];
                }

                return null;
            }
        }

        /// <summary>
        /// Walks the leaves lazily from FirstLeaf through NextLeaf and yields their pages in leaf
        /// order. The foreach casts each page to GxTabPage.
        /// </summary>
        public IEnumerable<GxTabPage> Tabs
        {
            get 
            {
                Crownwood.Magic.Controls.TabGroupLeaf leaf = this.tabbedGroups1.FirstLeaf();
                while(leaf != null)
                {
                    foreach (GxTabPage page in leaf.TabPages)
                    {
                        yield return page;
                    }

                    leaf = this.tabbedGroups1.NextLeaf(leaf);
                }
            }
        }

        /// <summary>
        /// Returns false when there is no active child or the child is not a command target;
        /// otherwise returns the child's result.
        /// </summary>
        public bool Exec(CommandKey cmdKey, CommandData commandData)
        {
            ICommandTarget target = ActiveChildControl as ICommandTarget;

            return ((target != null) && target.Exec(cmdKey, commandData));
        }

        public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
        {
            ICommandTarget target = ActiveChildControl as ICommandTarget;

            return ((target != null) && target.QueryState(cmdKey, commandData, ref status));
        }

        /// <summary>
        /// Also called from Load for the active leaf's control, so that control gets the same
        /// settings and selection subscription.
        /// </summary>
        private void tabbedGroups1_TabControlCreated(Crownwood.Magic.Controls.TabbedGroups tg, Crownwood.Magic.Controls.TabControl tc)
        {
            tc.Appearance = Crownwood.Magic.Controls.TabControl.VisualAppearance.MultiBox;
            tc.DragOverSelect = true;
            
            tc.SelectionChanged += new EventHandler(tc_SelectionChanged);
        }

        private void tc_SelectionChanged(object sender, EventArgs e)
        {
            Crownwood.Magic.Controls.TabControl tcSender = sender as Crownwood.Magic.Controls.TabControl;
            
            if (tcSender != null)
            {
                // The newly selected page is passed as the sender, or null if it is not a
                // GxTabPage; this control is not passed.
                OnSelectedPageChanged(tcSender.SelectedTab as GxTabPage, e);
            }
        }
       

        private void OnSelectedPageChanged(GxTabPage tabPage, EventArgs e)
        {
            if (SelectedPageChanged != null)
            {
                SelectedPageChanged(tabPage, e);
            }
        }

        /// <summary>
        /// The sender is the selected GxTabPage, not this control.
        /// </summary>
        public event EventHandler SelectedPageChanged;

        private void TabbedWindowControl_Load(object sender, EventArgs e)
        {
            Crownwood.Magic.Controls.TabGroupLeaf leaf = this.tabbedGroups1.ActiveLeaf;
            if (leaf != null)
            {
                Crownwood.Magic.Controls.TabControl cntrl = leaf.GroupControl as Crownwood.Magic.Controls.TabControl;
                tabbedGroups1_TabControlCreated(this.tabbedGroups1, cntrl);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Releases the pages of every leaf before base disposal.
                foreach (GxTabPage page in this.Tabs)
                {
                    page.Release();
                }
            }

            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.tabbedGroups1 = new Crownwood.Magic.Controls.TabbedGroups();
            ((System.ComponentModel.ISupportInitialize)(this.tabbedGroups1)).BeginInit();
            this.SuspendLayout();
            // 
            // tabbedGroups1
            // 
            this.tabbedGroups1.AllowDrop = true;
            this.tabbedGroups1.AtLeastOneLeaf = true;
            this.tabbedGroups1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabbedGroups1.Location = new System.Drawing.Point(0, 0);
            this.tabbedGroups1.Name = "tabbedGroups1";
            this.tabbedGroups1.ProminentLeaf = null;
            this.tabbedGroups1.ResizeBarColor = System.Drawing.SystemColors.Control;
            this.tabbedGroups1.Size = new System.Drawing.Size(150, 150);
            this.tabbedGroups1.Style = Crownwood.Magic.Common.VisualStyle.Plain;
            this.tabbedGroups1.TabIndex = 1;
            this.tabbedGroups1.TabControlCreated += new Crownwood.Magic.Controls.TabbedGroups.TabControlCreatedHandler(this.tabbedGroups1_TabControlCreated);
            // 
            // TabbedWindowControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tabbedGroups1);
            this.Name = "TabbedWindowControl";
            this.Load += new System.EventHandler(this.TabbedWindowControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.tabbedGroups1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
	}
}
