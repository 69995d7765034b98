/*
 * A tool window that compares two sides, each a list of items picked through its own combo box. It
 * shows the comparison as a tabbed control with one tab per part frame, and the frames come from a
 * function the caller supplies. The public Compare stores the sides and that function, fills the
 * combos, then calls the private Compare. The private Compare disposes any previous tabbed control
 * and builds a fresh one; every later combo change runs it again. Swapping exchanges the sides in
 * place without rebuilding. Save and remote-change events append new revisions to the combos and
 * refresh the set-as-active links.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Services.Comparer;
using Jalnora.Common.Controls.Basic;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Helpers.Dates;
using Jalnora.Core.UI.Documents;
using Jalnora.Core.UI.Managers;
using Jalnora.FrameworkDE;
using Jalnora.FrameworkDE.Comparer;
using Jalnora.FrameworkDE.Controls;
using CaldaTro.Common;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.Utils;
using Jalnora.Udm.Framework;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Packages.Comparer.UI.ToolWindows
{
	public class ComparatorToolWindow : AbstractToolWindow
	{
		/// <summary>
		/// Indexer key on a KBObject; a non-null value marks the object as in-memory, which changes
		/// its label, hides its set-as-active link and stops revisions being appended to that side.
		/// </summary>
		private const string c_InMemory = "InMemory";

		private TabbedWindowControl m_TabbedControl;

		/// <summary>
		/// Called once per rebuild with the two selected items; each returned frame becomes one
		/// tab.
		/// </summary>
		private Func<IComparerItem, IComparerItem, ICollection<IComparerPartFrame>> m_GetFrames;

		private readonly Guid m_Id;

		/// <summary>
		/// True while a set-as-active link handler runs; CanSetAsActiveAnySide returns false
		/// meanwhile.
		/// </summary>
		private bool m_SettingAsActive;

		/// <summary>
		/// True during the private Compare so ComboSelectedIndexChanged ignores the index changes
		/// Compare makes itself.
		/// </summary>
		private bool m_HandlingComparison;

		/// <summary>
		/// Fixed at construction; when false, Compare leaves the labels and combos untouched and
		/// never opens the feedback dialog.
		/// </summary>
		private readonly bool m_TopPaneVisible;

		private IContainer components;

		private LineControl lineTitle;

		private Label lblLeft;

		private Label lblRight;

		private Panel placeHolder;

		private LinkLabel lnkSetActiveLeft;

		private LinkLabel lnkSetActiveRight;

		private SimpleButton btnSwap;

		private ComboBoxEdit comboLeft;

		private ComboBoxEdit comboRight;

		private TableLayoutPanel tableLayoutPanel1;

		public ComparatorToolWindow(bool topPaneVisible)
		{
			InitializeComponent();
			this.m_TabbedControl = null;
			this.m_TopPaneVisible = topPaneVisible;
			this.m_Id = Guid.NewGuid();
			this.btnSwap.Image = Resources.Images.Swap;
			// Centres the button using the width at construction time, e.g. width 400 and button
			// 24 give Left 188.
			this.btnSwap.Left = (base.Width - this.btnSwap.Width) / 2;
			if (!topPaneVisible)
			{
				this.HideTopPane();
			}
			base.Icon = CaldaTro.UI.Resources.Images.ActionViewDifferences;
		}

		/// <summary>
		/// Defaults to showing the top pane.
		/// </summary>
		public ComparatorToolWindow() : this(true)
		{
		}

		/// <summary>
		/// Hides every header control and lets placeHolder take the whole window.
		/// </summary>
		private void HideTopPane()
		{
			this.lblLeft.Visible = (this.lblRight.Visible = false);
			this.tableLayoutPanel1.Visible = false;
			this.btnSwap.Visible = (this.lineTitle.Visible = false);
			this.lnkSetActiveLeft.Text = (this.lnkSetActiveRight.Text = string.Empty);
			this.placeHolder.Location = Point.Empty;
			this.placeHolder.Dock = DockStyle.Fill;
		}

		/// <summary>
		/// The sides are stored and the combos loaded before the comparison, because the private
		/// Compare indexes LeftSide and RightSide with the combo positions. EnsureDispose revokes
		/// only when a tabbed control exists, so the Revoke here covers the first comparison before
		/// the rebuild calls Participate.
		/// </summary>
		public void Compare(ComparerSide leftSide, ComparerSide rightSide, Func<IComparerItem, IComparerItem, ICollection<IComparerPartFrame>> getFrames)
		{
			this.LeftSide = leftSide;
			this.RightSide = rightSide;
			this.LoadCombo(leftSide, this.comboLeft, leftSide.DefaultIndex);
			this.LoadCombo(rightSide, this.comboRight, rightSide.DefaultIndex);
			this.m_GetFrames = getFrames;
			EventsService.Events.Revoke(this);
			this.Compare(leftSide.DefaultIndex, rightSide.DefaultIndex, false);
		}

		/// <summary>
		/// Rebuilds with both current indices and keeps the tab whose title was active.
		/// </summary>
		private void ComboSelectedIndexChanged(object sender, EventArgs e)
		{
			if (this.m_HandlingComparison)
			{
				return;
			}
			this.Compare(this.comboLeft.SelectedIndex, this.comboRight.SelectedIndex, true);
		}

		/// <summary>
		/// Order matters: the old control is torn down, labels filled, frames fetched and added, a
		/// tab chosen, events hooked, and the control is added to placeHolder only at the end.
		/// </summary>
		private void Compare(int leftIndex, int rightIndex, bool focusFixed)
		{
			this.m_HandlingComparison = true;
			// Read before EnsureDispose, because it needs the tabbed control that is about to be
			// disposed.
			string focusedTab = focusFixed ? this.m_TabbedControl.ActiveTab.Title : null;
			IComparerItem comparerItem = this.LeftSide.Items[leftIndex];
			IComparerItem comparerItem2 = this.RightSide.Items[rightIndex];
			string text = string.Empty;
			this.EnsureDispose(false);
			this.m_TabbedControl = new TabbedWindowControl();
			this.m_TabbedControl.SelectedPageChanged += new EventHandler(TabbedControlSelectedPageChanged);
			this.m_TabbedControl.Dock = DockStyle.Fill;
			KBObject kbobject = null;
			KBObject kbobject2 = null;
			if (this.m_TopPaneVisible)
			{
				if (comparerItem is ComparerItem && comparerItem2 is ComparerItem)
				{
					kbobject = (comparerItem as ComparerItem).Object;
					kbobject2 = (comparerItem2 as ComparerItem).Object;
					GxDocument gxDocument = new GxDocument(kbobject);
					GxDocument gxDocument2 = new GxDocument(kbobject2);
					this.lblLeft.Text = ComparatorToolWindow.GetLabelText(comparerItem as ComparerItem, gxDocument);
					// This assignment raises SelectedIndexChanged, but m_HandlingComparison makes
					// the handler return.
					if (this.comboLeft.SelectedIndex != leftIndex)
					{
						this.comboLeft.SelectedIndex = leftIndex;
					}
					this.lblRight.Text = ComparatorToolWindow.GetLabelText(comparerItem2 as ComparerItem, gxDocument2);
					if (this.comboRight.SelectedIndex != rightIndex)
					{
						this.comboRight.SelectedIndex = rightIndex;
					}
					text = Resources.Messages.FormatComparingObjects(ComparatorToolWindow.Format(kbobject), ComparatorToolWindow.Format(kbobject2));
				}
				else
				{
					this.lblLeft.Text = comparerItem.LabelText;
					this.lblRight.Text = comparerItem2.LabelText;
				}
			}
			GxTabPage selectedTab = null;
			ICollection<IComparerPartFrame> source = this.m_GetFrames(comparerItem, comparerItem2);
			Guid? guid = null;
			// Only ComparerItem pairs produce a message, so other items run without a progress
			// dialog; the dialog gets one step per frame plus one.
			if (text != string.Empty)
			{
				guid = new Guid?(UIServices.Environment.StartFeedbackDialog(text, source.Count + 1));
			}
			try
			{
				foreach (IComparerPartFrame comparerPartFrame in source)
				{
					ComparerPartFrame comparerPartFrame2 = (ComparerPartFrame)comparerPartFrame;
					this.m_TabbedControl.AddTabPage(comparerPartFrame2);
					// The predicate answers "no differences", so CheckDifferences negates it to
					// get the flag.
					ComparatorToolWindow.CheckDifferences(comparerPartFrame2, focusedTab, ref selectedTab, (ComparerPartFrame pf) => !pf.HasDifferences());
					// guid is null when there is no dialog, Guid.Empty once it has ended, and any
					// other value while it is open. Example with three frames where the second
					// differs: the first steps, the second ends the dialog, and the third does
					// nothing.
					if (guid == null || guid != Guid.Empty)
					{
						if (guid != null)
						{
							if (selectedTab != null)
							{
								UIServices.Environment.EndFeedbackDialog(guid.Value);
								guid = new Guid?(Guid.Empty);
							}
							else
							{
								UIServices.Environment.StepFeedbackDialog(guid.Value);
							}
						}
					}
				}
			}
			catch
			{
				// The half-built control is discarded before the exception propagates; the finally
				// block still closes an open dialog.
				this.EnsureDispose(false);
				throw;
			}
			finally
			{
				if (guid != null && guid != Guid.Empty)
				{
					UIServices.Environment.EndFeedbackDialog(guid.Value);
				}
			}
			// When nothing differs and no focused title matched, the first tab is used.
			if (selectedTab == null)
			{
				foreach (GxTabPage tabPage in this.m_TabbedControl.Tabs)
				{
					selectedTab = tabPage;
					break;
				}
			}
			if (selectedTab != null)
			{
				this.m_TabbedControl.ActiveTab = selectedTab;
				selectedTab.Selected = true;
				// Only the chosen tab gets its editor here; other tabs create theirs through
				// TabbedControlSelectedPageChanged.
				selectedTab.CreateEditor();
				selectedTab.Focus();
			}
			foreach (ComparerPartFrame comparerPartFrame3 in this.m_TabbedControl.Tabs)
			{
				comparerPartFrame3.SelectionChanged += new EventHandler(this.SelectorSelectionChanged);
			}
			this.UpdateLabelsPositions();
			this.UpdateSetAsActive(true);
			// EnsureDispose removes this handler whenever it disposes the tabbed control, so each
			// rebuild replaces the subscription instead of adding another.
			Jalnora.Packages.Comparer.UI.Configuration.ConfigurationOptions.Options.ColorChanged += new EventHandler(this.OnColorChanged);
			EventsService.Events.Participate(this);
			this.placeHolder.Controls.Add(this.m_TabbedControl);
			this.m_HandlingComparison = false;
		}

		/// <summary>
		/// The item's own LabelText wins; otherwise the document title is used, wrapped in the
		/// in-memory format when the object is flagged.
		/// </summary>
		private static string GetLabelText(ComparerItem item, IGxDocument doc)
		{
			KBObject @object = item.Object;
			string result = item.LabelText;
			if (result == null)
			{
				if (@object[ComparatorToolWindow.c_InMemory] != null)
				{
					return Core.UI.Resources.Messages.FormatInMemoryObject(doc.Title);
				}
				result = doc.Title;
			}
			return result;
		}

		/// <summary>
		/// ComparerItems without a DisplayText show their version id and local modification time.
		/// </summary>
		private static string GetDisplayText(IComparerItem item)
		{
			if (item is ComparerItem)
			{
				return item.DisplayText ?? Jalnora.Packages.Comparer.UI.Resources.Messages.FormatMMRevisionLastModification(
					(item as ComparerItem).Object.VersionId,
					DateHelper.ToLocalString((item as ComparerItem).Object.Timestamp));
			}
			return item.DisplayText;
		}

		private static string Format(KBObject obj)
		{
			return Core.UI.Resources.Messages.FormatRevision(obj.Name, obj.VersionId);
		}

		/// <summary>
		/// The handler is detached while refilling, so Clear and the SelectedIndex assignment never
		/// trigger a rebuild. The three editor buttons show only when there is more than one item
		/// to step through.
		/// </summary>
		private void LoadCombo(ComparerSide comparerSide, ComboBoxEdit combo, int selectedIndex)
		{
			combo.SelectedIndexChanged -= new EventHandler(this.ComboSelectedIndexChanged);
			combo.Properties.Items.Clear();
			foreach (IComparerItem comparerItem in comparerSide.Items)
			{
				combo.Properties.Items.Add(ComparatorToolWindow.GetDisplayText(comparerItem));
			}
			bool hasSeveralItems = combo.Properties.Items.Count > 1;
			combo.Properties.Buttons[0].Visible = hasSeveralItems;
			combo.Properties.Buttons[1].Visible = hasSeveralItems;
			combo.Properties.Buttons[2].Visible = hasSeveralItems;
			combo.SelectedIndex = selectedIndex;
			combo.SelectedIndexChanged += new EventHandler(this.ComboSelectedIndexChanged);
		}

		/// <summary>
		/// Runs the check synchronously only until a tab is picked and only when no focused title
		/// exists. After that, or whenever a title is given, the check runs through BeginInvoke and
		/// its callback sets the flag when it finishes. With focusedTab null and frames A (equal),
		/// B (different), C: A and B are checked inline, B is picked, and C is checked
		/// asynchronously. With a title, every frame is checked asynchronously and the frame with
		/// that title is picked.
		/// </summary>
		private static void CheckDifferences(ComparerPartFrame partFrame, string focusedTab, ref GxTabPage firstWithChanges, Func<ComparerPartFrame, bool> areEqualCheck)
		{
			if (firstWithChanges == null && focusedTab == null)
			{
				bool hasDifferences = !areEqualCheck(partFrame);
				if (hasDifferences)
				{
					firstWithChanges = partFrame;
				}
				partFrame.SetHasDifferences(hasDifferences);
			}
			else
			{
				AsyncCallback asyncCallback = delegate(IAsyncResult ar)
				{
					partFrame.SetHasDifferences(!areEqualCheck.EndInvoke(ar));
				};
				areEqualCheck.BeginInvoke(partFrame, asyncCallback, null);
				if (focusedTab != null && partFrame.Title == focusedTab)
				{
					firstWithChanges = partFrame;
				}
			}
		}

		public override Icon Icon
		{
			get
			{
				// Falls back to the base icon before any comparison and after a full dispose
				// clears LeftSide.
				if (this.LeftSide == null || this.LeftSide.DefaultItem == null)
				{
					return base.Icon;
				}
				return this.LeftSide.DefaultItem.Object.TypeDescriptor.Icon;
			}
		}

		private static void TabbedControlSelectedPageChanged(object sender, EventArgs e)
		{
			GxTabPage gxTabPage = sender as GxTabPage;
			if (gxTabPage != null)
			{
				// Creates a tab's editor only when the tab is first selected.
				gxTabPage.CreateEditor();
			}
		}

		public override Guid Id
		{
			get
			{
				return this.m_Id;
			}
		}

		public override string ToolName
		{
			get
			{
				return Jalnora.Packages.Comparer.UI.Resources.Messages.Comparer;
			}
		}

		public override void Reset()
		{
			base.Reset();
			// Resetting closes this window by its own Id.
			UIServices.ToolWindows.CloseToolWindow(this.Id);
		}

		public override void OnClose()
		{
			base.OnClose();
			// A full dispose also drops the sides and any outside SelectionChanged subscribers.
			this.EnsureDispose(true);
		}

		public override bool RemoveOnClose
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// false is used for a rebuild and true for closing; it returns at once when no tabbed
		/// control exists.
		/// </summary>
		private void EnsureDispose(bool fullDipose)
		{
			if (this.m_TabbedControl == null)
			{
				return;
			}
			Jalnora.Packages.Comparer.UI.Configuration.ConfigurationOptions.Options.ColorChanged -= new EventHandler(this.OnColorChanged);
			lock (this)
			{
				if (fullDipose)
				{
					this.LeftSide = null;
					this.RightSide = null;
				}
				if (this.m_TabbedControl != null)
				{
					foreach (ComparerPartFrame comparerPartFrame in this.m_TabbedControl.Tabs)
					{
						comparerPartFrame.SelectionChanged -= new EventHandler(this.SelectorSelectionChanged);
					}
					this.placeHolder.Controls.Remove(this.m_TabbedControl);
					this.m_TabbedControl.SelectedPageChanged -= new EventHandler(TabbedControlSelectedPageChanged);
					this.m_TabbedControl.Dispose();
					this.m_TabbedControl = null;
				}
				// Clears outside subscribers only when the window itself goes away; a rebuild
				// keeps them.
				if (fullDipose)
				{
					this.SelectionChanged = null;
				}
				// Revoked on every dispose; the next rebuild participates again.
				EventsService.Events.Revoke(this);
			}
		}

		private void OnColorChanged(object sender, EventArgs e)
		{
			// Relays the colour change to each tab so they repaint their differences.
			foreach (ComparerPartFrame comparerPartFrame in this.m_TabbedControl.Tabs)
			{
				comparerPartFrame.OnColorChanged();
			}
		}

		private ComparerSide LeftSide
		{
			get;
			set;
		}

		private KBObject LeftObject
		{
			get
			{
				// Assumes the selected item is a ComparerItem.
				return (this.LeftSide.Items[this.comboLeft.SelectedIndex] as ComparerItem).Object;
			}
		}

		private ComparerSide RightSide
		{
			get;
			set;
		}

		private KBObject RightObject
		{
			get
			{
				return (this.RightSide.Items[this.comboRight.SelectedIndex] as ComparerItem).Object;
			}
		}

		private void BtnSwapClick(object sender, EventArgs e)
		{
			// Each tab swaps its own content; the sides, labels, combos and link visibilities are
			// exchanged to match, without a rebuild.
			foreach (ComparerPartFrame comparerPartFrame in this.m_TabbedControl.Tabs)
			{
				comparerPartFrame.SwapSides();
			}
			ComparerSide leftSide = this.LeftSide;
			this.LeftSide = this.RightSide;
			this.RightSide = leftSide;
			string text = this.lblLeft.Text;
			this.lblLeft.Text = this.lblRight.Text;
			this.lblRight.Text = text;
			this.SwapCombos();
			bool visible = this.lnkSetActiveLeft.Visible;
			this.lnkSetActiveLeft.Visible = this.lnkSetActiveRight.Visible;
			this.lnkSetActiveRight.Visible = visible;
			this.UpdateLabelsPositions();
			// false only repositions the links, because their visibility was swapped with them.
			this.UpdateSetAsActive(false);
		}

		private void SwapCombos()
		{
			// Both indices are read first because LoadCombo clears the items.
			int selectedIndex = this.comboLeft.SelectedIndex;
			int selectedIndex2 = this.comboRight.SelectedIndex;
			this.LoadCombo(this.LeftSide, this.comboLeft, selectedIndex2);
			this.LoadCombo(this.RightSide, this.comboRight, selectedIndex);
		}

		private void UpdateLabelsPositions()
		{
			// Mirrors the left margin, e.g. width 500, lblLeft.Left 8 and lblRight.Width 120 give
			// 372.
			this.lblRight.Left = base.Width - this.lblRight.Width - this.lblLeft.Left;
		}

		private void UpdateSetAsActive(bool queryStatus)
		{
			if (queryStatus)
			{
				if (this.CanSetAsActiveAnySide())
				{
					this.lnkSetActiveLeft.Visible = this.CanSetAsActive(this.LeftObject);
					this.lnkSetActiveRight.Visible = this.CanSetAsActive(this.RightObject);
				}
				else
				{
					this.lnkSetActiveLeft.Visible = false;
					this.lnkSetActiveRight.Visible = false;
				}
			}
			// Keeps each link 6 pixels outside its label; visibility is recomputed only when
			// queryStatus is true.
			this.lnkSetActiveLeft.Left = this.lblLeft.Right + 6;
			this.lnkSetActiveRight.Left = this.lblRight.Left - this.lnkSetActiveRight.Width - 6;
		}

		private void SelectorSelectionChanged(object sender, EventArgs e)
		{
			EventHandler handler = this.SelectionChanged;
			if (handler != null)
			{
				// Subscribers see the window, not the tab, as the sender.
				handler(this, EventArgs.Empty);
			}
		}

		public override event EventHandler SelectionChanged;

		protected override ISelectionContainer SelectionContainer
		{
			get
			{
				// The active tab supplies the selection; the base container is used when no tab
				// exists.
				return this.ActiveTab ?? base.SelectionContainer;
			}
		}

		private ComparerPartFrame ActiveTab
		{
			get
			{
				if (this.m_TabbedControl == null)
				{
					return null;
				}
				return (ComparerPartFrame)this.m_TabbedControl.ActiveTab;
			}
		}

		private void LnkSetActiveLeftLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
				// While SetAsActive runs, CanSetAsActiveAnySide is false. On success the last
				// combo entry is selected, which rebuilds through the combo handler; on failure
				// the link refresh is skipped.
				this.m_SettingAsActive = true;
				if (!HistoryManager.Instance.SetAsActive(this.LeftObject))
				{
					return;
				}
				this.comboLeft.SelectedIndex = this.comboLeft.Properties.Items.Count - 1;
			}
			finally
			{
				this.m_SettingAsActive = false;
			}
			this.UpdateSetAsActive(true);
		}

		private void LnkSetActiveRightLinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			KBObject @object = (this.RightSide.Items[this.comboRight.SelectedIndex] as ComparerItem).Object;
			try
			{
				this.m_SettingAsActive = true;
				if (!HistoryManager.Instance.SetAsActive(@object))
				{
					return;
				}
				this.comboRight.SelectedIndex = this.comboRight.Properties.Items.Count - 1;
			}
			finally
			{
				this.m_SettingAsActive = false;
			}
			this.UpdateSetAsActive(true);
		}

		private bool CanSetAsActiveAnySide()
		{
			// Both sides must hold the same non-null key, the key must not be a table, the current
			// model must be writable, and no set-as-active may be in progress.
			return this.LeftSide != null && this.RightSide != null && this.LeftSide.Key != null && this.RightSide.Key != null && this.LeftSide.Key.Type != ObjClass.Table && this.LeftSide.Key == this.RightSide.Key && !UIServices.KB.CurrentModel.IsReadOnly && !this.m_SettingAsActive;
		}

		private bool CanSetAsActive(KBObject obj)
		{
			// The object must not be in-memory or dirty, and it must be from another model or not
			// the current version.
			return obj[ComparatorToolWindow.c_InMemory] == null && !obj.Dirty && (obj.Model != UIServices.KB.CurrentModel || !obj.IsCurrentVersion);
		}

		[EventSubscription("event://KnowledgeBase/AfterSaveKBObject")]
		public void OnAfterSaveKBObject(object sender, KBObjectEventArgs args)
		{
			// Re-enters itself on the UI thread before touching any controls.
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke(new Action(delegate
				{
					this.OnAfterSaveKBObject(sender, args);
				}));
				return;
			}
			if (this.LeftSide != null && this.RightSide != null && (args.Key == this.LeftSide.Key || args.Key == this.RightSide.Key))
			{
				this.AddRevisionToCombos(args.KBObject);
			}
			if (!this.CanSetAsActiveAnySide())
			{
				return;
			}
			// The links are refreshed only for a save of the left side's key.
			if (args.KBObject.Key == this.LeftSide.Key)
			{
				this.UpdateSetAsActive(true);
			}
		}

		protected override void OnRemoteModifiedObject(object sender, EntityHistoryCollectionEventArgs args)
		{
			if (this.LeftSide != null && this.RightSide != null)
			{
				// Deleted entries are skipped; every other history entry for either key is loaded
				// as a version from the current model and appended.
				IEnumerable<EntityHistory> histories = args.EntitiesHistory.Where(delegate(EntityHistory history)
				{
					return history.Key == this.LeftSide.Key || history.Key == this.RightSide.Key;
				}).Where(delegate(EntityHistory history)
				{
					return history.Operation != Jalnora.Common.Mode.Delete;
				});
				foreach (EntityHistory history2 in histories)
				{
					this.AddRevisionToCombos(UIServices.KB.CurrentModel.Objects.GetVersion(history2.Key, history2.Version));
				}
			}
			if (!this.CanSetAsActiveAnySide())
			{
				return;
			}
			if (args.EntitiesHistory.Any((EntityHistory historyItem) => historyItem.Key == this.LeftObject.Key))
			{
				this.UpdateSetAsActive(true);
			}
		}

		private void AddRevisionToCombos(KBObject obj)
		{
			ComparerItem comparerItem = new ComparerItem(obj);
			// When both sides share the key, the same item goes to both. Items and combo entries
			// are appended together so their indices stay aligned.
			if (obj.Key == this.LeftSide.Key && this.LeftSide.DefaultItem.Object[ComparatorToolWindow.c_InMemory] == null)
			{
				this.LeftSide.Items.Add(comparerItem);
				this.comboLeft.Properties.Items.Add(ComparatorToolWindow.GetDisplayText(comparerItem));
			}
			if (obj.Key == this.RightSide.Key && this.RightSide.DefaultItem.Object[ComparatorToolWindow.c_InMemory] == null)
			{
				this.RightSide.Items.Add(comparerItem);
				this.comboRight.Properties.Items.Add(ComparatorToolWindow.GetDisplayText(comparerItem));
			}
		}

		protected override ICommandTarget CommandTarget
		{
			get
			{
				// Commands go to the active tab, or to null when there is none.
				return this.ActiveTab;
			}
		}

		public void FixSizes()
		{
			base.Dock = DockStyle.Fill;
		}

		private void ComboLeftButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			ComparatorToolWindow.ComboButtonPressed(e.Button.Index, this.comboLeft);
		}

		private void ComboRightButtonPressed(object sender, ButtonPressedEventArgs e)
		{
			ComparatorToolWindow.ComboButtonPressed(e.Button.Index, this.comboRight);
		}

		private static void ComboButtonPressed(int buttonIndex, ComboBoxEdit combo)
		{
			// Index 1 is the action button, whose dropdown never shows, so it is ignored. Index 0
			// steps back and any other index steps forward. With 3 items at index 2, stepping
			// forward gives 3, which equals the count, so nothing happens.
			if (buttonIndex == 1)
			{
				return;
			}
			int newIndex;
			if (buttonIndex == 0)
			{
				newIndex = combo.SelectedIndex - 1;
				if (newIndex < 0)
				{
					return;
				}
			}
			else
			{
				newIndex = combo.SelectedIndex + 1;
				if (newIndex == combo.Properties.Items.Count)
				{
					return;
				}
			}
			combo.SelectedIndex = newIndex;
		}

		private void ComboMouseWheel(object sender, MouseEventArgs e)
		{
			// The wheel is swallowed unless the popup is open, so scrolling cannot switch
			// revisions and trigger a rebuild.
			if (!((ComboBoxEdit)sender).IsPopupOpen)
			{
				DXMouseEventArgs.GetMouseArgs(e).Handled = true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the designer layout; both combos load their three buttons from resources, and
		/// button 1 is the action button.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(ComparatorToolWindow));
			this.lblLeft = new Label();
			this.lblRight = new Label();
			this.placeHolder = new Panel();
			this.lnkSetActiveLeft = new LinkLabel();
			this.lnkSetActiveRight = new LinkLabel();
			this.lineTitle = new LineControl();
			this.btnSwap = new SimpleButton();
			this.comboLeft = new ComboBoxEdit();
			this.comboRight = new ComboBoxEdit();
			this.tableLayoutPanel1 = new TableLayoutPanel();
			((ISupportInitialize)this.comboLeft.Properties).BeginInit();
			((ISupportInitialize)this.comboRight.Properties).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.lblLeft, "lblLeft");
			this.lblLeft.Name = "lblLeft";
			componentResourceManager.ApplyResources(this.lblRight, "lblRight");
			this.lblRight.Name = "lblRight";
			componentResourceManager.ApplyResources(this.placeHolder, "placeHolder");
			this.placeHolder.Name = "placeHolder";
			this.lnkSetActiveLeft.ActiveLinkColor = Color.Blue;
			componentResourceManager.ApplyResources(this.lnkSetActiveLeft, "lnkSetActiveLeft");
			this.lnkSetActiveLeft.LinkColor = Color.Blue;
			this.lnkSetActiveLeft.Name = "lnkSetActiveLeft";
			this.lnkSetActiveLeft.TabStop = true;
			this.lnkSetActiveLeft.LinkClicked += this.LnkSetActiveLeftLinkClicked;
			this.lnkSetActiveRight.ActiveLinkColor = Color.Blue;
			componentResourceManager.ApplyResources(this.lnkSetActiveRight, "lnkSetActiveRight");
			this.lnkSetActiveRight.LinkColor = Color.Blue;
			this.lnkSetActiveRight.Name = "lnkSetActiveRight";
			this.lnkSetActiveRight.TabStop = true;
			this.lnkSetActiveRight.LinkClicked += this.LnkSetActiveRightLinkClicked;
			componentResourceManager.ApplyResources(this.lineTitle, "lineTitle");
			this.lineTitle.Angle = 90;
			this.lineTitle.BottomLineColor = SystemColors.ActiveCaption;
			this.lineTitle.Name = "lineTitle";
			this.lineTitle.TopLineColor = SystemColors.ActiveCaption;
			componentResourceManager.ApplyResources(this.btnSwap, "btnSwap");
			this.btnSwap.Name = "btnSwap";
			this.btnSwap.Click += this.BtnSwapClick;
			componentResourceManager.ApplyResources(this.comboLeft, "comboLeft");
			this.comboLeft.Name = "comboLeft";
			this.comboLeft.Properties.ActionButtonIndex = 1;
			this.comboLeft.Properties.AllowFocused = false;
			this.comboLeft.Properties.Appearance.Font = new Font("Tahoma", 6.75f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.comboLeft.Properties.Appearance.Options.UseFont = true;
			this.comboLeft.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)componentResourceManager.GetObject("comboLeft.Properties.Buttons"), componentResourceManager.GetString("comboLeft.Properties.Buttons1"), (int)componentResourceManager.GetObject("comboLeft.Properties.Buttons2"), (bool)componentResourceManager.GetObject("comboLeft.Properties.Buttons3"), (bool)componentResourceManager.GetObject("comboLeft.Properties.Buttons4"), (bool)componentResourceManager.GetObject("comboLeft.Properties.Buttons5"), (HorzAlignment)componentResourceManager.GetObject("comboLeft.Properties.Buttons6"), null),
				new EditorButton((ButtonPredefines)componentResourceManager.GetObject("comboLeft.Properties.Buttons7")),
				new EditorButton((ButtonPredefines)componentResourceManager.GetObject("comboLeft.Properties.Buttons8"))
			});
			this.comboLeft.Properties.CloseUpKey = new KeyShortcut(Keys.None);
			this.comboLeft.Properties.CycleOnDblClick = false;
			this.comboLeft.Properties.DropDownRows = 10;
			this.comboLeft.Properties.ShowDropDown = ShowDropDown.Never;
			this.comboLeft.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.comboLeft.Properties.ButtonPressed += this.ComboLeftButtonPressed;
			this.comboLeft.Properties.MouseWheel += this.ComboMouseWheel;
			componentResourceManager.ApplyResources(this.comboRight, "comboRight");
			this.comboRight.Name = "comboRight";
			this.comboRight.Properties.ActionButtonIndex = 1;
			this.comboRight.Properties.AllowFocused = false;
			this.comboRight.Properties.Appearance.Font = new Font("Tahoma", 6.75f);
			this.comboRight.Properties.Appearance.Options.UseFont = true;
			this.comboRight.Properties.Appearance.Options.UseTextOptions = true;
			this.comboRight.Properties.Appearance.TextOptions.HAlignment = HorzAlignment.Far;
			this.comboRight.Properties.Buttons.AddRange(new EditorButton[]
			{
				new EditorButton((ButtonPredefines)componentResourceManager.GetObject("comboRight.Properties.Buttons"), componentResourceManager.GetString("comboRight.Properties.Buttons1"), (int)componentResourceManager.GetObject("comboRight.Properties.Buttons2"), (bool)componentResourceManager.GetObject("comboRight.Properties.Buttons3"), (bool)componentResourceManager.GetObject("comboRight.Properties.Buttons4"), (bool)componentResourceManager.GetObject("comboRight.Properties.Buttons5"), (HorzAlignment)componentResourceManager.GetObject("comboRight.Properties.Buttons6"), null),
				new EditorButton((ButtonPredefines)componentResourceManager.GetObject("comboRight.Properties.Buttons7")),
				new EditorButton((ButtonPredefines)componentResourceManager.GetObject("comboRight.Properties.Buttons8"))
			});
			this.comboRight.Properties.CloseUpKey = new KeyShortcut(Keys.None);
			this.comboRight.Properties.CycleOnDblClick = false;
			this.comboRight.Properties.DropDownRows = 10;
			this.comboRight.Properties.ShowDropDown = ShowDropDown.Never;
			this.comboRight.Properties.TextEditStyle = TextEditStyles.HideTextEditor;
			this.comboRight.Properties.ButtonPressed += this.ComboRightButtonPressed;
			this.comboRight.Properties.MouseWheel += this.ComboMouseWheel;
			componentResourceManager.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.comboRight, 2, 0);
			this.tableLayoutPanel1.Controls.Add(this.comboLeft, 0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			componentResourceManager.ApplyResources(this, "$this");
			base.AutoScaleDimensions = new SizeF(6f, 13f);
			base.AutoScaleMode = AutoScaleMode.Font;
			this.BackColor = SystemColors.Window;
			base.Controls.Add(this.tableLayoutPanel1);
			base.Controls.Add(this.btnSwap);
			base.Controls.Add(this.lnkSetActiveRight);
			base.Controls.Add(this.lnkSetActiveLeft);
			base.Controls.Add(this.lineTitle);
			base.Controls.Add(this.placeHolder);
			base.Controls.Add(this.lblRight);
			base.Controls.Add(this.lblLeft);
			base.Name = "ComparatorToolWindow";
			((ISupportInitialize)this.comboLeft.Properties).EndInit();
			((ISupportInitialize)this.comboRight.Properties).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
