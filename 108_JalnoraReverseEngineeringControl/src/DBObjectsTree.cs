/*
 * Shows a set of database tables and views as a tree grouped root, schema, Tables/Views folder,
 * object, plus attribute children when ShowAttributes is set, and turns tree selections back into
 * DBObject collections for subscribers. The dbObjects collection is what the tree draws: the add,
 * remove and drop methods edit it and then call LoadTree, which discards every node and rebuilds
 * them. LoadTree keeps the user's place across rebuilds by saving each schema's expansion flags
 * into treeState and choosing a neighbouring node key to reselect from lastSelectedNode. Selection
 * is reported through ObjectSelected on double-click or Enter, drops through ObjectsDroped, and
 * focus loss through FocusLost.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using Jalnora.ReverseEngineering.Core.DB;
using System.Resources;
using Jalnora.ReverseEngineering.Core;
using Infragistics.Win.UltraWinTree;
using Jalnora.ReverseEngineering.Config.Util;
using Jalnora.ReverseEngineering.Controls.Resources;

namespace Jalnora.ReverseEngineering.Controls
{
	public class DBObjectsTree : System.Windows.Forms.UserControl
	{
		public delegate void ObjectSelectionEventHandler(object sender, ObjectSelectionEventArgs e);
		public delegate void ObjectsDropedEventHandler(object sender, DragEventArgs e);
		public delegate void FocusLostEventHandler(object sender, EventArgs e);


		private System.Windows.Forms.ImageList imageList;

		/// <summary>
		/// Objects drawn by LoadTree; the DBObjects setter can make it null, which LoadTree,
		/// HasTables and HasViews check for.
		/// </summary>
		private DBObjectCollection dbObjects;

        private bool showAttributes = false;
		private bool selectRelatedObjects = false; //used when the control is trying to show the databse objects it is in Select mode
		private bool isSelectionTree = false; //used for knowing if we are in select control

		private UltraTreeNode rootNode;
		private UltraTreeNode schemaNode;
		private UltraTreeNode objNode;
		/// <summary>
		/// Set by GetSchemaNode as a side effect to the current schema's folder nodes and read by
		/// LoadTree straight after that call.
		/// </summary>
		private UltraTreeNode tablesNode;
		private UltraTreeNode viewsNode;
		private UltraTreeNode attNode;

		/// <summary>
		/// First selected node at the last ObjectSelected raise; LoadTree uses it to decide which
		/// node to reselect after a rebuild.
		/// </summary>
		private UltraTreeNode lastSelectedNode;

        /// <summary>
        /// Schema name to a bool[3] of expanded flags {schema, Tables folder, Views folder}, filled
        /// by SaveTreeState before a rebuild and read by GetSchemaNode when it recreates that
        /// schema.
        /// </summary>
        private Hashtable treeState;
        /// <summary>
        /// Keys of object nodes created in the current rebuild, checked by FixNodeKey so colliding
        /// schema+name+type keys still come out distinct; emptied at the start of each LoadTree.
        /// </summary>
        private StringCollection loadedNodesKeys;

        /// <summary>
        /// Pixels excluded at the right and bottom edges when handling double-clicks.
        /// </summary>
        private int scroolbarWidth = 16;
        /// <summary>
        /// Used as both text and key of the root node, so GetSelectionNearestFocus can return it as
        /// a key.
        /// </summary>
        private string rootNodeName;

		private Infragistics.Win.UltraWinTree.UltraTree dvgTree;
		private System.ComponentModel.IContainer components;

		private ObjectSelectionEventHandler objectSelected;
		private ObjectsDropedEventHandler objectsDroped;
		private FocusLostEventHandler focusLost;

		public DBObjectsTree()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            dbObjects = new DBObjectCollection();
            
			
			selectRelatedObjects = false;
			isSelectionTree = false;

			this.dvgTree.LostFocus += new System.EventHandler(this.dvgTree_LostFocus);
			this.dvgTree.Scroll += new Infragistics.Win.UltraWinTree.TreeScrollEventHandler(this.dvgTree_Scroll);

            treeState = new Hashtable();
            loadedNodesKeys = new StringCollection();

		}
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(DBObjectsTree));
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.dvgTree = new Infragistics.Win.UltraWinTree.UltraTree();
            ((System.ComponentModel.ISupportInitialize)(this.dvgTree)).BeginInit();
            this.SuspendLayout();
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "");
            this.imageList.Images.SetKeyName(1, "");
            this.imageList.Images.SetKeyName(2, "");
            this.imageList.Images.SetKeyName(3, "");
            this.imageList.Images.SetKeyName(4, "");
            this.imageList.Images.SetKeyName(5, "");
            this.imageList.Images.SetKeyName(6, "");
            this.imageList.Images.SetKeyName(7, "");
            // 
            // dvgTree
            // 

            this.dvgTree.AllowDrop = true;
            resources.ApplyResources(this.dvgTree, "dvgTree");
            this.dvgTree.ImageList = this.imageList;
            this.dvgTree.Name = "dvgTree";
            Infragistics.Win.UltraWinTree.Override _override1 = new Infragistics.Win.UltraWinTree.Override();
            _override1.SelectionType = Infragistics.Win.UltraWinTree.SelectType.Extended;
            _override1.Sort = Infragistics.Win.UltraWinTree.SortType.Ascending;
            this.dvgTree.Override = _override1;
            this.dvgTree.SettingsKey = "DBObjectsTree.dvgTree";
            this.dvgTree.SelectionDragStart += new System.EventHandler(this.dvgTree_SelectionDragStart);
            this.dvgTree.DragDrop += new System.Windows.Forms.DragEventHandler(this.dvgTree_DragDrop);
            this.dvgTree.DragOver += new System.Windows.Forms.DragEventHandler(this.dvgTree_DragOver);
            this.dvgTree.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.dvgTree_QueryContinueDrag);
            this.dvgTree.DoubleClick += new System.EventHandler(this.dvgTree_DoubleClick);
            this.dvgTree.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dvgTree_KeyDown);
            this.dvgTree.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dvgTree_MouseDoubleClick);
            // 
            // DBObjectsTree
            // 
            this.Controls.Add(this.dvgTree);
            resources.ApplyResources(this, "$this");
            this.Name = "DBObjectsTree";
            this.Load += new System.EventHandler(this.DBTreeControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dvgTree)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		
		#region Properties
		public bool ShowAttributes
		{
			get
			{
				return this.showAttributes;
			}
			set
			{
				this.showAttributes = value;
			}
		}

		public bool SelectRelatedObjects
		{
			get
			{
				return this.selectRelatedObjects;
			}
			set
			{
				this.selectRelatedObjects = value;
			}
		}

		/// <summary>
		/// Creates an empty collection on read if none is set; the setter does not rebuild the
		/// tree, so LoadTree must be called afterwards.
		/// </summary>
		public DBObjectCollection DBObjects
		{
			get
			{
				if(this.dbObjects == null)
				{
					this.dbObjects = new DBObjectCollection();
				}
				return this.dbObjects;
			}
			set
			{
				this.dbObjects = value;
			}
		}

        public string RootNodeName
        {
            get
            {
                return this.rootNodeName;
            }
            set
            {
                this.rootNodeName = value;
            }
        }


		/// <summary>
		/// When true, a schema with no saved state is created with itself and both folders expanded
		/// instead of collapsed.
		/// </summary>
		public bool IsSelectionTree
		{
			get
			{
				return this.isSelectionTree;
			}
			set
			{
				this.isSelectionTree = value;
			}
		}

		#endregion

		#region Class Methods

		/// <summary>
		/// Order matters: the expansion state and the key to reselect must be captured before
		/// Nodes.Clear destroys the old nodes, and loadedNodesKeys must be emptied before new keys
		/// are generated.
		/// </summary>
		public void LoadTree()
		{
			string selNodeKey = "";

			// informacao a respeito dos estados dos nos
			if (this.rootNode != null)
			{
				// On the first load rootNode is null, so nothing is saved and no selection is
				// restored.
				this.SaveTreeState();
				// descobrir qual no deve ficar selecionado apos o retack
				selNodeKey = this.GetSelectionNearestFocus();
			}

            this.loadedNodesKeys.Clear();

            // Recarregar a arvore
			this.dvgTree.Nodes.Clear();
            this.rootNode = new UltraTreeNode(this.rootNodeName, this.rootNodeName);
            this.rootNode.LeftImages.Add(this.imageList.Images[2]);
            this.rootNode.Expanded = true;
            this.rootNode.Tag = "ROOT";
            this.dvgTree.Nodes.Add(this.rootNode);
			if(this.dbObjects != null)
			{
				TreeNodesCollection schemaColl = this.rootNode.Nodes;
				string schemaName;

				foreach(DBObject dbObj in this.dbObjects)
				{
					schemaName = dbObj.Schema;

					// Besides returning the schema node, this points tablesNode and viewsNode at
					// that schema's folders, which the next lines rely on.
					this.schemaNode = this.GetSchemaNode(schemaColl, schemaName);

					// A folder stays hidden while its schema has no tables or views; this is
					// recomputed for every object by scanning the whole collection.
					this.tablesNode.Visible = this.HasTables(schemaName);
					this.viewsNode.Visible = this.HasViews(schemaName);

					// Objects that are neither table nor view still cause their schema node to be
					// created above but get no object node.
					if(dbObj.IsTable() || dbObj.IsView())
					{
						// Key is schema plus name plus type, e.g. schema "dbo" and table "Orders"
						// give "dboOrderstable", the same form PreviousNextInSchema rebuilds to
						// find a node again.
						this.objNode = new UltraTreeNode(schemaName + dbObj.Name, dbObj.Name);
						this.objNode.Tag = dbObj;
						if(dbObj.IsTable())
						{
							this.objNode.Key += "table";

                            this.objNode.Key = FixNodeKey(objNode.Key);
                            // Tables with a non-empty SynonymOf get image 7 instead of image 1.
                            if (((DBTable)dbObj).SynonymOf.Equals(""))
                            {
                                this.objNode.LeftImages.Add(this.imageList.Images[1]);
                            }
                            else
                            {
                                this.objNode.LeftImages.Add(this.imageList.Images[7]);
                            }
                           
							this.tablesNode.Nodes.Add(this.objNode);
						}

						if(dbObj.IsView())
						{
							this.objNode.Key += "view";
                            this.objNode.Key = FixNodeKey(objNode.Key);
							this.objNode.LeftImages.Add(this.imageList.Images[3]);							
							this.viewsNode.Nodes.Add(this.objNode);
						}

                        // Recorded after the type suffix so a later object with the same schema,
                        // name and type in this rebuild gets a numbered key.
                        this.loadedNodesKeys.Add(this.objNode.Key);

						if(this.showAttributes)
							this.LoadDBAttributesToObj(this.objNode, dbObj);
					}
				}
			}

            // Restaurar o status selecao do no que estava selecionado antes do reload
            if (!selNodeKey.Equals(""))
            {
                // The lookup finds nothing when the chosen neighbour received a FixNodeKey counter
                // or is gone; the parent is expanded so a found node is visible.
                UltraTreeNode selNode = this.dvgTree.GetNodeByKey(selNodeKey);
                if (selNode != null)
                {
                    selNode.Selected = true;
                    if (selNode.Parent != null)
                    {
                        selNode.Parent.Expanded = true;
                    }                        
                }
            }
		}

        /// <summary>
        /// Appends a growing counter until the key is unused; digits accumulate instead of
        /// replacing, so with "dboAtable" and "dboAtable1" present, "dboAtable" becomes
        /// "dboAtable1" then "dboAtable12".
        /// </summary>
        private string FixNodeKey(string key)
        {
            int suffix = 0;
            while (this.loadedNodesKeys.Contains(key))
            {
                suffix++;
                key += suffix.ToString();
            }
            return key;
        }

        /// <summary>
        /// Chooses the key to reselect after a rebuild: none for a schema node, the root for the
        /// root node, and a sibling from the same schema for a table or view, since that object may
        /// have just been removed. Folder and attribute nodes fall through to "".
        /// </summary>
        private string GetSelectionNearestFocus()
        {
            if (this.lastSelectedNode != null)
            {
                object tag = this.lastSelectedNode.Tag;
                if (typeof(System.String).Equals(tag.GetType()))
                {
                    if (((string)tag).Equals("SCHEMA"))
                    {
                        return "";
                    }
                    else if (((string)tag).Equals("ROOT"))
                    {
                        return this.rootNodeName;
                    }
                }

                if (typeof(DBTable).Equals(tag.GetType()) || typeof(DBView).Equals(tag.GetType()))
                {
                    return PreviousNextInSchema((DBObject)tag);
                }
            }

            return "";
        }
       

        /// <summary>
        /// Scans every object once. Within the selected object's schema, previous ends as the
        /// smallest ExternalName below the selected one and next as the largest above it, since
        /// each replacement must move further from the selected name; the selected object compares
        /// equal and is never picked. With names B, D, F: selecting D gives B; selecting B gives no
        /// previous and next F. If neither exists, it returns the schema of the last object outside
        /// this schema in collection order, which is that schema node's key, or "" when all objects
        /// share the schema.
        /// </summary>
        private string PreviousNextInSchema(DBObject selObj)
        {
            DBObject previous = null;
            DBObject next = null;
            string nextSchema ="";

            foreach (DBObject obj in this.dbObjects)
            {
                if (selObj.Schema.Equals(obj.Schema))
                {
                    // Get previous
                    if (previous == null)
                    {
                        if (obj.ExternalName.CompareTo(selObj.ExternalName) < 0)
                        {
                            previous = obj;
                        }
                    }
                    else
                    {
                        if (obj.ExternalName.CompareTo(previous.ExternalName) < 0 && obj.ExternalName.CompareTo(selObj.ExternalName) < 0)
                        {
                            previous = obj;
                        }
                    }

                    //Get the next
                    if (next == null)
                    {
                        if (obj.ExternalName.CompareTo(selObj.ExternalName) > 0)
                        {
                            next = obj;
                        }
                    }
                    else
                    {
                        if (obj.ExternalName.CompareTo(next.ExternalName) > 0  && obj.ExternalName.CompareTo(selObj.ExternalName) > 0)
                        {
                            next = obj;
                        }
                    }
                }
                else
                {
                    nextSchema = obj.Schema;
                }
            }

            if (previous != null)
            {
                if (previous.IsTable())
                {
                    // Built like LoadTree's keys but with no FixNodeKey counter, and from Name
                    // although the comparisons above use ExternalName.
                    return previous.Schema + previous.Name + "table";
                }
                if (previous.IsView())
                {
                    return previous.Schema + previous.Name + "view";
                }

            }
            else if (next != null)
            {
                if (next.IsTable())
                {
                    return next.Schema + next.Name + "table";
                }
                if (next.IsView())
                {
                    return next.Schema + next.Name + "view";
                }
            }

            return nextSchema;
        }
                		

        /// <summary>
        /// Relies on each schema node having the "&lt;schema&gt;tables" and "&lt;schema&gt;views"
        /// children that GetSchemaNode creates; entries are keyed by the node's Text.
        /// </summary>
        private void SaveTreeState()
        {
            treeState.Clear();
            foreach (UltraTreeNode schemaNode in this.rootNode.Nodes)
            {
                bool schemaSelected = schemaNode.Expanded;
                bool tablesSelected = schemaNode.Nodes[schemaNode.Text + "tables"].Expanded;
                bool viewsSelected = schemaNode.Nodes[schemaNode.Text + "views"].Expanded;

                treeState.Add(schemaNode.Text, new bool[] { schemaSelected, tablesSelected, viewsSelected });
            }
        }

		/// <summary>
		/// Reuses a schema node whose text matches case-insensitively, otherwise creates it with
		/// its Tables and Views folders. New folders take their expansion from treeState, else all
		/// expanded in a selection tree, else collapsed. The final Expanded = true overrides the
		/// restored schema flag, so only the folder flags are honoured.
		/// </summary>
		private UltraTreeNode GetSchemaNode(TreeNodesCollection schemaColl, string schemaName)
		{
			UltraTreeNode schemaNodeReal;
			UltraTreeNode selNode = null;		

			foreach(UltraTreeNode sNode in schemaColl)
			{
                if (StringUtil.EqualsIgnoreCase(sNode.Text, schemaName))
				{
					selNode	= sNode;
					// Folder keys are built from the schemaName passed in, so this finds them only
					// when its case matches the name that created the node.
					tablesNode = selNode.Nodes[schemaName + "tables"];
					viewsNode = selNode.Nodes[schemaName + "views"];
					break;
				}
			}
			if(selNode == null)
			{
                bool schemaSelected = false;
                bool tablesSelected = false;
                bool viewsSelected = false;

                object treeStateInfo = treeState[schemaName];
                if (treeStateInfo != null)
                {
                    schemaSelected = ((bool[])treeStateInfo)[0];
                    tablesSelected = ((bool[])treeStateInfo)[1];
                    viewsSelected = ((bool[])treeStateInfo)[2];
                }
                else if (this.isSelectionTree)
                {
                    schemaSelected = true;
                    tablesSelected = true;
                    viewsSelected = true;
                }               

				selNode = new UltraTreeNode(schemaName, schemaName);
                selNode.Expanded = schemaSelected;
				selNode.Tag = "SCHEMA";
				selNode.LeftImages.Add(this.imageList.Images[0]);
				schemaColl.Add(selNode);
				this.tablesNode = new UltraTreeNode(schemaName + "tables", MessagesLabels.Tables);
				// GetSelectedObjects splits this "TABLES;<schema>" tag on ';' to list the folder's
				// objects.
				this.tablesNode.Tag = "TABLES;" + schemaName;
				this.tablesNode.Expanded = tablesSelected;
				this.tablesNode.LeftImages.Add(this.imageList.Images[6]);
				this.viewsNode = new UltraTreeNode(schemaName + "views", MessagesLabels.Views);
				this.viewsNode.Tag = "VIEWS;" + schemaName;
				this.viewsNode.Expanded = viewsSelected;
				this.viewsNode.LeftImages.Add(this.imageList.Images[6]);
				selNode.Nodes.Add(tablesNode);
				selNode.Nodes.Add(viewsNode);
				selNode.Expanded = true;
			}
			return selNode;
		}
		
		/// <summary>
		/// Schema names are compared case-sensitively here, unlike in GetSchemaNode.
		/// </summary>
		private bool HasTables(string schemaName)
		{ 
			if(this.dbObjects != null)
			{
				foreach(DBObject obj in this.dbObjects)
				{
					if(obj.Schema.Equals(schemaName) && obj.IsTable())
					{
						return true;
					}
				}
			}
			return false;
		}

		private bool HasViews(string schemaName)
		{ 
			if(this.dbObjects != null)
			{
				foreach(DBObject obj in this.dbObjects)
				{
					if(obj.Schema.Equals(schemaName) && obj.IsView())
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Each attribute becomes a child tagged with its DBAttribute; primary-key attributes get
		/// "*" on both text and key, and these keys are not entered in loadedNodesKeys.
		/// </summary>
		private void LoadDBAttributesToObj(UltraTreeNode objNode, DBObject dbObject)
		{
			string attName;
			DBAttribute att;
			foreach(DBAttribute tmpAtt in dbObject.Attributes)
			{
				attName = tmpAtt.Name;
				att = tmpAtt;
				if(att.IsPrimaryKey)
				{
					attName += "*";
				}
                this.attNode = new UltraTreeNode(objNode.Key + attName, attName);
				this.attNode.Tag = att;
				objNode.Nodes.Add(this.attNode);
			}
		}

		/// <summary>
		/// Explicit accessors over private delegate fields let the Do* methods null-check and
		/// invoke them.
		/// </summary>
		public event ObjectSelectionEventHandler ObjectSelected
		{
			add
			{
				this.objectSelected += value;
			}
			remove
			{
				this.objectSelected -= value;
			}
		}

		public event ObjectsDropedEventHandler ObjectsDroped
		{
			add
			{
				this.objectsDroped += value;
			}
			remove
			{
				this.objectsDroped -= value;
			}
		}

		public event FocusLostEventHandler FocusLost
		{
			add
			{
				this.focusLost += value;
			}
			remove
			{
				this.focusLost -= value;
			}
		}

		#endregion
		
		#region Event Methods

		/// <summary>
		/// The first build happens when the control loads, so DBObjects and RootNodeName should be
		/// set before then.
		/// </summary>
		private void DBTreeControl_Load(object sender, System.EventArgs e)
		{
			this.LoadTree();
		}

		/// <summary>
		/// Expands each selected node by its Tag: the root adds every object, a schema node its
		/// objects, a folder its tables or views, an object node itself; attribute nodes add
		/// nothing. Overlapping selections, such as a schema and one of its tables, make this
		/// method add that table more than once.
		/// </summary>
		public DBObjectCollection GetSelectedObjects()
		{
			DBObjectCollection selObjs = new DBObjectCollection();

			UltraTreeNode itemSel;
			object selected;
			foreach(UltraTreeNode selNode in this.dvgTree.SelectedNodes)
			{
				itemSel = selNode;

				selected = itemSel.Tag;
                            
                if(selected != null)
                {                        
                    if(typeof(System.String).Equals(selected.GetType()))
                    {
                        if(((string)selected).Equals("SCHEMA"))
                        {
                            this.GetSchemaObjects(itemSel.Text, selObjs, "ALL");
                        }

                        if (((string)selected).Equals("ROOT"))
                        {
                            selObjs.AddRange(this.dbObjects);
                        }

                        if(((string)selected).StartsWith("TABLES") || ((string)selected).StartsWith("VIEWS"))
                        {
                            string[] strTemp;
                            strTemp = ((string)selected).Split(";".ToCharArray());
                            // strTemp[0] is "TABLES" or "VIEWS", exactly the type strings
                            // GetSchemaObjects tests.
                            this.GetSchemaObjects(strTemp[1], selObjs, strTemp[0]);
                        }
                        
                    }
				
                    if(typeof(DBTable).Equals(selected.GetType()) || typeof(DBView).Equals(selected.GetType()))
                    {
                        selObjs.Add((DBObject)selected);
                    }
                }
			}
			return selObjs;
		}

		/// <summary>
		/// lastSelectedNode is updated only when a subscriber exists, so the selection LoadTree
		/// restores follows only raised events.
		/// </summary>
		private void DoObjectSelected()
		{
			if(this.objectSelected != null)
			{
                if (this.dvgTree.SelectedNodes.Count > 0)
                {
                    this.lastSelectedNode = this.dvgTree.SelectedNodes[0];
                }
				this.objectSelected(this, new ObjectSelectionEventArgs(this.GetSelectedObjects()));    
			}
		}

		/// <summary>
		/// Nodes[0] is the root node, so this needs the tree to be loaded first.
		/// </summary>
		public void SelectFirstNode()
		{
			this.dvgTree.Focus();
			this.dvgTree.Nodes[0].Selected = true;
			this.dvgTree.ActiveNode = this.dvgTree.Nodes[0];
		}

		private void DoObjectsDroped(DragEventArgs e)
		{
			if(this.objectsDroped != null)
			{
				this.objectsDroped(this, e);
			}
		}
		
		private void DoFocusLost(EventArgs e)
		{
			if(this.focusLost != null)
			{
				this.focusLost(this, e);
			}
		}

		

		private void dvgTree_DoubleClick(object sender, System.EventArgs e)
		{
            
		}

		/// <summary>
		/// Double-clicks within 16 pixels of the right or bottom edge are ignored; e.g. with Right
		/// at 300, X must be below 284.
		/// </summary>
		private void dvgTree_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			if( this.dvgTree.ActiveNode != null &&  
				e.X < this.dvgTree.Right - this.scroolbarWidth && 
				e.Y < this.dvgTree.Bottom - this.scroolbarWidth)
			{
				this.DoObjectSelected();
			}
		}

		private void dvgTree_Scroll(object sender, Infragistics.Win.UltraWinTree.TreeScrollEventArgs e)
		{
		}

		/// <summary>
		/// Enter raises the same selection event as a double-click.
		/// </summary>
		private void dvgTree_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter)
			{
				this.DoObjectSelected();
			}
		}
		#endregion

		/// <summary>
		/// Type is "ALL", "TABLES" or "VIEWS"; any other value adds nothing, and the schema
		/// comparison is case-sensitive.
		/// </summary>
		private void GetSchemaObjects(string schemaName, DBObjectCollection selObjs, string type)
		{
			foreach(DBObject obj in this.dbObjects)
			{
				if(obj.Schema.Equals(schemaName))
				{
					if(type.Equals("ALL"))
					{
						selObjs.Add(obj);
					}
					else if(type.Equals("TABLES") && obj.IsTable())
					{
						selObjs.Add(obj);
					}
					else if(type.Equals("VIEWS") && obj.IsView())
					{
						selObjs.Add(obj);
					}
				}
			}
		}

        /// <summary>
        /// Adds only tables and views not already present, and rebuilds even when nothing was
        /// added.
        /// </summary>
        public void AddRange(DBObjectCollection dbObjs)
        {
            foreach (DBObject obj in dbObjs)
            {
                if (obj.IsTable() || obj.IsView())
                {
                    if (!this.dbObjects.Contains(obj))
                    {
                        this.dbObjects.Add(obj);
                    }
                }
            }
            this.LoadTree();
        }

        /// <summary>
        /// Takes objects from objsList whose ExternalName appears in objNames, with no type filter,
        /// although LoadTree only draws tables and views.
        /// </summary>
        public void AddRange(ArrayList objNames, DBObjectCollection objsList)
        {
            foreach (DBObject obj in objsList)
            {
                if (objNames.Contains(obj.ExternalName) && !this.dbObjects.Contains(obj))
                {
                    this.dbObjects.Add(obj);
                }
            }
            this.LoadTree();
        }

        /// <summary>
        /// Removing what GetSelectedObjects yields means a selected schema, folder or root removes
        /// all objects under it.
        /// </summary>
        public void RemoveSelectedObjects()
        {
            foreach (DBObject obj in GetSelectedObjects())
            {
                this.dbObjects.Remove(obj);
            }
            this.LoadTree();
        }

        /// <summary>
        /// Entries are ExternalNames; the first match per name is removed, and the tree is rebuilt
        /// only if something was removed.
        /// </summary>
        public void RemoveObjects(ArrayList objs)
        {
            DBObject obj = null;
            bool removed = false;
            foreach (string objName in objs)
            {
                obj = GetDBObject(objName);
                if (obj != null)
                {
                    this.dbObjects.Remove(obj);
                    removed = true;
                }
            }
            if (removed)
            {
                this.LoadTree();
            }
        }

        public void RemoveAllObjects()
        {
            this.dbObjects.Clear();
            this.LoadTree();
        }
        
        private DBObject GetDBObject(string objName)
        {
            foreach (DBObject obj in dbObjects)
            {
                if (obj.ExternalName.Equals(objName))
                {
                    return obj;
                }
            }
            return null;
        }


		private void dvgTree_LostFocus(object sender, EventArgs e)
		{
			this.DoFocusLost(e);
		}

		/// <summary>
		/// The drag data is the SelectedNodesCollection itself, which the drop handler of this or
		/// another DBObjectsTree reads back.
		/// </summary>
		private void dvgTree_SelectionDragStart(object sender, EventArgs e)
		{
			dvgTree.DoDragDrop(dvgTree.SelectedNodes, System.Windows.Forms.DragDropEffects.Move);
		}

		/// <summary>
		/// Only DBTable and DBView tags are copied into this tree's objects, skipping ones already
		/// present; the rebuild runs before ObjectsDroped so subscribers see the updated tree.
		/// </summary>
		private void dvgTree_DragDrop(object sender, DragEventArgs e)
		{
			object tag;

			SelectedNodesCollection selNodes = (SelectedNodesCollection)e.Data.GetData(typeof(SelectedNodesCollection));
			if (selNodes == null)
			{
				return;
			}
			foreach (UltraTreeNode node in selNodes)
			{
				tag = node.Tag;
				if( tag.GetType().Equals(typeof(DBTable)) ||
					tag.GetType().Equals(typeof(DBView)))
				{
					if(!this.dbObjects.Contains((DBObject)tag))
					{
						this.dbObjects.Add((DBObject)tag);
					}
				}
			}
			this.LoadTree();
			this.DoObjectsDroped(e);
		}

		private void dvgTree_DragOver(object sender, DragEventArgs e)
		{
			// Any drag over the tree is accepted as a move; DragDrop does the filtering.
			e.Effect = System.Windows.Forms.DragDropEffects.Move;
		}


		private void dvgTree_QueryContinueDrag(object sender, System.Windows.Forms.QueryContinueDragEventArgs e)
		{
			// Escape cancels the drag.
			if (e.EscapePressed)
				e.Action = System.Windows.Forms.DragAction.Cancel;
		}


		#region Internal Classes
		/// <summary>
		/// Clase que administra la información de los objetos seleccionados en el árbol de objetos.
		/// </summary>
		public class ObjectSelectionEventArgs : System.EventArgs
		{
        
			/// <summary>
			/// Holds the collection GetSelectedObjects built when the event was raised.
			/// </summary>
			private DBObjectCollection selectedObjects;
        
			public ObjectSelectionEventArgs(DBObjectCollection selObjs)
			{
				this.selectedObjects = selObjs;
			}
        
			public DBObjectCollection SelectedObjects
			{
				get
				{
					return this.selectedObjects;
				}
			}
		}

		#endregion
	}
}
