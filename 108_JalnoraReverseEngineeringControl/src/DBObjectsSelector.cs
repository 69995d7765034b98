/*
 * A Windows Forms user control that lets the user move database objects between two DBObjectsTree
 * views: the metadata tree of unselected objects and the selection tree. Buttons, the trees'
 * ObjectSelected events and drops each move objects by adding them to one tree and then removing
 * them from the other. Reload fills both trees from the DVGSystemClass singleton, keeping only
 * tables when the product is Gx1X. The related-objects button works on whatever was selected when
 * a tree last lost focus. Selection sets can be written to and read from files chosen through the
 * two file dialogs.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.DB;
using Infragistics.Win.UltraWinDataSource;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.Misc;

namespace Jalnora.ReverseEngineering.Controls 
{
	/// <summary>
	/// The DBObjectsSelector is a control that performs the selection and exclusion of database objects.
	/// </summary>
	public class DBObjectsSelector : System.Windows.Forms.UserControl
	{
		#region Designer Attributes

		
		private Infragistics.Win.Misc.UltraButton SelectOneBtn;
		private Infragistics.Win.Misc.UltraButton SelectAllBtn;
		private Infragistics.Win.Misc.UltraButton UnSelectAllBtn;
		private Infragistics.Win.Misc.UltraButton UnSelectOneBtn;
		private DBObjectsTree dbObjectsTree;
		private DBObjectsTree selectedObjectsTree;
		/// <summary>
		/// Backing delegate for the SelectionFinished event, managed through its explicit add and
		/// remove accessors.
		/// </summary>
		private DBObjectsSelector.SelectionFinishedEventHandler selectionFinished;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Splitter splitter1;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Splitter splitter2;
		private System.Windows.Forms.Panel panel3;
		/// <summary>
		/// Written by Tree_FocusLost and read by RelatedBtn_Click; it stays null until a tree has
		/// lost focus at least once.
		/// </summary>
		private Core.DB.DBObjectCollection currentTempSelection;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraButton RelatedBtn;
		private UltraButton loadSetBtn;
		private UltraButton saveSelBtn;
		private OpenFileDialog openFileDlg;
		private SaveFileDialog saveFileDlg;
		#endregion

		/// <summary>
		/// Initializes a new instance of <see cref="DBObjectsSelector"/> class.
		/// </summary>
		public DBObjectsSelector()
		{
			InitializeComponent();
			// Both trees share one focus-lost handler, so clicking a button records the selection
			// of the tree that held focus before the click.
			this.dbObjectsTree.FocusLost += new DBObjectsTree.FocusLostEventHandler(this.Tree_FocusLost);
			this.selectedObjectsTree.FocusLost += new DBObjectsTree.FocusLostEventHandler(this.Tree_FocusLost);
			// These resource strings replace the literal root names that InitializeComponent set.
			this.dbObjectsTree.RootNodeName = Resources.MessagesLabels.Metadata;
			this.selectedObjectsTree.RootNodeName = Resources.MessagesLabels.SelectedObjects;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DBObjectsSelector));
            this.SelectOneBtn = new Infragistics.Win.Misc.UltraButton();
            this.SelectAllBtn = new Infragistics.Win.Misc.UltraButton();
            this.UnSelectAllBtn = new Infragistics.Win.Misc.UltraButton();
            this.UnSelectOneBtn = new Infragistics.Win.Misc.UltraButton();
            this.dbObjectsTree = new Jalnora.ReverseEngineering.Controls.DBObjectsTree();
            this.selectedObjectsTree = new Jalnora.ReverseEngineering.Controls.DBObjectsTree();
            this.panel1 = new System.Windows.Forms.Panel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.panel3 = new System.Windows.Forms.Panel();
            this.saveSelBtn = new Infragistics.Win.Misc.UltraButton();
            this.loadSetBtn = new Infragistics.Win.Misc.UltraButton();
            this.RelatedBtn = new Infragistics.Win.Misc.UltraButton();
            this.openFileDlg = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDlg = new System.Windows.Forms.SaveFileDialog();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.panel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // SelectOneBtn
            // 
            resources.ApplyResources(this.SelectOneBtn, "SelectOneBtn");
            this.SelectOneBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.SelectOneBtn.Name = "SelectOneBtn";
            this.SelectOneBtn.ShowFocusRect = false;
            this.SelectOneBtn.Click += new System.EventHandler(this.SelectOneBtn_Click);
            // 
            // SelectAllBtn
            // 
            resources.ApplyResources(this.SelectAllBtn, "SelectAllBtn");
            this.SelectAllBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.SelectAllBtn.Name = "SelectAllBtn";
            this.SelectAllBtn.ShowFocusRect = false;
            this.SelectAllBtn.Click += new System.EventHandler(this.SelectAllBtn_Click);
            // 
            // UnSelectAllBtn
            // 
            resources.ApplyResources(this.UnSelectAllBtn, "UnSelectAllBtn");
            this.UnSelectAllBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.UnSelectAllBtn.Name = "UnSelectAllBtn";
            this.UnSelectAllBtn.ShowFocusRect = false;
            this.UnSelectAllBtn.Click += new System.EventHandler(this.UnSelectAllBtn_Click);
            // 
            // UnSelectOneBtn
            // 
            resources.ApplyResources(this.UnSelectOneBtn, "UnSelectOneBtn");
            this.UnSelectOneBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.UnSelectOneBtn.Name = "UnSelectOneBtn";
            this.UnSelectOneBtn.ShowFocusRect = false;
            this.UnSelectOneBtn.Click += new System.EventHandler(this.UnSelectOneBtn_Click);
            // 
            // dbObjectsTree
            // 
            resources.ApplyResources(this.dbObjectsTree, "dbObjectsTree");
            this.dbObjectsTree.IsSelectionTree = false;
            this.dbObjectsTree.Name = "dbObjectsTree";
            this.dbObjectsTree.RootNodeName = "Metadata";
            this.dbObjectsTree.SelectRelatedObjects = false;
            this.dbObjectsTree.ShowAttributes = false;
            this.dbObjectsTree.ObjectsDroped += new Jalnora.ReverseEngineering.Controls.DBObjectsTree.ObjectsDropedEventHandler(this.dbObjectsTree_ObjectsDroped);
            this.dbObjectsTree.ObjectSelected += new Jalnora.ReverseEngineering.Controls.DBObjectsTree.ObjectSelectionEventHandler(this.dbObjectsTree_ObjectSelected);
            // 
            // selectedObjectsTree
            // 
            resources.ApplyResources(this.selectedObjectsTree, "selectedObjectsTree");
            this.selectedObjectsTree.IsSelectionTree = true;
            this.selectedObjectsTree.Name = "selectedObjectsTree";
            this.selectedObjectsTree.RootNodeName = "Selected Objects";
            this.selectedObjectsTree.SelectRelatedObjects = false;
            this.selectedObjectsTree.ShowAttributes = false;
            this.selectedObjectsTree.ObjectsDroped += new Jalnora.ReverseEngineering.Controls.DBObjectsTree.ObjectsDropedEventHandler(this.selectedObjectsTree_ObjectsDroped);
            this.selectedObjectsTree.ObjectSelected += new Jalnora.ReverseEngineering.Controls.DBObjectsTree.ObjectSelectionEventHandler(this.selectedObjectsTree_ObjectSelected);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.dbObjectsTree);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // splitter1
            // 
            resources.ApplyResources(this.splitter1, "splitter1");
            this.splitter1.Name = "splitter1";
            this.splitter1.TabStop = false;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.selectedObjectsTree);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // splitter2
            // 
            resources.ApplyResources(this.splitter2, "splitter2");
            this.splitter2.Name = "splitter2";
            this.splitter2.TabStop = false;
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.saveSelBtn);
            this.panel3.Controls.Add(this.loadSetBtn);
            this.panel3.Controls.Add(this.RelatedBtn);
            this.panel3.Controls.Add(this.SelectOneBtn);
            this.panel3.Controls.Add(this.SelectAllBtn);
            this.panel3.Controls.Add(this.UnSelectAllBtn);
            this.panel3.Controls.Add(this.UnSelectOneBtn);
            resources.ApplyResources(this.panel3, "panel3");
            this.panel3.Name = "panel3";
            // 
            // saveSelBtn
            // 
            resources.ApplyResources(this.saveSelBtn, "saveSelBtn");
            this.saveSelBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.saveSelBtn.Name = "saveSelBtn";
            this.saveSelBtn.ShowFocusRect = false;
            this.saveSelBtn.Click += new System.EventHandler(this.saveSelBtn_Click);
            // 
            // loadSetBtn
            // 
            resources.ApplyResources(this.loadSetBtn, "loadSetBtn");
            this.loadSetBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.loadSetBtn.Name = "loadSetBtn";
            this.loadSetBtn.ShowFocusRect = false;
            this.loadSetBtn.Click += new System.EventHandler(this.loadSetBtn_Click);
            // 
            // RelatedBtn
            // 
            resources.ApplyResources(this.RelatedBtn, "RelatedBtn");
            this.RelatedBtn.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Office2007RibbonButton;
            this.RelatedBtn.Name = "RelatedBtn";
            this.RelatedBtn.ShowFocusRect = false;
            this.RelatedBtn.Click += new System.EventHandler(this.RelatedBtn_Click);
            // 
            // openFileDlg
            // 
            this.openFileDlg.DefaultExt = "sel";
            resources.ApplyResources(this.openFileDlg, "openFileDlg");
            this.openFileDlg.RestoreDirectory = true;
            // 
            // saveFileDlg
            // 
            this.saveFileDlg.DefaultExt = "sel";
            resources.ApplyResources(this.saveFileDlg, "saveFileDlg");
            this.saveFileDlg.RestoreDirectory = true;
            // 
            // DBObjectsSelector
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.panel3);
            this.Controls.Add(this.splitter2);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.splitter1);
            this.Controls.Add(this.panel1);
            this.Name = "DBObjectsSelector";
            resources.ApplyResources(this, "$this");
            this.Resize += new System.EventHandler(this.DBObjectsSelector_Resize);
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Fires when user finishes the database objects
		/// selection/exclusion process.
		/// </summary>
		public event DBObjectsSelector.SelectionFinishedEventHandler SelectionFinished 
		{
			add   { selectionFinished += value; } 
			remove{ selectionFinished -= value; }
		}
	
		/// <summary>
		/// Raises SelectionFinished with the selection tree's current objects, and does nothing
		/// when no handler is attached.
		/// </summary>
		private void DoSelectionFinished () 
		{
			if (selectionFinished != null)
				selectionFinished(this, new DBObjectsSelector.SelectionFinishedEventArgs(selectedObjectsTree.DBObjects));
		}

		#region Events process

		/// <summary>
		/// Occurs when the database objects were selected.
		/// It provides the selected database objects information.
		/// </summary>
		/// <param name="sender">The control sending the event.</param>
		/// <param name="e">The Selection Finished Event arguments.</param>
		public delegate void SelectionFinishedEventHandler(object sender, DBObjectsSelector.SelectionFinishedEventArgs e);

		/// <summary>
		/// Contains the information about the selected database objects.
		/// </summary>
		/// <seealso cref="DBObjectsSelector.SelectionFinishedEventHandler"/>
		public class SelectionFinishedEventArgs : System.EventArgs
        {
			private Core.DB.DBObjectCollection selectedObjects;

			/// <summary>
			/// Initializes a new instance of <see cref="SelectionFinishedEventArgs"/> class.
			/// </summary>
			/// <param name="selObjs">The selected database objects.</param>
			public SelectionFinishedEventArgs(Core.DB.DBObjectCollection selObjs)   
			{
				this.selectedObjects = selObjs;
			}

			/// <summary>
			/// Gets the <see cref="Core.DB.DBObject"/> collection of selected database objects.
			/// </summary>
			public Core.DB.DBObjectCollection SelectedObjects 
			{
				get { return this.selectedObjects;}
			}
		}

		#endregion Events process


        #region Public Properties

		/// <summary>
		/// Gets the collection of selected database objects.
		/// </summary>
		public Core.DB.DBObjectCollection SelectedObjects 
		{
			// Reads from the selection tree on each call instead of keeping its own list.
			get	{ return this.selectedObjectsTree.DBObjects; }
		}
						
		#endregion Public Properties
				
		#region Controls Events

		/// <summary>
		/// Moves the objects selected in the metadata tree to the selection tree.
		/// </summary>
		private void SelectOneBtn_Click(object sender, System.EventArgs e)
		{
            // The selection is added to the target before it is removed from the source, because
            // RemoveSelectedObjects acts on the same selection that GetSelectedObjects has just
            // read.
            this.selectedObjectsTree.AddRange(this.dbObjectsTree.GetSelectedObjects());
			this.dbObjectsTree.RemoveSelectedObjects();
		}

		/// <summary>
		/// Respond to select all event.
		/// </summary>
		private void SelectAllBtn_Click(object sender, System.EventArgs e)
		{
            // For every product except Gx1X, the full system list is moved at once; for Gx1X only
            // tables are added, straight into the collection, so LoadTree is called after the loop
            // to redraw the tree.
            if (DVGSystemClass.Product != DVGSystemClass.Products.Gx1X)
            {
                selectedObjectsTree.AddRange(DVGSystemClass.Instance.DBObjects);
            }
            else 
            {
                foreach (DBObject obj in DVGSystemClass.Instance.DBObjects)
                {
                    if (obj.IsTable())
                        selectedObjectsTree.DBObjects.Add(obj);
                 }
                 selectedObjectsTree.LoadTree();
            }
			
			// The metadata tree is emptied in both branches, so with Gx1X any non-table objects
			// leave it without showing up in the selection tree.
			dbObjectsTree.RemoveAllObjects ();
		}

		/// <summary>
		/// Respond to unselect all button click.
		/// </summary>
		private void UnSelectAllBtn_Click(object sender, System.EventArgs e)
		{
			// The reverse of select-all: the whole selection goes back to the metadata tree, and
			// the selection tree is then emptied.
			this.dbObjectsTree.AddRange(this.selectedObjectsTree.DBObjects);	
			this.selectedObjectsTree.RemoveAllObjects ();	
		}

		/// <summary>
		/// The reverse of SelectOneBtn_Click, using the same add-then-remove order.
		/// </summary>
		private void UnSelectOneBtn_Click(object sender, System.EventArgs e)
		{
			this.dbObjectsTree.AddRange(this.selectedObjectsTree.GetSelectedObjects());
            this.selectedObjectsTree.RemoveSelectedObjects();
		}

		/// <summary>
		/// Respond to object selected event.
		/// </summary>
		private void dbObjectsTree_ObjectSelected(object sender, DBObjectsTree.ObjectSelectionEventArgs e)
		{
			// Takes the objects from the event arguments instead of asking the tree, then clears
			// them from the metadata tree.
			this.selectedObjectsTree.AddRange (e.SelectedObjects);
			this.dbObjectsTree.RemoveSelectedObjects();
		}

		private void selectedObjectsTree_ObjectSelected(object sender, DBObjectsTree.ObjectSelectionEventArgs e)
		{
            this.dbObjectsTree.AddRange(e.SelectedObjects);
            this.selectedObjectsTree.RemoveSelectedObjects();
		}

		/// <summary>
		/// Rebuilds only the metadata tree from its current collection and leaves the selection
		/// tree untouched.
		/// </summary>
		public void LoadMetadataTree()
		{
			this.dbObjectsTree.LoadTree();
		}

        /// <summary>
        /// Loads the trees with the system's selected and unselected objects.
        /// </summary>
        public void Reload()
        {
            // The metadata tree is rebuilt from the system list only while the first-load flag is
            // set; on later calls it keeps whatever the user left in it.
            if (DVGSystemClass.Instance.FirstTimeLoadingObjectSelector)
            {
                this.dbObjectsTree.DBObjects.Clear();
                if (DVGSystemClass.Product != DVGSystemClass.Products.Gx1X)
                {
                    this.dbObjectsTree.DBObjects.AddRange(DVGSystemClass.Instance.DBObjects);
                }
                else
                {
                    foreach (DBObject obj in DVGSystemClass.Instance.DBObjects)
                    {
                        if (obj.IsTable())
                            this.dbObjectsTree.DBObjects.Add(obj);
                    }
                }
                this.dbObjectsTree.LoadTree();
            }
            // The selection tree, by contrast, is reassigned from the system's SelectedObjects and
            // reloaded on every call.
            this.selectedObjectsTree.DBObjects = DVGSystemClass.Instance.SelectedObjects;
            this.selectedObjectsTree.LoadTree();
            this.dbObjectsTree.SelectFirstNode();
        }
						
		#endregion Controls Events
	
		#region Size Adaption
		//resizes the controls inside the Selector Control 
		private void DBObjectsSelector_Resize(object sender, System.EventArgs e)
		{
			// Each tree panel gets half the width minus 45, and the button panel gets a fixed 90;
			// at a width of 800 that gives 355 + 355 + 90.
			int width = this.Width;

			panel1.Width = (width/2) -45;
			panel2.Width = (width/2) -45;
			panel3.Width = 90;
		}
		#endregion Size Adaption

		#region Drag and Drop Events

		private void dbObjectsTree_ObjectsDroped(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// When objects are dropped onto the metadata tree, this handler only removes the
			// selected objects from the selection tree.
			this.selectedObjectsTree.RemoveSelectedObjects();
		}

		/// <summary>
		/// A drop onto the selection tree triggers no further step here.
		/// </summary>
		private void selectedObjectsTree_ObjectsDroped(object sender, System.Windows.Forms.DragEventArgs e)
		{
		}

		private void RelatedBtn_Click(object sender, System.EventArgs e)
		{
			// Does nothing until a tree has lost focus; it then works on the selection captured at
			// that moment.
			if (currentTempSelection!=null)
			{
				DBObjectCollection relatedOfGroup = DVGSystemClass.Instance.GetRelatedObjects(currentTempSelection);
				// Both collections are changed directly, so both trees are reloaded afterwards to
				// show the change.
				this.dbObjectsTree.DBObjects.Remove(relatedOfGroup);
				this.selectedObjectsTree.DBObjects.AddRange(relatedOfGroup);
				this.dbObjectsTree.LoadTree();
				this.selectedObjectsTree.LoadTree();
			}
		}

		private void Tree_FocusLost(object sender, System.EventArgs e)
		{
			// Reset first, so a sender that matches neither tree leaves no stale selection behind.
			currentTempSelection = null;
			if (sender.Equals(dbObjectsTree))
			{
				currentTempSelection = dbObjectsTree.GetSelectedObjects();
			}
			if (sender.Equals(selectedObjectsTree))
			{
				currentTempSelection = selectedObjectsTree.GetSelectedObjects();
			}
		}
		
		#endregion

		private void loadSetBtn_Click(object sender, EventArgs e)
		{
			try
			{
				// The suggested name is the database name followed by "Tables", and the dialog's
				// DefaultExt supplies the "sel" extension.
				this.openFileDlg.FileName = DVGSystemClass.Instance.DatabaseName+"Tables";
				if (this.openFileDlg.ShowDialog() == DialogResult.OK)
				{
					ArrayList selectionFromFile = DVGSystemClass.Instance.SelectionFromFile(this.openFileDlg.FileName);
					// The objects read from the file go into the selection tree, with the metadata
					// tree's collection passed as a second argument, and are then removed from the
					// metadata tree.
					selectedObjectsTree.AddRange(selectionFromFile, dbObjectsTree.DBObjects);
					dbObjectsTree.RemoveObjects(selectionFromFile);						
				}				
			}
			finally
			{
				// Runs whether the dialog was confirmed, cancelled or threw.
				this.openFileDlg.Dispose();
			}			
		}

		private void saveSelBtn_Click(object sender, EventArgs e)
		{
			try
			{
				this.saveFileDlg.FileName = DVGSystemClass.Instance.DatabaseName+"Tables";
				if (this.saveFileDlg.ShowDialog() == DialogResult.OK)
				{
					// Only the chosen path is passed in, so the saved content comes from the
					// system object and not from the trees in this control.
					DVGSystemClass.Instance.SelectionToFile(this.saveFileDlg.FileName);
				}			
			}
			finally
			{
				this.saveFileDlg.Dispose();
			}				
		}
	}
}
