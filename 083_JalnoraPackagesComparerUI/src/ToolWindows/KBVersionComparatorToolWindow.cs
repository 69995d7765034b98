/*
 * Shows the object differences between two knowledge base versions side by side. CompareVersions
 * stores the versions, fills the labels and calls LoadViewers, which builds a status filter from
 * the toolbar toggles and hands two fresh panes to a BackgroundWorker. The worker walks the key
 * statuses between the two models, records each shown key in m_Keys and adds a matching line to
 * both panes, so line N and m_Keys[N] describe the same key. LoadCompleted wraps the panes in a
 * DiffControl. Double-clicking a line then opens an object comparison or the single existing
 * object.
 */
using System;
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using System.Windows.Forms;
using Jalnora.FrameworkDE;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.UI.Framework.Services;
using DevExpress.XtraTab;
using Jalnora.Architecture.UI.Framework;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Packages.Comparer.UI.Services;
using Jalnora.Packages.Comparer.UI.Managers;
using Jalnora.Common.Framework;
using Jalnora.Architecture.UI.Framework.UIPartService;
using Jalnora.Architecture.Common.Services;
using Jalnora.FrameworkDE.Comparer;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.UI.Framework.Enums;
using System.Drawing;
using Jalnora.Udm.Framework;
using System.Linq;
using System.ComponentModel;
using Jalnora.Common.Controls.Style;
using Jalnora.FrameworkDE.Comparer.Controls;
using Jalnora.Packages.Comparer.UI.Configuration;
using Jalnora.Architecture.UI.Management;
using Jalnora.Packages.Comparer.UI.Factory;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using CaldaTro.Common;
using System.Runtime.InteropServices;

namespace Jalnora.Packages.Comparer.UI.ToolWindows
{
	/// <summary>
	/// Tool window used to show the differences between two KBVersions.
	/// </summary>
	[Guid("92CD6F95-FE44-4a01-93EA-9DBCE3989CC0")]
	public partial class KBVersionComparatorToolWindow : AbstractToolWindow
	{
		#region Static properties

		private static KnowledgeBase KB { get { return UIServices.KB.CurrentKB; } }
		private static readonly Size IconSize = new Size(16, 16);

		#endregion

		#region Members

		private KBVersion m_Left;
		private KBVersion m_Right;
		private IList<KeyValuePair<EntityKey, NodeType>> m_Keys;
		/// <summary>
		/// Icons cached by object type Guid. The cache is kept across reloads and its icons are
		/// disposed only when the window closes.
		/// </summary>
		private readonly IDictionary<Guid, Icon> m_KBObjectIcons;
		private DiffControl<StructDiffPane> m_DiffControl;
		/// <summary>
		/// True while the displayed sides are the reverse of how the panes were built;
		/// LoadCompleted resets it and the double-click handler reads it.
		/// </summary>
		private bool m_Swapped;

		#endregion

		public KBVersionComparatorToolWindow()
		{
			InitializeComponent();

			tstripStatus.Renderer = new ToolStripProfessionalRenderer(new CustomToolColors());
			m_KBObjectIcons = new Dictionary<Guid, Icon>();
			btnSwap.Image = Resources.Images.Swap;
			// Centres the swap button, e.g. a 400 pixel wide window and a 24 pixel button give
			// Left 188.
			btnSwap.Left = (Width - btnSwap.Width) / 2;

			tsbtnEquals.Image = Resources.Images.FilterEqual;
			tsbtnLeftOrphans.Image = Resources.Images.FilterLeftOrphans;
			tsbtnRightOrphans.Image = Resources.Images.FilterRightOrphans;
			tsbtnModified.Image = Resources.Images.FilterModified;
		}

		#region Public methods

		public void CompareVersions(KBVersion left, KBVersion right)
		{
			m_Left = left;
			m_Right = right;

			lblLeft.Text = m_Left.Name;
			lblLeftDescription.Text = m_Left.Description;

			lblRight.Text = m_Right.Name;
			lblRightDescription.Text = m_Right.Description;
			UpdateLabelsPositions();
			ConfigurationOptions.Options.ColorChanged += OnColorChanged;
			LoadViewers();
		}

		#endregion

		#region Private methods

		private void UpdateLabelsPositions()
		{
			// Mirrors the left margin on the right: with Width 400, lblRight.Width 100 and
			// lblLeft.Left 10, lblRight.Left becomes 290, leaving 10 pixels on the right.
			lblRight.Left = Width - lblRight.Width - lblLeft.Left;
			lblRightDescription.Left = Width - lblRightDescription.Width - lblLeftDescription.Left;
		}

