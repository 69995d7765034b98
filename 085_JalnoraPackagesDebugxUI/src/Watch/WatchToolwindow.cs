/*
 * A watch tool window where the user picks variables and attributes of model objects, sees their
 * values in a property grid bound to a WatchPropertiesObject, and edits them. The constructor
 * wires the toolbar, grid, details editor, debug session and navigator events. The add button's
 * menu is rebuilt each time it opens, and each object's variable and attribute submenus are filled
 * only when they open. Incoming debug steps update m_watch and rebind the grid. Edits from the
 * grid or the details editor are mapped through GetPropertyName to a path and sent with
 * Session.SetVariable. A change of current model replaces m_watch with an empty one.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Packages;

using Jalnora.FrameworkDE;
using Jalnora.FrameworkDE.Controls;

using Jalnora.Common.Collections;

using Jalnora.Debugx.Common;
using Jalnora.Debugx.Common.Data;

using CaldaTro.Common;
using CaldaTro.Common.Parts;

using Jalnora.Packages.Debugx.UI.Resources;

using Jalnora.Udm.Framework;

using VisualHint.SmartPropertyGrid;

namespace Jalnora.Packages.Debugx.UI.Watch
{
	/// <summary>
	/// This attribute supplies the GUID that Id returns.
	/// </summary>
	[System.Runtime.InteropServices.Guid("856E1FC0-20A5-4136-B268-8031097B99A2")]
	public class WatchToolwindow : AbstractToolWindow
	{
		private System.ComponentModel.IContainer components;
		private SplitContainer splitContainer1;
		private PropertyGridEx label1;
		private ToolStrip toolStrip1;
		private ToolStripButton remove_btn;
		private ToolStripSplitButton add_btn;
		private ComplexVarEditor details;

		/// <summary>
		/// Holds the watched entries shown in the grid. It is replaced when the model changes, so
		/// handlers read the field each time they run.
		/// </summary>
		private WatchPropertiesObject m_watch = new WatchPropertiesObject();

		public WatchToolwindow()
		{
			// Creates every control, so it must run before any control is configured or subscribed
			// below.
			this.InitializeComponent();
			this.toolStrip1.Renderer = new ToolStripProfessionalRenderer(new Jalnora.Common.Controls.Style.CustomToolColors());
			this.label1.SelectedObject = this.m_watch;

			remove_btn.Click += new EventHandler(remove_btn_Click);
			add_btn.DropDownOpening += new EventHandler(add_btn_DropDownOpening);
			add_btn.DropDownClosed += new EventHandler(add_btn_DropDownClosed);

			// Steps can arrive off the UI thread; Instance_StepRecived marshals them back.
			Session.Instance.StepReceived += new Session.StepReceivedHandler(Instance_StepRecived);

			label1.PropertyChangedEvent += new EventHandler<PropertyChangedEventArgs>(label1_PropertyChangedEvent);
			label1.PropertySelectedEvent += new EventHandler<PropertySelectedEventArgs>(label1_PropertySelectedEvent);

			details.ValueChanged += new EventHandler<ComplexVarEditor.SdtValueChangedEventArgs>(details_ValueChanged);
			
			// Remove stays off until a removable row is selected, and add needs a current model to
			// list objects from.
			remove_btn.Enabled = false;
			add_btn.Enabled = (UIServices.KB.CurrentModel != null);

			UIServices.Navigator.GetNavigator().CurrentModelChanged += new CurrentModelChangedEventHandler(CurrentModelChanged);
			Session.Instance.CurrentSessionTypeChanged += new EventHandler(Instance_CurrentSessionTypeChanged);
		}
		
		public static Guid Id
		{
			get
			{
				return typeof(WatchToolwindow).GUID;
			}
		}

		public override bool ShowInViewMenu
		{
			get
			{
				return false;
			}
		}


		private void Instance_CurrentSessionTypeChanged(object sender, EventArgs e)
		{
			// Editing and watching are only enabled while the session type is Debug.
			this.Enabled = Session.Instance.CurrentSessionType == Session.SessionType.Debug;
		}

		private void CurrentModelChanged(KBModel currentModel)
		{
			// Entries belong to the previous model, so a fresh empty watch is bound.
			this.m_watch = new WatchPropertiesObject();
			this.UpdateWatch();
			remove_btn.Enabled = false;
			add_btn.Enabled = currentModel != null;
			details.SelectedProperty = null;
		}

		private void details_ValueChanged(object sender, ComplexVarEditor.SdtValueChangedEventArgs e)
		{
			// An empty path means the property has no settable variable, so nothing is sent.
			string propPath = m_watch.GetPropertyName(e.Property.Name);
			if (!string.IsNullOrEmpty(propPath))
				Session.Instance.SetVariable(propPath, e.Xml);
		}

		private void remove_btn_Click(object sender, EventArgs e)
		{

			// These guards match the selection handler, which disables remove for rows with no
			// property or no parent.
			if (label1.SelectedPropertyEnumerator.Property == null)
			{ return; }
			if (!label1.SelectedPropertyEnumerator.HasParent())
			{ return; }

			// A row with a value is a single entry removed by its descriptor name. A row without
			// one is removed as a whole object by its display name.
			if (label1.SelectedPropertyEnumerator.Property.Value != null)
			{
				System.ComponentModel.PropertyDescriptor prop = label1.SelectedPropertyEnumerator.Property.Value.GetTypeDescriptorContext(label1.SelectedPropertyEnumerator).PropertyDescriptor;
				m_watch.Remove(prop.Name);
				UpdateWatch();
			}
			else
			{
				m_watch.RemoveObject(label1.SelectedPropertyEnumerator.Property.DisplayName);
				UpdateWatch();
			}
		}

		private void label1_PropertySelectedEvent(object sender, PropertySelectedEventArgs e)
		{
			if (e.SelectedPropertyEnumerator.Property == null)
			{
				this.remove_btn.Enabled = false;
				this.details.SelectedProperty = null;
				return;			
			}

			if (!e.SelectedPropertyEnumerator.HasParent())
			{
				this.remove_btn.Enabled = false;
				this.details.SelectedProperty = null;
				return;
			}
			this.remove_btn.Enabled = true;

			// When the value is null, details keeps whatever property it last showed.
			if (e.SelectedPropertyEnumerator.Property.Value != null)
			{
				this.details.SelectedProperty = e.SelectedPropertyEnumerator.Property.Value.GetTypeDescriptorContext(e.SelectedPropertyEnumerator).PropertyDescriptor;
			}
		}
		
		private void label1_PropertyChangedEvent(object sender, PropertyChangedEventArgs e)
		{
			// The new value is read back from m_watch rather than from the event.
			string propPath = m_watch.GetPropertyName(e.PropertyEnum.Property.Name);
			if (!string.IsNullOrEmpty(propPath))
				Session.Instance.SetVariable(propPath, m_watch.GetValue(e.PropertyEnum.Property.Name));
		}

		private void add_btn_DropDownClosed(object sender, EventArgs e)
		{
			// Items are discarded on close and rebuilt on the next opening, so the menu never
			// shows a stale model.
			add_btn.DropDownItems.Clear();
		}

		private void add_btn_DropDownOpening(object sender, EventArgs e)
		{
			this.add_btn.DropDownItems.Clear();
			// Only keys that still resolve to a KBObject in the current model get a menu entry.
			DebugDataEntity obj = DebugDataEntity.Get(UIServices.KB.CurrentModel);
			{
				KBObjectDescriptor desc;
				ToolStripMenuItem mmObjs;
				foreach (EntityKey objKey in obj.ObjectKeys)
				{
					KBObject o = KBObject.Get(UIServices.KB.CurrentModel, objKey);
					{
						if (o != null)
						{
							desc = PackageManager.Manager.GetKBObjectDescriptor(o.Type);
							mmObjs = new ToolStripMenuItem(o.Name, desc.Bitmap);
							ToolStripMenuItem mmVars = new ToolStripMenuItem(Resources.Resources.MMVariables);
							ToolStripMenuItem mmAtts = new ToolStripMenuItem(Resources.Resources.MMAttributes);

							// The attribute list is computed from the object's references only
							// when this submenu opens.
							mmAtts.DropDownOpening += delegate(object senderAttss, EventArgs argAtts)
							{
								mmAtts.DropDownItems.Clear();
								SortedList<string, EntityKey> atts = new SortedList<string, EntityKey>();
								// An attribute referenced twice is listed once, since the
								// indexer keeps a single entry per name.
								foreach (Jalnora.Udm.Framework.References.EntityReference reference in o.GetReferences())
								{
									EntityKey key = reference.To;
									// Only references that point to attributes are listed. Keys
									// that no longer resolve are skipped.
									if (key.Type == ObjClass.Attribute)
									{
										KBObject att = KBObject.Get(UIServices.KB.CurrentModel, key);
										if (att != null)
											atts[att.Name] = key;
									}
								}
								if (atts.Count > 0)
								{
									List<DgxAttReference> dgxAllRefs = new List<DgxAttReference>(atts.Count);
									foreach (string item in atts.Keys)
									{
										ToolStripMenuItem mmAtt = new ToolStripMenuItem(item);
										DgxAttReference attRef = new DgxAttReference(o.Key, atts[item]);
										mmAtt.Tag = attRef;
										mmAtt.Click += delegate(object senderAtt, EventArgs argVar)
										{
											AddAttribute(((ToolStripItem)senderAtt).Tag as DgxAttReference);
										};
										mmAtts.DropDownItems.Add(mmAtt);
										dgxAllRefs.Add(attRef);
									}
									// "All" is offered only for two or more attributes. Inserting
									// the separator and then the item at index 0 gives the order
									// All, separator, attributes; with three attributes that is
									// five entries.
									if (dgxAllRefs.Count > 1)
									{
										mmAtts.DropDownItems.Insert(0, new ToolStripSeparator());
										ToolStripMenuItem mmAtt = new ToolStripMenuItem(Resources.Resources.MMAll);
										mmAtt.Tag = dgxAllRefs;
										mmAtt.Click += delegate(object senderAllAtts, EventArgs argsAllAtts)
										{
											AddAttribute(((ToolStripItem)senderAllAtts).Tag as IEnumerable<DgxAttReference>);
										};
										mmAtts.DropDownItems.Insert(0, mmAtt);
									}
								}
							};
							mmVars.DropDownOpening += delegate(object senderVars, EventArgs argVars)
							{
								mmVars.DropDownItems.Clear();
								// Objects without a variables part get an empty submenu.
								if (o.Parts.ContainsKey(typeof(VariablesPart).GUID))
								{
									VariablesPart vars = (VariablesPart)o.Parts[typeof(VariablesPart).GUID];
									int count = 0;
									SortedList<string, Variable> orderedVars = new SortedList<string, Variable>();
									foreach (Variable item in vars.Variables)
									{
										// The sorted list orders names alphabetically, and Add
										// throws if two variables share a name.
										orderedVars.Add(item.Name, item);
									}
									foreach (Variable item in orderedVars.Values)
									{
										// Standard variables are hidden, and count tallies only
										// the ones shown.
										if (item.IsStandard)
											continue;
										count++;

										// The doubled ampersand shows as a literal "&" instead of
										// marking a mnemonic key.
										ToolStripMenuItem mmVar = new ToolStripMenuItem(string.Format("&&{0}", item.Name));
										mmVar.Tag = item;
										mmVar.Click += delegate(object senderVar, EventArgs argVar)
										{
											AddVariable(((ToolStripItem)senderVar).Tag as Variable);
										};
										mmVars.DropDownItems.Add(mmVar);
									}
									if (count > 1)
									{
										mmVars.DropDownItems.Insert(0, new ToolStripSeparator());
										ToolStripMenuItem mmVar = new ToolStripMenuItem(Resources.Resources.MMAll);
										// Tag carries the whole collection, including standard
										// variables, which AddVariable filters out again.
										mmVar.Tag = vars.Variables;
										mmVar.Click += delegate(object senderAllVar, EventArgs argsAllVar)
										{
											AddVariable(((ToolStripItem)senderAllVar).Tag as BaseCollection<Variable>);
										};
										mmVars.DropDownItems.Insert(0, mmVar);
									}
								}
							};
							mmObjs.DropDownItems.Add(mmVars);
							mmObjs.DropDownItems.Add(mmAtts);
							this.add_btn.DropDownItems.Add(mmObjs);
						}
					}
				}
			}
		}



		

		/// <summary>
		/// Adds each non-standard variable without refreshing, then rebinds the grid once.
		/// </summary>
		private void AddVariable(BaseCollection<Variable> vars)
		{
			foreach (Variable item in vars)
			{
				if (item.IsStandard)
					continue;
				AddVariable(item, false);
			}
			UpdateWatch();

		}

		internal void AddVariable(Variable var)
		{
			AddVariable(var, true);
		}
		
		/// <summary>
		/// Structured types and collections are watched as DgxVariableSdt; everything else, GUID
		/// included, is shown as a string. The refresh flag lets bulk adds defer the grid rebind.
		/// </summary>
		private void AddVariable(Variable var, bool refresh)
		{
			Type varType;
			switch (var.Type)
			{
				case eDBType.GX_SDT:
				case eDBType.GX_BUSCOMP:
				case eDBType.GX_BUSCOMP_LEVEL:
					varType = typeof(DgxVariableSdt);
					break;

				case eDBType.GUID:
				default:
					varType = (var.IsCollection) ? typeof(DgxVariableSdt) : typeof(string);
					break;
			}
			// Entries are keyed by the owning object's key plus the variable name.
			this.m_watch.Add(var.KBObject.Key, var.Name, varType, WatchPropertiesObject.WatchObjType.Variable);
			if (refresh)
				UpdateWatch();
		}

		internal void AddAttribute(DgxAttReference key)
		{
			this.m_watch.AddAttribute(key.Object, key.Attribute);
			UpdateWatch();
		}

		private void AddAttribute(IEnumerable<DgxAttReference> atts)
		{
			foreach (DgxAttReference item in atts)
				this.m_watch.AddAttribute(item.Object, item.Attribute);
			UpdateWatch();
		}

		private delegate void StepRecivedDelegate(Session.StepData data);
		
		private void Instance_StepRecived(Session.StepData data)
		{
			// When called off the UI thread, the handler re-invokes itself through the environment
			// and returns, so the update below only runs on the UI thread.
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke(new StepRecivedDelegate(Instance_StepRecived), new object[] { data });
				return;
			}
			
			// Step data is applied to m_watch first, then the grid is rebound to show it.
			this.m_watch.UpdateData(data.Step);
			UpdateWatch();
		}

		private void UpdateWatch()
		{			
			// Reassigning SelectedObject is how every change to m_watch, including a replaced
			// instance, reaches the grid.
			this.label1.SelectedObject = this.m_watch;

		}

		public override Icon Icon
		{
			get
			{
				return Resources.Resources.watchlisticon;
			}
		}

		/// <summary>
		/// Disposes designer components before the base window.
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
		/// Lays out the grid and toolbar in the top split panel and the details editor in the
		/// bottom one, with text and sizes taken from resources.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WatchToolwindow));
			this.splitContainer1 = new SplitContainer();
			this.label1 = new PropertyGridEx();
			this.toolStrip1 = new ToolStrip();
			this.add_btn = new ToolStripSplitButton();
			this.remove_btn = new ToolStripButton();
			this.details = new ComplexVarEditor();
			this.splitContainer1.Panel1.SuspendLayout();
			this.splitContainer1.Panel2.SuspendLayout();
			this.splitContainer1.SuspendLayout();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// splitContainer1
			// 
			resources.ApplyResources(this.splitContainer1, "splitContainer1");
			this.splitContainer1.Name = "splitContainer1";
			this.splitContainer1.Panel1.Controls.Add(this.label1);
			this.splitContainer1.Panel1.Controls.Add(this.toolStrip1);
			this.splitContainer1.Panel2.Controls.Add(this.details);
			// 
			// label1
			// 
			this.label1.BorderStyle = BorderStyle.None;
			this.label1.CommentsBackColor = SystemColors.Control;
			this.label1.CommentsForeColor = SystemColors.ControlText;
			this.label1.CommentsHeight = 80;
			this.label1.CommentsVisibility = false;
			this.label1.DisplayMode = VisualHint.SmartPropertyGrid.PropertyGrid.DisplayModes.Categorized;
			resources.ApplyResources(this.label1, "label1");
			this.label1.DrawingManager = VisualHint.SmartPropertyGrid.PropertyGrid.DrawManagers.DotnetDrawManager;
			this.label1.EllipsisMode = VisualHint.SmartPropertyGrid.PropertyGrid.EllipsisModes.EllipsisOnValues;
			this.label1.Expandable = false;
			this.label1.GridBackColor = SystemColors.Window;
			this.label1.GridDisabledForeColor = SystemColors.GrayText;
			this.label1.GridForeColor = SystemColors.ControlText;
			this.label1.HighlightedTextColor = SystemColors.HighlightText;
			this.label1.LabelColumnWidth = 120;
			this.label1.LeftColumnWidth = 16;
			this.label1.LineColor = SystemColors.Control;
			this.label1.MarkDirtyProps = false;
			this.label1.MultiSelectMode = VisualHint.SmartPropertyGrid.PropertyGrid.MultiSelectModes.Intersection;
			this.label1.Name = "label1";
			this.label1.ProcessWindowsKeys = false;
			this.label1.PropertyVerticalMargin = 4;
			this.label1.ReadOnly = false;
			this.label1.ReadOnlyVisual = VisualHint.SmartPropertyGrid.PropertyGrid.ReadOnlyVisuals.Disabled;
			this.label1.SelectedBkgColor = SystemColors.Highlight;
			this.label1.SelectedObjects = new object[0];
			this.label1.ToolbarVisibility = false;
			this.label1.ToolTipMode = VisualHint.SmartPropertyGrid.PropertyGrid.ToolTipModes.ToolTipsOnLabelsAndValues;
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new ToolStripItem[] {
				this.add_btn,
				this.remove_btn});
			resources.ApplyResources(this.toolStrip1, "toolStrip1");
			this.toolStrip1.Name = "toolStrip1";
			// 
			// add_btn
			// 
			resources.ApplyResources(this.add_btn, "add_btn");
			this.add_btn.Name = "add_btn";
			// 
			// remove_btn
			// 
			resources.ApplyResources(this.remove_btn, "remove_btn");
			this.remove_btn.Name = "remove_btn";
			// 
			// details
			// 
			resources.ApplyResources(this.details, "details");
			this.details.BackColor = SystemColors.Window;
			this.details.Name = "details";
			this.details.SelectedProperty = null;
			// 
			// WatchToolwindow
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.splitContainer1);
			this.Name = "WatchToolwindow";
			this.splitContainer1.Panel1.ResumeLayout(false);
			this.splitContainer1.Panel1.PerformLayout();
			this.splitContainer1.Panel2.ResumeLayout(false);
			this.splitContainer1.Panel2.PerformLayout();
			this.splitContainer1.ResumeLayout(false);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
		}

		/// <summary>
		/// Pairs an owning object's key with an attribute key. It is stored in menu item tags so
		/// click handlers know what to add.
		/// </summary>
		internal class DgxAttReference
		{
			private EntityKey m_att;
			private EntityKey m_obj;
			internal DgxAttReference(EntityKey obj, EntityKey att)
			{
				this.m_att = att;
				this.m_obj = obj;
			}

			public EntityKey Attribute
			{
				get { return m_att; }
				set { m_att = value; }
			}

			public EntityKey Object
			{
				get { return m_obj; }
				set { m_obj = value; }
			}
		}
	}
}
