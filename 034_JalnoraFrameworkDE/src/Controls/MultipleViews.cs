/*
 * Hosts several views as tab pages inside a tabbed-groups control within an MDI child window. New
 * pages go into the last leaf, and the selected tab of the active leaf is the current view.
 * Commands sent to the window are passed on to the first control in that tab. Each tab control the
 * groups create is given the same setup, and the one that already exists at load time is set up
 * from Load. A selection change in any of them raises SelectedPageChanged.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Crownwood.Magic.Controls;
using Jalnora.Common.Framework.Commands;
using TabControl = Crownwood.Magic.Controls.TabControl;
using TabPage = Crownwood.Magic.Controls.TabPage;

namespace Jalnora.FrameworkDE.Controls
{
	#region MultipleViews
	public class MultipleViews : MdiChildWindow, ICommandTarget
	{
		private Crownwood.Magic.Controls.TabbedGroups tabbedGroups1;
		
		public MultipleViews()
		{
			InitializeComponent();
			
			// This is set after InitializeComponent so it replaces any back colour applied from
			// resources there.
			this.tabbedGroups1.BackColor = Infragistics.Win.Office2007ColorTable.Colors.TabHeaderAreaBackColor;
		}

		#region [Methods]
		public void LoadConfig(string file)
		{
		}

		private void MultipleViews_Activated(object sender, EventArgs e)
		{
			if (this.ActiveTab != null)
			{
				// Selecciono el tab activo y el control para que tome el foco
				this.ActiveTab.Select();
				this.ActiveTab.Focus();
			}
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MultipleViews));
			this.tabbedGroups1 = new Crownwood.Magic.Controls.TabbedGroups();
			((System.ComponentModel.ISupportInitialize)(this.tabbedGroups1)).BeginInit();
			this.SuspendLayout();
			// 
			// tabbedGroups1
			// 
			this.tabbedGroups1.AllowDrop = true;
			this.tabbedGroups1.AtLeastOneLeaf = true;
			resources.ApplyResources(this.tabbedGroups1, "tabbedGroups1");
			this.tabbedGroups1.Name = "tabbedGroups1";
			this.tabbedGroups1.ProminentLeaf = null;
			this.tabbedGroups1.ResizeBarColor = System.Drawing.SystemColors.Control;
			this.tabbedGroups1.Style = Crownwood.Magic.Common.VisualStyle.Plain;
			this.tabbedGroups1.TabControlCreated += new Crownwood.Magic.Controls.TabbedGroups.TabControlCreatedHandler(this.tabbedGroups1_TabControlCreated);
			// 
			// MultipleViews
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabbedGroups1);
			this.Name = "MultipleViews";
			this.Load += new System.EventHandler(this.MultipleViews_Load);
			((System.ComponentModel.ISupportInitialize)(this.tabbedGroups1)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		#region [Tab Groups]
		/// <summary>
		/// The page always goes into the last leaf, not the active one; with no leaf the page is
		/// silently not added.
		/// </summary>
		protected void AddPage(GxTabPage page)
		{
			TabGroupLeaf leaf = this.tabbedGroups1.LastLeaf();
			if (leaf != null)
			{
				TabControl tc = leaf.GroupControl as TabControl;
				if (tc != null)
				{
					tc.Appearance = TabControl.VisualAppearance.MultiBox;
				}

				tc.BackColor = Infragistics.Win.Office2007ColorTable.Colors.TabSelectedGradientDark;

				leaf.TabPages.Add(page);
			}
		}
		#endregion

		#region [Properties]
		public IEnumerable<Crownwood.Magic.Controls.TabPage> Views
		{
			get
			{
				// Walks the leaves in order from FirstLeaf through NextLeaf until null, yielding
				// each leaf's pages lazily on enumeration.
				Crownwood.Magic.Controls.TabGroupLeaf leaf = this.tabbedGroups1.FirstLeaf();
				while (leaf != null)
				{
					foreach (Crownwood.Magic.Controls.TabPage page in leaf.TabPages)
						yield return page;

					leaf = this.tabbedGroups1.NextLeaf(leaf);
				}

			}
		}
		/// <summary>
		/// Only the active leaf is considered, so a tab selected in another leaf is not returned.
		/// The setter ignores null.
		/// </summary>
		public TabPage ActiveTab
		{
			get
			{
				TabGroupLeaf leaf = this.tabbedGroups1.ActiveLeaf;
				if (leaf != null)
				{
					TabControl tc = leaf.GroupControl as TabControl;
					if (tc != null && tc.SelectedTab != null)
					{
						return tc.SelectedTab;
					}
				}
				return null;
			}
			set
			{
				TabGroupLeaf leaf = this.tabbedGroups1.ActiveLeaf;
				if (leaf != null)
				{
					TabControl tc = leaf.GroupControl as TabControl;
					if (tc != null)
					{
						if (value != null) 
							tc.SelectedTab = value;
					}
				}
			}
		}
		/// <summary>
		/// The view hosted by a page is taken to be its first child control.
		/// </summary>
		public Control ActiveChildControl
		{
			get
			{
				TabPage page = this.ActiveTab;
				if (page != null && page.Controls.Count > 0)
				{
					return page.Controls[0];
				}
				return null;
			}
		}
		#endregion

		#region ICommandTarget Members
		/// <summary>
		/// Returns false when there is no active view or it does not handle commands.
		/// </summary>
		public bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			ICommandTarget activeView = ActiveChildControl as ICommandTarget;
			if(activeView != null)
				return activeView.Exec(cmdKey, commandData);
			return false;
		}

		/// <summary>
		/// When false is returned without delegating, status is left as the caller passed it.
		/// </summary>
		public bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			ICommandTarget activeView = ActiveChildControl as ICommandTarget;
			if(activeView != null)
				return activeView.QueryState(cmdKey, commandData, ref status);
			return false;
		}
		#endregion

		#region [Event Handling]
		private void MultipleViews_Load(object sender, System.EventArgs e)
		{
			TabGroupLeaf leaf = this.tabbedGroups1.ActiveLeaf;
			if (leaf != null)
			{
				TabControl tc = leaf.GroupControl as TabControl;
				tabbedGroups1_TabControlCreated(this.tabbedGroups1, tc);
			}
		}

		private void tabbedGroups1_TabControlCreated(TabbedGroups tg, TabControl tc)
		{
			tc.Appearance = TabControl.VisualAppearance.MultiBox;
			tc.DragOverSelect = true;
			tc.SelectionChanged += new EventHandler(tc_SelectionChanged);
		}

		public event EventHandler SelectedPageChanged;

		/// <summary>
		/// The selected tab, which may be null, is passed as the sender, not this window.
		/// </summary>
		void tc_SelectionChanged(object sender, EventArgs e)
		{
			TabControl tc = sender as TabControl;
			if (tc != null)
			{
				EventHandler handler = this.SelectedPageChanged;
				if (handler != null)
					handler(tc.SelectedTab, e);
			}
		}
		#endregion
	}
	#endregion
}
