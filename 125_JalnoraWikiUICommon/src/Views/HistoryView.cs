/*
 * A list panel that shows the documentation version history of one knowledge-base object and opens
 * diffs or single versions from it. Setting KBObject, a documentation change, or a save of the
 * shown object calls LoadHistory, which refills the rows and recomputes m_initialVersion. Exec and
 * QueryState then read the selected rows, whose Tag holds the DocumentationPart, and hand them to
 * WikiManager. The view joins the current KB's events in its constructor and leaves them in
 * Release, so both must be called as a pair.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Common.Framework.Services;
using Jalnora.Common.Properties;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Wizards;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Dates;
using Jalnora.Wiki.UI.Common.Resources;
using Jalnora.Common.Helpers.DataGridView;
using Jalnora.Common.Controls;
using Jalnora.Architecture.UI.Framework.Packages;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Wiki.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Packages.Editors.Web;
using Jalnora.FrameworkDE;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using Jalnora.Common;
using Jalnora.Architecture.Common.Categories;
using Jalnora.Udm.Framework;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Wiki.UI.Common.Views
{
	public class HistoryView : ViewBase
	{
		/// <summary>
		/// LoadHistory stops at this count unless m_loadAllVersions is set, and also compares the
		/// last version read against it to decide whether to show the load-all button.
		/// </summary>
		private const int MAX_VERSIONS = 30; // only last X versions are shown by default.
        private ListView listView1;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
		private ColumnHeader columnHeader4;
        private KBObject m_kbObject;
		private Label label1;
		private Button button1;
		/// <summary>
		/// Set by the load-all button for a single LoadHistory call; LoadHistory clears it at the
		/// end, so any later reload, such as one after a save, is limited again.
		/// </summary>
		private bool m_loadAllVersions;
		private string m_name = "History";
		private Guid m_id = Guid.NewGuid();

		public HistoryView()
		{
			// Must run before the handlers are attached, because it creates listView1.
			InitializeComponent();
			listView1.DoubleClick += new EventHandler(listView1_DoubleClick);
			listView1.MouseClick += new MouseEventHandler(listView1_MouseClick);
			listView1.ListViewItemSorter = new VersionSorter();

			if (UIServices.KB.CurrentKB != null)
			{
				// Registers this instance so the KB event broker delivers OnAfterSaveKBObject.
				UIServices.KB.CurrentKB.Events.Participate(this);
			}    
		}

		public override void Release()
		{
			m_kbObject = null;
			listView1.Clear();

			if (UIServices.KB.CurrentKB != null)
			{
				UIServices.KB.CurrentKB.Events.Revoke(this);
			}   
		}

		private void listView1_MouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				// The mouse location is relative to the list, while the menu needs screen
				// coordinates.
				Point pt = listView1.PointToScreen(e.Location);
				UIServices.Menu.ShowContextMenu(OwnerPackage.Guid, "WikiHistoryContext", pt);
			}
		}

		private void listView1_DoubleClick(object sender, EventArgs e)
		{
			ShowPreviousDiff();
		}

		[EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
		public void OnAfterSaveKBObject(object sender, Jalnora.Architecture.Common.Events.KBObjectEventArgs args)
		{
			// Saves made during an import are ignored and cause no reload.
			if (BLServices.KnowledgeManager.GetIsImporting(args.KB))
				return;

			if (UIServices.Environment.InvokeRequired)
			{
				// Calls itself again on the UI thread, where the else branch can touch the list
				// safely.
				UIServices.Environment.Invoke(
					new System.Action(() => { OnAfterSaveKBObject(sender, args); }));
			}
			else
			{
				// Only a save of the object on display triggers a reload.
				if (args.KBObject == this.KBObject)
					this.OnKBObjectChange();
			}
		}

        public KBObject KBObject
        {
            get
            {
                return m_kbObject;
            }
            set
            {
				m_kbObject = value;
                // Every assignment reloads the list at once, even when the same object is assigned
                // again.
                OnKBObjectChange();
            }
        }
		public override bool SetDocumentation(IDocumentation doc)
		{
			// A null documentation or part leaves the current object and rows unchanged; true is
			// returned either way.
			if (doc != null && doc.Part != null)
			{
				KBObject = doc.Part.KBObject;
			}
			return true;
		}

		public override System.Drawing.Icon Icon
		{
			get { return UI.Common.Resources.Icons.history2; }
		}

		public override bool IsVisible
		{
			get
			{
				return true;
			}
		}

		public override Control ViewControl
		{
			get { return this; }
		}

		public override string Title
		{
			get { return UI.Common.Resources.Strings.History; }
		}

		public override bool Exec(CommandKey cmdKey, CommandData commandData)
		{
			if (cmdKey.Name == "Diff")
			{
				if (listView1.SelectedItems.Count == 2)
				{
					// Passes the older version first.
					KBObjectPart first = listView1.SelectedItems[0].Tag as KBObjectPart;
					KBObjectPart second = listView1.SelectedItems[1].Tag as KBObjectPart;
					// Selection order need not follow version order, so the two parts are swapped
					// when needed.
					if (first.VersionId > second.VersionId)
						WikiManager.Instance.ShowDiff(second, first);
					else
						WikiManager.Instance.ShowDiff(first, second);
				}
				else if (listView1.SelectedItems.Count == 1)
				{
					// With one row selected, the diff is against the next lower listed version.
					ShowPreviousDiff();
				}
				return true;
			}
			else if (cmdKey.Name == "ViewVersion")
			{
				if (listView1.SelectedItems.Count == 1)
				{
					WikiManager.Instance.ShowVersion(listView1.SelectedItems[0].Tag as KBObjectPart);
				}
				return true;
			}
			return false;
		}

		public override bool QueryState(CommandKey cmdKey, CommandData commandData, ref CommandStatus status)
		{
			if (cmdKey.Name == "Diff")
			{
				status.Text = UI.Common.Resources.Strings.ShowDifferences;
				if (listView1.SelectedItems.Count == 2 || 
					(listView1.SelectedItems.Count == 1 && ((KBObjectPart)listView1.SelectedItems[0].Tag).VersionId > m_initialVersion ))
				{
					status.State = CommandState.Enabled;
				}
				else
				{
					status.State = CommandState.Disabled;
				}
				return true;
			}
			else if (cmdKey.Name == "ViewVersion")
			{
				status.Text = UI.Common.Resources.Strings.ShowVersion;
				if (listView1.SelectedItems.Count == 1)
				{
					DocumentationPart doc = listView1.SelectedItems[0].Tag as DocumentationPart;
					// The menu text names the selected version number.
					status.Text = UI.Common.Resources.Strings.FormatViewVersion_0(doc.VersionId );
					status.State = CommandState.Enabled;
				}
				else
				{
					status.State = CommandState.Disabled;
				}
				return true;
			}
			return false;
		}

		private void OnKBObjectChange()
		{
			// The text is built from the object's Name, so the object must be set before this
			// runs.
			m_name = string.Format(Resources.Strings.History+": {0}", m_kbObject.Name);
			LoadHistory();
   		}

		/// <summary>
		/// Lowest documentation version among the loaded rows. It is reset on each load.
		/// Diff with the previous version is enabled only
		/// above it, because the lowest listed version has no predecessor in the list.
		/// </summary>
		private int m_initialVersion = int.MaxValue;
		private void LoadHistory()
		{
			listView1.Items.Clear();
			// With no rows this stays int.MaxValue, so no single row can enable Diff.
			m_initialVersion = int.MaxValue;

			int lastVersion = -1;
			int count = 0;
			foreach (KBObject kbObject in this.KBObject.GetVersionsDescendent())
			{
				++count;
				// count reaches 30 on the thirtieth object and breaks before reading it, so at
				// most 29 objects are read unless all versions were requested.
				if ((count >= MAX_VERSIONS) && (!m_loadAllVersions))
					break;

				DocumentationPart doc = kbObject.Parts[typeof (DocumentationPart).GUID] as DocumentationPart;
				// Object versions without a documentation part add no row.
				if (doc == null)
					continue;
				// A row is added only when the documentation version differs from the last one
				// added, so consecutive object versions that share a documentation version give a
				// single row.
				if (doc.VersionId != lastVersion)
				{
					lastVersion = doc.VersionId;
					if (m_initialVersion > lastVersion)
					{
						m_initialVersion = lastVersion;
					}
					string[] titles = new string[] { doc.VersionId.ToString(), kbObject.Name, DateHelper.ToLocalString(kbObject.Timestamp), kbObject.UserName };
					ListViewItem item = new ListViewItem(titles);
					item.Tag = doc;
					listView1.Items.Add(item);
				}
			}

			// lastVersion holds the version of the last row added. For example, if it is 12 the
			// button and label stay hidden, and if it is 45 they are shown.
			if (lastVersion <= MAX_VERSIONS)
			{
				button1.Visible = false;
				label1.Visible = false;
			}
			else
			{
				button1.Visible = true;
				label1.Visible = true;
			}


			m_loadAllVersions = false;
		}

		/// <summary>
		/// Returns the listed part with the highest version below the given one, or null if none
		/// exists. For example, with rows 5, 3 and 2 and part 5, it returns 3.
		/// </summary>
		private KBObjectPart GetPrevious(KBObjectPart part)
		{
			KBObjectPart prev = null;
			foreach (ListViewItem item in listView1.Items)
			{
				KBObjectPart iPart = item.Tag as KBObjectPart;

				if (iPart.VersionId < part.VersionId)
				{
					if (prev == null || iPart.VersionId >= prev.VersionId)
					{
						prev = iPart;
					}
				}
			}
			return prev;
		}

		private void ShowPreviousDiff()
		{
			if (listView1.SelectedItems.Count == 1)
			{
				KBObjectPart current = listView1.SelectedItems[0].Tag as KBObjectPart;
				// Since m_initialVersion is a listed version below current, GetPrevious finds a
				// non-null predecessor here.
				if (current.VersionId > m_initialVersion)
				{
					KBObjectPart prev = GetPrevious(current);
					WikiManager.Instance.ShowDiff(prev, current);
				}
			}
		}

		private static KBObjectDescriptor GetDescriptor(Guid guid)
		{
			return Jalnora.Architecture.Common.Packages.PackageManager.Manager.GetKBObjectDescriptor(guid);
		}

		public override bool SetFocus()
		{
			return listView1.Focus();
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(HistoryView));
			this.listView1 = new ListView();
			this.columnHeader1 = new ColumnHeader();
			this.columnHeader4 = new ColumnHeader();
			this.columnHeader2 = new ColumnHeader();
			this.columnHeader3 = new ColumnHeader();
			this.label1 = new Label();
			this.button1 = new Button();
			this.SuspendLayout();
			// 
			// listView1
			// 
			this.listView1.AccessibleDescription = null;
			this.listView1.AccessibleName = null;
			this.listView1.Activation = ItemActivation.OneClick;
			resources.ApplyResources(this.listView1, "listView1");
			this.listView1.AllowColumnReorder = true;
			this.listView1.BackgroundImage = null;
			this.listView1.BorderStyle = BorderStyle.None;
			this.listView1.Columns.AddRange(new ColumnHeader[] { this.columnHeader1, this.columnHeader4, this.columnHeader2, this.columnHeader3 });
			this.listView1.Font = null;
			this.listView1.FullRowSelect = true;
			this.listView1.GridLines = true;
			this.listView1.HeaderStyle = ColumnHeaderStyle.Nonclickable;
			this.listView1.Name = "listView1";
			this.listView1.ShowGroups = false;
			this.listView1.Sorting = SortOrder.Descending;
			this.listView1.UseCompatibleStateImageBehavior = false;
			this.listView1.View = View.Details;
			// 
			// columnHeader1
			// 
			resources.ApplyResources(this.columnHeader1, "columnHeader1");
			// 
			// columnHeader4
			// 
			resources.ApplyResources(this.columnHeader4, "columnHeader4");
			// 
			// columnHeader2
			// 
			resources.ApplyResources(this.columnHeader2, "columnHeader2");
			// 
			// columnHeader3
			// 
			resources.ApplyResources(this.columnHeader3, "columnHeader3");
			// 
			// label1
			// 
			this.label1.AccessibleDescription = null;
			this.label1.AccessibleName = null;
			resources.ApplyResources(this.label1, "label1");
			this.label1.Font = null;
			this.label1.Name = "label1";
			// 
			// button1
			// 
			this.button1.AccessibleDescription = null;
			this.button1.AccessibleName = null;
			resources.ApplyResources(this.button1, "button1");
			this.button1.BackgroundImage = null;
			this.button1.Font = null;
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// HistoryView
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.BackColor = SystemColors.Window;
			this.BackgroundImage = null;
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.listView1);
			this.Font = null;
			this.Name = "HistoryView";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// The flag is reset inside LoadHistory, so each click loads everything only once.
			m_loadAllVersions = true;
			LoadHistory();
		}
	}

	/// <summary>
	/// Orders list rows by the number in the first column, which is the version, highest first. If
	/// either row's text is not an integer, it falls back to comparing the items' ToString values.
	/// </summary>
	class VersionSorter : IComparer
	{
		#region IComparer Members

		public int Compare(object x, object y)
		{
			ListViewItem item1 = x as ListViewItem;
			ListViewItem item2 = y as ListViewItem;
			// Returns -1 when either argument is not a ListViewItem.
			if (item1 == null || item2 == null)
				return -1;

			int i1, i2;
			if (int.TryParse(item1.Text, out i1) && int.TryParse(item2.Text, out i2))
			{
				// compare integers descending
				return i2.CompareTo(i1);
			}

			// compare strings
			return x.ToString().CompareTo(y.ToString());
		}
		#endregion
	}
}
