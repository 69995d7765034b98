/*
 * Lets the user pick a target branch version and a source version, list the objects that differ
 * between a reference model and the source model, choose which of them to include, and run the
 * merge on a background worker. MergeVersionsTo fills the target list and selects a target, and a
 * target change then fills the source list. A source change recomputes Reference. Analyze builds
 * MergeItem rows for the grid, and Merge first closes the target model's open documents and then
 * passes the included keys to the merge service. IsBusy is set by both button handlers and cleared
 * by both worker completion handlers, which also restore the controls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Comparer;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Events;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Controls.Basic;
using Jalnora.Common.Exceptions;
using Jalnora.Common.Helpers.Dates;
using Jalnora.Common.Helpers.Threading;
using Jalnora.Core.UI;
using Jalnora.Core.UI.InfragisticsHelpers;
using Jalnora.Core.UI.Resources;
using Jalnora.Udm.Architecture.Common;
using Jalnora.Udm.Framework;
using Jalnora.FrameworkDE;
using CaldaTro.Common;
using CaldaTro.UI;
using Jalnora.Packages.Comparer.UI.Managers;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Microsoft.Practices.CompositeUI.EventBroker;

namespace Jalnora.Packages.Comparer.UI.ToolWindows
{
	[System.Runtime.InteropServices.Guid("056f4503-cefa-4a7a-90f5-ba203dd802d0")]
	public sealed partial class MergeVersionsToolWindow : AbstractToolWindow
	{
		/// <summary>
		/// Read from the Guid attribute on the class, so Id is the same for every instance.
		/// </summary>
		public static readonly Guid Guid = typeof (MergeVersionsToolWindow).GUID;
		
		/// <summary>
		/// Output section name used throughout a merge; the same string is passed for all three
		/// name arguments of StartSection and EndSection.
		/// </summary>
		private const string c_Section = "Merge Versions";
		
		/// <summary>
		/// Cancellation is off for both workers, so a started analysis or merge runs until its
		/// completed handler resets IsBusy and re-enables the controls.
		/// </summary>
		private readonly BackgroundWorker m_AnalyzeWorker;
		private readonly BackgroundWorker m_MergeWorker;

		/// <summary>
		/// Bound as the grid's data source for the window's whole life; it is only cleared and
		/// refilled, and the grid shows changes only after UpdateMergeItemsDatabind.
		/// </summary>
		private readonly List<MergeItem> m_Items;

		public MergeVersionsToolWindow()
		{
			InitializeComponent();

            m_AnalyzeWorker = new BackgroundWorker();
            m_AnalyzeWorker.DoWork += AnalyzeWorkerDoWork;
            m_AnalyzeWorker.RunWorkerCompleted += AnalyzeWorkerRunCompleted;
            m_AnalyzeWorker.WorkerSupportsCancellation = false;

            m_MergeWorker = new BackgroundWorker();
            m_MergeWorker.DoWork += MergeWorkerDoWork;
            m_MergeWorker.RunWorkerCompleted += MergeWorkerRunCompleted;
            m_MergeWorker.WorkerSupportsCancellation = false;

			m_Items = new List<MergeItem>();
			gridSrcChangeSet.DataSource = m_Items;
            UltraGridHelper.SetDefaultStyle(gridSrcChangeSet);
			UltraGridHelper.DisableSortInColumns(gridSrcChangeSet, new[] {"Include", "Image"});
			// Every edit of an Include cell recounts the selection and updates the Merge button.
			gridSrcChangeSet.AfterCellUpdate += GridSrcChangeSetOnAfterCellUpdate;

			dateSince.FormatString = DateHelper.DateToStringPattern();
			// The default "since" filter is one month before the window is created.
			dateSince.DateTime = DateTime.Now.AddMonths(-1);
		}

		private void GridSrcChangeSetOnAfterCellUpdate(object sender, CellEventArgs cellEventArgs)
		{
			UpdateMergeCount();
		}

		private void UpdateMergeCount()
		{
			// Counts all items and included items in one pass; for example, five items with three
			// included gives Count 5, Selected 3.
			var count = m_Items.Aggregate(new {Count = 0, Selected = 0}, 
				(partial, helper) => new
				{
					Count = partial.Count + 1,
					Selected = partial.Selected + (helper.Include ? 1 : 0)
				});

			lblSelected.Text = (count.Count == 0) ? "" : Jalnora.Packages.Comparer.UI.Resources.Messages.FormatSelectedItemsCount(count.Selected, count.Count);
			// With no items, 0 == 0 enables Merge; with four items and none included, it is
			// disabled.
			btnMerge.Enabled = (count.Selected == count.Count) || (count.Selected > 0);
		}

		public override Guid Id
		{
			get { return Guid; }
		}

		public override Icon Icon
		{
			get { return CaldaTro.UI.Resources.Images.ActionMerge; }
		}

		public override string ToolName
		{
			get { return Jalnora.Packages.Comparer.UI.Resources.Messages.ToolwindowMergeVersionsTitle; }
		}

		/// <summary>
		/// Empties both combos and the item list; RemoveOnClose then discards the window.
		/// </summary>
		public override void OnClose()
		{
			base.OnClose();
			cmbTarget.Items.Clear();
			cmbSource.Items.Clear();
			ClearMergeItems();
		}

		public override bool RemoveOnClose
		{
			get { return true; }
		}

		/// <summary>
		/// Reset closes this window through the tool window service, using its fixed Id.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			UIServices.ToolWindows.CloseToolWindow(Id);
		}

		/// <summary>
		/// Throws while an analysis or merge is running and on a null target. The target list must
		/// be loaded before Target is set, because the setter only selects an item already in
		/// cmbTarget; a target that is not a visible branch leaves the combo unselected after the
		/// reload.
		/// </summary>
		public void MergeVersionsTo(KBVersion target)
		{
			if (IsBusy)
			{
				throw new InvalidOperationException();
			}

            if (target == null)
            {
                throw new ArgumentNullException("target");
            }
			
			lblMergeSuffix.Text = "";
			
			LoadFactibleTargetVersions();
			Target = target;
			ClearMergeItems();
			EnableMergeControls(true);
		}

		bool IsBusy { get; set; }

		/// <summary>
		/// Only versions of the current KB that are both branches and visible are offered as
		/// targets.
		/// </summary>
		void LoadFactibleTargetVersions()
		{
			cmbTarget.Items.Clear();
			foreach (KBVersion kBVersion in KBVersion.GetAll(UIServices.KB.CurrentKB, true))
			{
				if (kBVersion.IsBranch && kBVersion.Visible)
				{
					cmbTarget.Items.Add(kBVersion, kBVersion.Name);
				}
			}
			FindWidthForDropDown(cmbTarget);
		}

		/// <summary>
		/// A non-trunk target first offers its grandparent and makes it the default. Each visible
		/// branch under the target's visible local nested versions is then added and overwrites the
		/// default, so the last one found wins. For example, grandparent G and branches B1, B2
		/// gives items G, B1, B2 with B2 selected. With no candidates, Source stays unselected.
		/// </summary>
		void LoadFactibleSourceVersions()
		{
			cmbSource.Items.Clear();
			
			KBVersion defaultItem = null;
			KBVersion target = Target;
			
			if (!target.IsTrunk)
			{
				cmbSource.Items.Add(target.Parent.Parent, target.Parent.Parent.Name);

				defaultItem = target.Parent.Parent;
			}

			IList<KBVersion> collection = new List<KBVersion>(target.NestedVersions);
			foreach (KBVersion kBVersion in collection)
			{
				if (kBVersion.Visible && (kBVersion.ModelVersion.Type == ModelType.Local))
				{
					foreach (KBVersion branch in kBVersion.NestedVersions)
					{
						if (branch.Visible && branch.IsBranch)
						{
							cmbSource.Items.Add(branch, branch.Name);
							defaultItem = branch;
						}
					}
				}
			}

			if (defaultItem != null)
			{
				Source = defaultItem;
			}

			FindWidthForDropDown(cmbSource);
		}

		/// <summary>
		/// Target and Source read the DataValue of the selected combo item and return null when
		/// nothing is selected.
		/// </summary>
		KBVersion Target
		{
			get { return (cmbTarget.SelectedItem == null) ? null : cmbTarget.SelectedItem.DataValue as KBVersion; }
			set { SetSelectedValue(cmbTarget, value); }
		}

		KBVersion Source
		{
			get { return (cmbSource.SelectedItem == null) ? null : cmbSource.SelectedItem.DataValue as KBVersion; }
			set { SetSelectedValue(cmbSource, value); }
		}

		/// <summary>
		/// Linear search using Equals; a value not in the list leaves the current selection
		/// unchanged.
		/// </summary>
		static void SetSelectedValue(UltraComboEditor combo, KBVersion value)
		{
			foreach (Infragistics.Win.ValueListItem item in combo.Items)
			{
				if (Equals(item.DataValue, value))
				{
					combo.SelectedItem = item;
					break;
				}
			}
		}

		/// <summary>
		/// Base version for the merge. When the source is the target branch's grandparent, the
		/// target's parent is used. In every other case the source's parent is used. The result is
		/// null when either combo has no selection.
		/// </summary>
		KBVersion Reference
		{
			get
			{
				var target = Target;
				var source = Source;

				if (target == null || source == null)
					return null;

				if (!target.IsTrunk && target.Parent.Parent == source)
				{
					return target.Parent;
				}

				return source.Parent;
			}
		}

		/// <summary>
		/// Snapshot of the combo values and date, taken on the UI thread so the worker never reads
		/// the controls.
		/// </summary>
		class WorkerArguments
		{
			public KBVersion Target { get; private set; }
			public KBVersion Source { get; private set; }
			public KBVersion Reference { get; private set; }
			public DateTime SinceDate { get; private set; }

			public WorkerArguments(KBVersion target, KBVersion source, KBVersion reference, DateTime sinceDate)
			{
				this.Target = target;
				this.Source = source;
				this.Reference = reference;
				this.SinceDate = sinceDate;
			}
		}

		/// <summary>
		/// MergeItems is null when no analysis result is loaded; otherwise it holds only the
		/// included keys with their change type.
		/// </summary>
		class MergeArguments : WorkerArguments
		{
			public bool CreateBackup { get; private set; }
			public IEnumerable<KeyValuePair<EntityKey, NodeType>> MergeItems { get; private set; }

			public MergeArguments(KBVersion target, KBVersion source, KBVersion reference, bool createBackup, IEnumerable<KeyValuePair<EntityKey, NodeType>> mergeItems, DateTime sinceDate) : base(target, source, reference, sinceDate)
			{
				this.CreateBackup = createBackup;
				this.MergeItems = mergeItems;
			}
		}

		/// <summary>
		/// Gives the worker thread the default UI culture when one is set. Every exception is
		/// logged and written to output and Result is set to false, so the completed handler can
		/// always cast e.Result to bool.
		/// </summary>
		static void MergeWorkerDoWork(object sender, DoWorkEventArgs e)
		{
            if (SmartThreadPool.DefaultUICulture != null)
            {
                Thread.CurrentThread.CurrentUICulture = SmartThreadPool.DefaultUICulture;
            }

			try
			{
				var arguments = (MergeArguments) e.Argument;

				CommonServices.Output.SelectOutput(c_Section);

                var options = new MergeVersionOptions
                {
                    Observer = new VersionsMergeObserver(),
                    CreateBackup = arguments.CreateBackup,
                    SinceDate = arguments.SinceDate,
                    ReferenceToSourceItems = arguments.MergeItems
                };

                BLServices.Merge.MergeVersions(arguments.Reference, arguments.Target, arguments.Source, options);

                e.Result = true;
			}
			catch (Exception error)
			{
                ExceptionManager.LogException(error);
				CommonServices.Output.AddErrorLine(error.Message);
				e.Result = false;
            }
		}
		
		/// <summary>
		/// Runs whether the merge succeeded or failed; the items are cleared either way, and the
		/// result decides how the output section ends.
		/// </summary>
		void MergeWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			ClearMergeItems();
			EnableMergeControls(true);
			
			CommonServices.Output.EndSection(c_Section, c_Section, c_Section, (bool)e.Result);
			CommonServices.Output.UnselectOutput(c_Section);

			Cursor.Current = Cursors.Default;
			IsBusy = false;
		}

		/// <summary>
		/// Collects the keys that were added, removed or changed between the reference and source
		/// models, skipping EqualsPattern entries and objects filtered out below. Exceptions are
		/// logged and rethrown so they reach the completed handler through e.Error.
		/// </summary>
		void AnalyzeWorkerDoWork(object sender, DoWorkEventArgs e)
		{
            if (SmartThreadPool.DefaultUICulture != null)
            {
                Thread.CurrentThread.CurrentUICulture = SmartThreadPool.DefaultUICulture;
            }

			try
			{
				var arguments = (WorkerArguments) e.Argument;

				var items = new List<MergeItem>();
				
				foreach (KeyValuePair<EntityKey, NodeType> helper in KB.GetKeysStatusBetweenModels(arguments.Reference.ModelVersion, arguments.Source.ModelVersion, (KeyStatus.Added | KeyStatus.Removed) | KeyStatus.Changed))
				{
					if (helper.Value != NodeType.EqualsPattern)
					{
						KBObject sourceObject = KBObject.Get(arguments.Source.ModelVersion, helper.Key);
						// A null sourceObject (not in the source model) is kept. Objects older than
						// SinceDate are skipped, and SinceDate was converted to UTC by the caller.
						if ((sourceObject != null) && (sourceObject.Timestamp < arguments.SinceDate))
						{
							continue;
						}

						// A Changed key whose reference and source objects compare equal in
						// content yields no row.
						if (helper.Value == NodeType.Changed)
						{
							KBObject referenceObject = KBObject.Get(arguments.Reference.ModelVersion, helper.Key);
							
							if (BLServices.Comparer.AreEqualInContent(referenceObject, sourceObject))
							{
								continue;
							}
						}

						// Every row starts included; see MergeItem for which model supplies its
						// name.
						items.Add(new MergeItem(arguments.Reference.ModelVersion, arguments.Source.ModelVersion, helper.Key, helper.Value));
					}
				}

				e.Result = items;
			}
			catch (Exception error)
			{
                ExceptionManager.LogException(error);
				throw;
            }
		}

		/// <summary>
		/// On error the list is left empty and the message box appears only after the controls are
		/// restored. After rebinding, the Include header checkbox is set to checked to match rows
		/// created with Include true.
		/// </summary>
		void AnalyzeWorkerRunCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			m_Items.Clear();
			if (e.Error == null)
			{
				m_Items.AddRange((List<MergeItem>) e.Result);
			}
			UpdateMergeItemsDatabind();
			gridSrcChangeSet.DisplayLayout.Bands[0].Columns["Include"].SetHeaderCheckedState(gridSrcChangeSet.Rows, true);

			EnableMergeControls(true);
			Cursor.Current = Cursors.Default;
			IsBusy = false;

			if (e.Error != null)
			{
				StandardMessageBox.Error(e.Error.Message);
			}
		}

		/// <summary>
		/// Does nothing and returns true unless the target's model is the one currently open. For
		/// each opened current-version document of that model, a dirty one prompts first: Cancel
		/// returns false, Yes saves and returns false if saving fails, and No goes straight to
		/// closing. Any failed close returns false.
		/// </summary>
		static bool CloseOpenedDocuments(KBVersion target)
		{
			if (UIServices.KB.CurrentModel != target.ModelVersion)
				return true;

			// ToList copies the open documents first, so closing them does not change the sequence
			// being iterated.
			foreach (KBObject item in UIServices.DocumentManager.OpenedDocuments().ToList())
			{
				if (item.Model == target.ModelVersion)
				{
					if (item.IsCurrentVersion)
					{
						if (item.Dirty)
						{
							DialogResult result =
								StandardMessageBox.YesNoCancel(
									Messages.FormatConfirmSaveBeforeOverwriteCurrentRevision(item.GetFullName()));

							switch (result)
							{
								case DialogResult.Cancel:
									return false;

								case DialogResult.Yes:
									if (UIServices.DocumentManager.Save(false, item) == false)
										return false;

									break;
							}
						}

						if (UIServices.DocumentManager.CloseDocument(item, true) == false)
							return false;
					}
				}
			}

			return true;
		}

		/// <summary>
		/// Re-enters itself on the UI thread through a synchronous Invoke when raised from another
		/// thread.
		/// </summary>
		[EventSubscription("event://KnowledgeBase/AfterCreateKBVersion")]
		public void OnAfterCreateKBVersion(object sender, KBVersionEventArgs args)
		{
			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.Invoke(new Action(() => OnAfterCreateKBVersion(sender, args)));
			}
			else
			{
				AddVerstionToTargetCombo(args.KBVersion);
			}
		}

		/// <summary>
		/// Ignores versions that are not visible branches. Otherwise it adds the version on the UI
		/// thread and selects it as the target.
		/// </summary>
		void AddVerstionToTargetCombo(KBVersion version)
		{
			if (!version.IsBranch || !version.Visible)
				return;

			if (UIServices.Environment.InvokeRequired)
			{
				UIServices.Environment.BeginInvoke(new Action(() =>  AddVerstionToTargetCombo(version)));
			}
			else
			{
				cmbTarget.Items.Add(version, version.Name);
				Target = version;

				FindWidthForDropDown(cmbTarget);
			}
		}

		/// <summary>
		/// The cursor image is shown only while controls are disabled; the combos and the date
		/// become read-only rather than disabled.
		/// </summary>
		void EnableMergeControls(bool enable)
		{
			cursorImage.Visible = !enable;

			UpdateMergeEnabled(enable);

			cmbTarget.ReadOnly = !enable;
			cmbSource.ReadOnly = !enable;
			dateSince.ReadOnly = !enable;
		}

		/// <summary>
		/// Both versions must be chosen, and there must be either no analysis rows (merge without a
		/// list) or at least one included row.
		/// </summary>
		bool CanEnableMerge()
		{
			return (Target != null)
						 && (Source != null)
						 && (!m_Items.Any() || m_Items.Any(mi => mi.Include));
		}

		/// <summary>
		/// A new target invalidates the source list and any analysis rows.
		/// </summary>
		void CmbTargetSelectionChanged(object sender, EventArgs e)
		{
			if (IsBusy)
				return;

			LoadFactibleSourceVersions();
			ClearMergeItems();
			UpdateMergeEnabled(true);
		}

		/// <summary>
		/// Updates the reference text after the date field and drops analysis rows, which were
		/// computed for the previous source.
		/// </summary>
		void CmbSourceSelectionChanged(object sender, EventArgs e)
		{
			var reference = Reference;
			lblMergeSuffix.Text = reference == null ? "" : Jalnora.Packages.Comparer.UI.Resources.Messages.FormatMergeUsingReference(reference.Name);
			ClearMergeItems();
			UpdateMergeEnabled(true);
		}

		void UpdateMergeEnabled(bool enable)
		{
			btnMerge.Enabled = CanEnableMerge();
			btnAnalyze.Enabled = enable;
			// Include cells are editable only while controls are enabled.
			gridSrcChangeSet.DisplayLayout.Bands[0].Columns["Include"].CellActivation = enable ? Activation.AllowEdit : Activation.Disabled;
		}

		/// <summary>
		/// Skips the rebind when the list is already empty.
		/// </summary>
		void ClearMergeItems()
		{
			if (!m_Items.Any())
				return;

			m_Items.Clear();
			UpdateMergeItemsDatabind();
		}

		/// <summary>
		/// The output section is started before documents are closed, so a refusal to close is
		/// reported in it. The failure branch undoes the busy state synchronously because no worker
		/// runs.
		/// </summary>
		void BtnMergeClick(object sender, EventArgs e)
		{
			IsBusy = true;
			Cursor.Current = Cursors.WaitCursor;
			EnableMergeControls(false);
			
			CommonServices.Output.Clear(c_Section);
			CommonServices.Output.Show(c_Section);
			CommonServices.Output.StartSection(c_Section, c_Section, c_Section);
			CommonServices.Output.SelectOutput(c_Section);

			KBVersion target = Target;

			if(CloseOpenedDocuments(target))
			{
				// Materialized on the UI thread so the worker does not enumerate the bound list.
				IEnumerable<KeyValuePair<EntityKey, NodeType>> mergeItems =
					!m_Items.Any()
						? null
						: m_Items.Where(mergeItem => mergeItem.Include).Select(
							mergeItem => new KeyValuePair<EntityKey, NodeType>(mergeItem.Key, mergeItem.NType)).ToList();

				// The date is converted to UTC, matching the timestamps the analysis compares.
				var arguments = new MergeArguments(Target, Source, Reference, chkCreateBackup.Checked, mergeItems, dateSince.DateTime.ToUniversalTime());

				m_MergeWorker.RunWorkerAsync(arguments);
			}
			else
			{
				CommonServices.Output.AddErrorLine(Jalnora.Packages.Comparer.UI.Resources.Messages.CouldNotCloseDocuments);
				CommonServices.Output.EndSection(c_Section, c_Section, c_Section, false);
				CommonServices.Output.UnselectOutput(c_Section);
				Cursor.Current = Cursors.Default;
				IsBusy = false;
				
				EnableMergeControls(true);
			}
		}

		/// <summary>
		/// Sizes the combo from its widest item text, with at least 91 pixels plus 30 of padding.
		/// The drop-down gets the full width and the box is capped at 200. For example, widest 150
		/// gives 180 for both; widest 250 gives 280 and 200; an empty list gives 121.
		/// </summary>
		static void FindWidthForDropDown(UltraComboEditor combo)
		{
			int value = 91;

			using (var graphics = combo.CreateGraphics())
			{
				value = (from valueToMeasure in combo.Items.Cast<object>().Select(t => combo.GetItemText(t)) select (int) graphics.MeasureString(valueToMeasure, combo.Font).Width).Concat(Enumerable.Repeat(value, 1)).Max ();
			}

			value += 30;

			combo.ValueList.DropDownListWidth = value;
			combo.Width = Math.Min(value, 200);
		}

		/// <summary>
		/// Unsubscribes itself at the end, so this setup runs once and later DataBind calls keep
		/// it. Rows are sorted by Name ascending. Include is fixed first at 25 pixels with a header
		/// checkbox for the whole band, and Image is fixed second at 21 pixels with cells whose
		/// click selects the row.
		/// </summary>
		void GridSrcChangeSetInitializeLayout(object sender, InitializeLayoutEventArgs e)
		{
		    var band = gridSrcChangeSet.DisplayLayout.Bands[0];

		    band.Columns["Name"].Header.Caption = Messages.Name;
			band.Columns["Type"].Header.Caption = Messages.Type;
			band.Columns["Action"].Header.Caption = CaldaTro.UI.Resources.Messages.Action;
		    band.SortedColumns.Clear();
		    band.SortedColumns.Add("Name", false);

		    var column = band.Columns["Include"];
			column.Header.Caption = "";
			column.Header.CheckBoxAlignment = HeaderCheckBoxAlignment.Center;
			column.Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.Band;
			column.Header.CheckBoxVisibility = HeaderCheckBoxVisibility.Always;
			column.Header.Fixed = true;
			column.Header.VisiblePosition = 0;
			column.SortIndicator = SortIndicator.None;
			column.MaxWidth = 25;
			column.MinWidth = 25;
			column.Width = 25;
			column.LockedWidth = true;
			column.ForceApplyResources = "Header";
            column.SetHeaderCheckedState(gridSrcChangeSet.Rows, true);

            var column2 = band.Columns["Image"];
			column2.Header.Caption = "";
			column2.Header.Fixed = true;
		    column2.AllowGroupBy = Infragistics.Win.DefaultableBoolean.False;
			column2.SortIndicator = SortIndicator.None;
			column2.CellActivation = Activation.Disabled;
			column2.CellClickAction = CellClickAction.RowSelect;
			column2.MaxWidth = 21;
			column2.MinWidth = 21;
			column2.Width = 21;
			column2.LockedWidth = true;
			column2.ForceApplyResources = "|Header";
			column2.Header.VisiblePosition = 1;
			gridSrcChangeSet.InitializeLayout -= GridSrcChangeSetInitializeLayout;
		}

		/// <summary>
		/// Ctrl-click toggles the row in the selection. A plain click makes it the only selected
		/// row, and a click on Include flips its value, which fires AfterCellUpdate and recounts.
		/// </summary>
		void GridSrcChangeSetClickCell(object sender, ClickCellEventArgs e)
		{
			bool ctrlKeyPressed = (ModifierKeys & Keys.Control) == Keys.Control;

			if (ctrlKeyPressed)
			{
				e.Cell.Row.Selected = !e.Cell.Row.Selected;
			}
			else
			{
				SetSelectedRow(e.Cell.Row);

				if (e.Cell.Column.Key == "Include")
				{
					var newIncludeValue = !((bool) e.Cell.Value);
					e.Cell.Value = newIncludeValue;
				}
			}
		}

		/// <summary>
		/// Space flips Include on every selected row. Up and Down make the active row the single
		/// selection. Right is handled but does nothing.
		/// </summary>
		void GridSrcChangeSetKeyUp(object sender, KeyEventArgs e)
		{
			switch (e.KeyCode)
			{
				case Keys.Space:
				{
					foreach (var row in gridSrcChangeSet.Selected.Rows)
					{
						var includeValue = (bool) row.Cells["Include"].Value;
						row.Cells["Include"].Value = !includeValue;
					}

					break;
				}

				case Keys.Up:
				case Keys.Down:
				{
					if (gridSrcChangeSet.ActiveRow != null)
						SetSelectedRow(gridSrcChangeSet.ActiveRow);
					
					break;
				}

				case Keys.Right:
				{
					break;
				}
			}	
		}

		/// <summary>
		/// No change when the row is already the only selection. Nothing is added when the active
		/// row is a group-by row.
		/// </summary>
		void SetSelectedRow(UltraGridRow row)
		{
			if (row.Selected && gridSrcChangeSet.Selected.Rows.Count == 1)
			{
				return;
			}

			gridSrcChangeSet.Selected.Rows.Clear();

			if (!(gridSrcChangeSet.ActiveRow is UltraGridGroupByRow))
			{
				gridSrcChangeSet.Selected.Rows.Add(row);
			}
		}

		/// <summary>
		/// Rebinds the grid to the changed list, repaints it, then refreshes the count label and
		/// Merge button.
		/// </summary>
		void UpdateMergeItemsDatabind()
		{
			gridSrcChangeSet.DataBind();

			gridSrcChangeSet.Update();
			UpdateMergeCount();
		}

		/// <summary>
		/// Snapshots the inputs and starts the analysis; AnalyzeWorkerRunCompleted restores the
		/// controls and clears IsBusy.
		/// </summary>
		void BtnAnalyzeClick(object sender, EventArgs e)
		{
			IsBusy = true;
			Cursor.Current = Cursors.WaitCursor;
			EnableMergeControls(false);
			var arguments = new WorkerArguments(Target, Source, Reference, dateSince.DateTime.ToUniversalTime());
			m_AnalyzeWorker.RunWorkerAsync(arguments);
		}

		/// <summary>
		/// Current KB, read by the analysis worker when it queries key status.
		/// </summary>
		static KnowledgeBase KB
		{
			get { return Jalnora.Architecture.UI.Framework.Services.UIServices.KB.CurrentKB; }
		}

		/// <summary>
		/// One grid row. NType and Key are hidden from the grid by Browsable(false), leaving
		/// Include, Image, Name, Type and Action as the columns the layout configures.
		/// </summary>
		internal class MergeItem
		{
			public MergeItem(KBModel refModel, KBModel srcModel, EntityKey key, NodeType nType)
			{
				// An Added key has no reference object, so its name comes from the source model;
				// every other type reads the reference model.
				KBModel model = (nType == NodeType.Added) ? srcModel : refModel;

				this.Name = model.Objects.GetName(key).QualifiedName.ToString();
				this.Key = key;
				this.NType = nType;
				this.Include = true;
			}

			[Browsable(false)]
			public NodeType NType { get; private set; }

			[Browsable(false)]
			public EntityKey Key { get; private set; }

			public bool Include { get; set; }

			public Bitmap Image
			{
				get { return GetBitmap(Key.Type); }
			}

			public string Name { get; private set; }

			public string Type
			{
				get { return KBObjectDescriptor.Get(Key.Type).Name; }
			}

			/// <summary>
			/// Any NodeType other than Added, Removed or Changed shows the NoChanges text.
			/// </summary>
			public string Action
			{
				get
				{
					switch (this.NType)
					{
						case NodeType.Added:
							return Jalnora.Packages.Comparer.UI.Resources.Messages.Added;

						case NodeType.Removed:
							return Jalnora.Packages.Comparer.UI.Resources.Messages.Removed;

						case NodeType.Changed:
							return Jalnora.Packages.Comparer.UI.Resources.Messages.Changed;

						default:
							return Jalnora.Packages.Comparer.UI.Resources.Messages.NoChanges;
					}
				}
			}
		}

		/// <summary>
		/// Looks up the type's descriptor on every call, so each Image read repeats the lookup.
		/// </summary>
		static Bitmap GetBitmap(Guid type)
		{
			var keyDescriptor = KBObjectDescriptor.Get(type);
			return keyDescriptor.Bitmap;
		}
	}
}