		private void LoadViewers()
		{
			// Passing true drops the old keys and diff control but keeps the versions, icon cache
			// and color subscription.
			EnsureDispose(true);
			
			StructDiffPane leftPane = new StructDiffPane(DiffViewPart.Left, null, false); /* Attribute viewer */
			StructDiffPane rightPane = new StructDiffPane(DiffViewPart.Right, null, false); /* Attribute viewer */

			KeyStatus filter = 0;
			// Showing equal objects sets every _ALL bit, and the other toggles add their own bits,
			// so with all toggles off the filter stays 0.
			if (tsbtnEquals.Checked)
				filter = KeyStatus._ALL;

			if (tsbtnLeftOrphans.Checked)
				filter |= KeyStatus.LeftOrphan;

			if (tsbtnRightOrphans.Checked)
				filter |= KeyStatus.RightOrphan;

			if (tsbtnModified.Checked)
				filter |= KeyStatus.Modified;

			Cursor = Cursors.WaitCursor;
			this.Enabled = false; //Disable entire form

			// Rebuilt for each load; the worker appends to it in the same order it adds pane
			// lines.
			m_Keys = new List<KeyValuePair<EntityKey, NodeType>>();
			BackgroundWorker worker = new BackgroundWorker();
			worker.DoWork += BackgroundLoadChanges;
			worker.RunWorkerCompleted += LoadCompleted;
								
			LoadArgs args = new LoadArgs()
			{
				CurrentFilter = filter,
				LeftPane = leftPane,
				RightPane = rightPane
			};
			worker.RunWorkerAsync(args);
		}

		private void LoadCompleted(object sender, RunWorkerCompletedEventArgs runWorkerCompletedEventArgs)
		{
			// The worker set Result to its LoadArgs, so the panes built in the background arrive
			// here.
			LoadArgs args = (LoadArgs)runWorkerCompletedEventArgs.Result;

			args.LeftPane.ExpandAll();
			args.RightPane.ExpandAll();
			// The new panes follow the current m_Left and m_Right, so an earlier swap is already
			// built in.
			m_Swapped = false;

			m_DiffControl = new DiffControl<StructDiffPane>(args.LeftPane, args.RightPane, false); 
			m_DiffControl.Location = new Point(0, 50);
			m_DiffControl.Size = new Size(Width, Height - 50 - tstripStatus.Height);
			m_DiffControl.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			m_DiffControl.LineDoubleClicked += DiffControlLineDoubleClicked;
			Controls.Add(m_DiffControl);			

			Enabled = true;
			Cursor = Cursors.Default;
		}

		class LoadArgs
		{
			public StructDiffPane LeftPane;
			public StructDiffPane RightPane;
			public KeyStatus CurrentFilter;
		}

		private void BackgroundLoadChanges(object sender, DoWorkEventArgs doWorkEventArgs)
		{
			LoadArgs args = (LoadArgs)doWorkEventArgs.Argument;

			// Set first so LoadCompleted gets the panes even when no key passes the filter.
			doWorkEventArgs.Result = args;

			// Index objects are left out of the listing entirely.
			foreach (KeyValuePair<EntityKey, NodeType> keyValuePair in KB.GetKeysStatusBetweenModels(LeftModel, RightModel, args.CurrentFilter).Where(key => key.Key.Type != ObjClass.Index))
			{
				KeyValuePair<EntityKey, NodeType> pair = keyValuePair;
				KBObject leftObj = null, rightObj = null;
				
				// NodeType.None marks a key present in both models, so content equality is checked
				// here to filter unchanged objects or show them as Identical.
				if (pair.Value == NodeType.None)
				{
					leftObj = LeftModel.Objects.Get(pair.Key);
					rightObj = RightModel.Objects.Get(pair.Key);

					if (BLServices.Comparer.AreEqualInContent(leftObj, rightObj))
					{
						// Equal objects are skipped unless the filter holds every _ALL bit.
						if ((args.CurrentFilter & KeyStatus._ALL) != KeyStatus._ALL) //filter option
							continue;
						
						pair = new KeyValuePair<EntityKey, NodeType>(pair.Key, NodeType.Identical); //To treat as Identical
					}
				}

				// Added before the pane lines so m_Keys[index] matches the line index reported on
				// double-click.
				m_Keys.Add(pair);

				// A RightOrphan key gets an empty line in the left pane, and a LeftOrphan key gets
				// one in the right pane, keeping both panes row-aligned.
				AddLine(args.LeftPane, pair, leftObj, NodeType.RightOrphan, LeftModel);
				AddLine(args.RightPane, pair, rightObj, NodeType.LeftOrphan, RightModel);				
			}
		}

		private void AddLine(StructDiffPane diffPane, KeyValuePair<EntityKey, NodeType> pair, KBObject obj, NodeType orphanType, KBModel model)
		{
			// Called from the worker thread, so the call is reposted to the UI thread before the
			// pane is touched.
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.BeginInvoke(new Action(() => AddLine(diffPane, pair, obj, orphanType, model)));
				return;
			}
			if (pair.Value != orphanType) //Only for existing Nodes, For Orphans just add an empty line
			{
				// Objects are fetched only when the worker has not already loaded them for the
				// NodeType.None check.
				if (obj == null)
					obj = model.Objects.Get(pair.Key);
				
				StructNode node = GetStructNode(obj, pair.Value);
				diffPane.AddLine(node);
			}
			else
				diffPane.AddEmptyLine();
		}

		private StructNode GetStructNode(Entity obj, NodeType nType)
		{
			StructNode node = new StructNode("Object", obj.Guid.ToString(), new string[] { obj.Name }, GetIcon(obj.Type));
			node.NodeType = nType;
			return node;
		}

		private Icon GetIcon(Guid objType)
		{
			Icon icon;
			// Each object type builds its 16 by 16 icon once, and later nodes of the same type
			// reuse it.
			if (!m_KBObjectIcons.TryGetValue(objType, out icon))
			{
				icon = new Icon(KBObjectDescriptor.Get(objType).Icon, IconSize);
				m_KBObjectIcons.Add(objType, icon);
			}

			return icon;
		}

		protected static Icon NormalizeIcon(Icon icon)
		{
			return new Icon(icon, IconSize);
		}

		private KBModel RightModel { get { return m_Right.ModelVersion; } }
		private KBModel LeftModel { get { return m_Left.ModelVersion; } }

		#endregion

		#region Overrides

		public override Icon Icon
		{
			get { return CaldaTro.UI.Resources.Images.ActionViewDifferences; }
		}

		public override string ToolName
		{
			get { return Comparer.UI.Resources.Messages.Comparer; }
		}

		public override void Reset()
		{
			base.Reset();
			// Resetting closes this window rather than clearing it in place.
			UIServices.ToolWindows.CloseToolWindow(Id);
		}

		public override void OnClose()
		{
			base.OnClose();
			// Passing false also releases the versions, disposes cached icons and unsubscribes
			// from color changes.
			EnsureDispose(false);
        }

		public override bool RemoveOnClose
		{
			get
			{
				return true;
			}
		}

		#endregion

		#region Private methods

		private void EnsureDispose(bool comparing)
		{
			m_Keys = null;
			if (!comparing)
			{
				m_Left = null;
				m_Right = null;

				//Viewers are created again, it is mandatory to keep an instance for each Icon.	
				if (m_KBObjectIcons != null)
				{
					foreach (Icon icon in m_KBObjectIcons.Values)
					{
						icon.Dispose();
					}
					m_KBObjectIcons.Clear(); 
				}

				ConfigurationOptions.Options.ColorChanged -= OnColorChanged;
			}

			if (m_DiffControl != null)
			{
				m_DiffControl.Dispose();
				m_DiffControl = null;
			}
		}

		private void OnColorChanged(object sender, EventArgs e)
		{
			// Before the first load completes there is no diff control to repaint.
			if (m_DiffControl != null)
				m_DiffControl.OnColorChanged();
		}

        #endregion
		
        #region Events Handlers

        private void BtnSwapClick(object sender, EventArgs e)
		{
			KBVersion leftTmp = m_Left;
			m_Left = m_Right;
			m_Right = leftTmp;

			string strTmp = lblLeft.Text;
			lblLeft.Text = lblRight.Text;
			lblRight.Text = strTmp;

			strTmp = lblLeftDescription.Text;
			lblLeftDescription.Text = lblRightDescription.Text;
			lblRightDescription.Text = strTmp;
			
			// Only the display is swapped; the panes, m_Keys and their line order stay as built.
			m_DiffControl.SwapSides();
			
			// The orphan toggles trade places, so a later reload filters the same physical side as
			// before.
			bool tmp = tsbtnLeftOrphans.Checked;
			tsbtnLeftOrphans.Checked = tsbtnRightOrphans.Checked;
			tsbtnRightOrphans.Checked = tmp;

			m_Swapped = !m_Swapped;
			UpdateLabelsPositions();
        }

		private void BtnApplyFilterClick(object sender, EventArgs e)
		{
			LoadViewers();
		}

		private void DiffControlLineDoubleClicked(object sender, DiffLineClickEventArgs e)
		{
			// The line index maps straight to m_Keys because both were filled in the same order.
			KeyValuePair<EntityKey, NodeType> key = m_Keys[e.Line];
			Cursor cursor = Cursor;
			Cursor = Cursors.WaitCursor;
			// Identical lines match no case and open nothing.
			switch (key.Value)
			{
				case NodeType.None:
					{
                        KBObject leftObj = LeftModel.Objects.Get(key.Key);
						KBObject rightObj = RightModel.Objects.Get(key.Key);
						ComparatorManager.CompareObjects(leftObj, rightObj);
						break;
					}
				case NodeType.RightOrphan:
				case NodeType.LeftOrphan:
					{
						KBModel model;
						//when the sides are swapped the orphan condition changes regardless of the side
						if (key.Value == NodeType.RightOrphan)
							model = m_Swapped ? LeftModel : RightModel;
						else
							model = m_Swapped ? RightModel : LeftModel;
	
						KBObject obj = model.Objects.Get(key.Key);							

						OpenDocumentOptions options = OpenDocumentOptions.ObjectVersion;
						options.ReadOnly = true;
						UIServices.Objects.Open(obj, options);
						break;
					}
			}
			Cursor = cursor;
		}

        #endregion
		
	}
}
