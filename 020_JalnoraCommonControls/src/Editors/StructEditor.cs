/*
 * Hosts a tree list control that edits a hierarchy of StructItem objects, with one tree node per
 * item and one tree column per StructColumn, and sends most user-level changes (insert, delete,
 * indent, move, cell edit) through commands that are recorded when undo support is on.
 * Construction runs Initialize, which builds settings, columns, item editors and icons through
 * virtual Define hooks that subclasses override, then mirrors each into the tree. Cell editing
 * follows the tree's ShowingEditor, ShownEditor, ValidatingEditor and HiddenEditor events, and
 * PostCellEdit decides whether to validate and apply a value or delete the item. A shared flags
 * object and a lock counter coordinate re-entrant calls: BeginUpdate and EndUpdate must be paired,
 * and selection notifications raised while locked are deferred to the outermost EndUpdate. Dispose
 * runs FinalizeComponent, which saves column layout and clears the tree.
 */
using System;
using System.Drawing;
using System.Data;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Collections;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraEditors.Repository;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Controls.Editors.Commands;
using Jalnora.Common.Controls.Editors.ItemEditors;
using Jalnora.Common.Controls.Resources;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.ViewInfo;
using Jalnora.Common.Controls.Editors.CustomTree;
using DevExpress.XtraEditors;
using DevExpress.Utils;
using Jalnora.Common.Controls.Commands;

namespace Jalnora.Common.Controls.Editors
{
	// base class para editar estructuras de datos
	public partial class StructEditor : UserControl
	{
		/// <summary>
		/// Runs the designer setup first so treList, the tooltip controller and the timer exist
		/// before any editor state is built on top of them.
		/// </summary>
		public StructEditor()
		{
			InitializeComponent();

			// The icons object created later in InitializeEditor receives this container, so it
			// must exist before Initialize runs.
			if (components == null)
				components = new Container();

			Initialize();
		}

		/// <summary>
		/// Creates a fresh flags object, then clears and rebuilds the editor with Initializing set;
		/// the finally block resets the flag even when a Define override throws, so treList_Enter
		/// is not left suppressed.
		/// </summary>
		protected void Initialize()
		{
			m_Flags = new StructEditorFlags(this);
			m_Flags.Initializing = true;

			try
			{
				// Clear runs before InitializeEditor, while the command manager and repository map
				// are still null on first construction; Clear checks the manager and the
				// repository patch checks the map.
				Clear();
				InitializeEditor();
			}
			finally
			{
				Flags.Initializing = false;
			}
		}

		/// <summary>
		/// Builds each piece in dependency order: settings reach the tree first, columns are
		/// defined, configured and turned into tree columns, item editors produce repository items,
		/// and icons feed the tree's selection image list. Subclasses override the Define hooks; an
		/// override of this method must still call the base to get the command manager and
		/// settings.
		/// </summary>
		protected virtual void InitializeEditor()
		{
			// The handler forwards the manager's dirty state to UpdateEditorStatus.
			m_CommandManager = new Commands.StructCommandManager(this);
			m_CommandManager.StatusChanged += new EventHandler(CommandManager_StatusChanged);

			m_ActiveEditor = null;

			m_Settings = new StructEditorSettings();
			DefineSettings(m_Settings);
			CreateTreeSettings();

			m_Columns = new StructEditorColumns(this);
			DefineColumns(m_Columns);
			ConfigureColumns(m_Columns);
			CreateTreeColumns();

			m_ItemEditors = new StructEditorItemEditors(this);
			DefineItemEditors(m_ItemEditors);
			CreateTreeRepositoryItems();

			m_Icons = new StructEditorIcons(this, components);
			DefineIcons(m_Icons);
			treList.SelectImageList = m_Icons.ImageList;
		}

		/// <summary>
		/// Hook for subclasses to change the fresh settings object before tree options are derived
		/// from it; the base keeps the defaults.
		/// </summary>
		protected virtual void DefineSettings(StructEditorSettings settings)
		{
		}

		/// <summary>
		/// Hook that adds the editor's columns; with none, the tree has no columns and inserted
		/// items do not open an editor.
		/// </summary>
		protected virtual void DefineColumns(StructEditorColumns columns)
		{
		}

		/// <summary>
		/// Runs after DefineColumns and before the tree columns are created, so property changes
		/// made here still reach the tree.
		/// </summary>
		protected virtual void ConfigureColumns(StructEditorColumns columns)
		{
		}

		/// <summary>
		/// Registers the standard editors under their keys; GetItemEditor looks these keys up by
		/// value type, so an override should call the base to keep those fallbacks available.
		/// </summary>
		protected virtual void DefineItemEditors(StructEditorItemEditors itemEditors)
		{
			itemEditors.Add(TextItemEditor.Key,          new TextItemEditor(this));
			itemEditors.Add(NumericItemEditor.Key,       new NumericItemEditor(this));
			itemEditors.Add(ComboboxItemEditor.Key,      new ComboboxItemEditor(this));
			itemEditors.Add(CheckboxItemEditor.Key,      new CheckboxItemEditor(this));
			itemEditors.Add(ImageItemEditor.Key,         new ImageItemEditor(this));
			itemEditors.Add(ComboboxPropertyItemEditor.Key, new ComboboxPropertyItemEditor(this));
		}

		/// <summary>
		/// Hook to fill the image list that is assigned to the tree's SelectImageList.
		/// </summary>
		protected virtual void DefineIcons(StructEditorIcons icons)
		{
		}

		/// <summary>
		/// Copies ImmediateEdit to the tree; when immediate editing is off, double-click expansion
		/// of nodes is also turned off.
		/// </summary>
		private void CreateTreeSettings()
		{
			treList.OptionsBehavior.ImmediateEditor = m_Settings.ImmediateEdit;
			if (!m_Settings.ImmediateEdit)
				treList.OptionsBehavior.AllowExpandOnDblClick = false;
		}

		/// <summary>
		/// Rebuilds the tree columns from Columns, linking each pair both ways
		/// (StructColumn.TreeColumn and the tree column's Tag) so StructColumn.ColumnFrom can map a
		/// tree column back. Visible indexes are computed before saved settings are loaded under
		/// the concrete type's name, so the loaded settings are applied on top of the computed
		/// ones.
		/// </summary>
		private void CreateTreeColumns()
		{
			Columns.CalculateVisibleIndexes();

			if (Settings.PreserveColumnSettings)
				Columns.LoadSettings(GetType().Name);

			treList.Columns.Clear();
			foreach (StructColumn column in Columns)
			{
				TreeListColumn treeColumn = treList.Columns.Add();
				treeColumn.Name         = column.Name;
				treeColumn.Caption      = column.Description;
				treeColumn.VisibleIndex = column.VisibleIndex;
				treeColumn.Width        = column.Width;
				
				column.TreeColumn = treeColumn;
				treeColumn.Tag = column;

				// Essential columns can be neither moved nor dragged into the customization form,
				// so the user cannot hide them.
				treeColumn.OptionsColumn.AllowSort = column.AllowSort;
				treeColumn.OptionsColumn.AllowMove = !column.IsEssential;
				treeColumn.OptionsColumn.AllowMoveToCustomizationForm = !column.IsEssential;
			}
		}

		/// <summary>
		/// Asks every item editor for its repository item, registers it with the tree and keeps a
		/// reverse map from repository item to editor, whose keys FixRepositoryItemsAfterClear
		/// later patches. The same repository item returned by two editors would make
		/// Dictionary.Add throw.
		/// </summary>
		private void CreateTreeRepositoryItems()
		{
			treList.RepositoryItems.Clear();

			m_RepositoryItemReferences = new Dictionary<RepositoryItem,StructItemEditor>();

			foreach (StructItemEditor itemEditor in m_ItemEditors.Editors)
			{
				RepositoryItem repositoryItem = itemEditor.InitializeRepositoryItem();
				m_RepositoryItemReferences.Add(repositoryItem, itemEditor);
				treList.RepositoryItems.Add(repositoryItem);
			}
		}

		/// <summary>
		/// Replaces the customization form caption with the localized title each time the tree
		/// shows that form.
		/// </summary>
		private void treList_ShowCustomizationForm(object sender, EventArgs e)
		{
			treList.CustomizationForm.Text = Messages.MMEditorCustomizationTitle;
		}

		/// <summary>
		/// Empties the editor inside an update lock: an open editor is hidden with CancelEdit
		/// first, then the command history is cleared, items are detached and their nodes removed.
		/// Clearing is flagged for the duration, and the finally block resets it and releases the
		/// lock even if a step throws.
		/// </summary>
		protected void Clear()
		{
			BeginUpdate();

			Flags.Clearing = true;
			try
			{
				if (ActiveEditor != null)
					CloseActiveEditor(EditorCloseAction.CancelEdit);

				if (m_CommandManager != null)
					m_CommandManager.Clear();

				ClearItems();
				FixRepositoryItemsAfterClear();
			}
			finally
			{
				Flags.Clearing = false;
				EndUpdate();
			}
		}

		/// <summary>
		/// Breaks each item's link to its data and tree node; items are enumerated from the root
		/// node, so this loop must run before ClearNodes empties the tree. Cleared is raised only
		/// after the tree is empty.
		/// </summary>
		private void ClearItems()
		{
			foreach (StructItem item in GetAllItems())
			{
				item.Data = null;
				item.TreeNode = null;
			}

			treList.ClearNodes();

			if (Cleared != null)
				Cleared(this, EventArgs.Empty);
		}

		/// <summary>
		/// Called from Dispose before the base disposal; setting Finalizing first makes
		/// treList_CustomNodeCellEdit and treList_Enter ignore tree events raised while the editor
		/// tears down.
		/// </summary>
		protected void FinalizeComponent()
		{
			Flags.Finalizing = true;

			FinalizeEditor();
		}

		/// <summary>
		/// Saves the column layout under the concrete type's name, the same key CreateTreeColumns
		/// loads with, so each subclass keeps its own layout; then clears items, unhooks and
		/// disposes the tooltip controller and disposes the icons.
		/// </summary>
		protected virtual void FinalizeEditor()
		{
			if (Settings.PreserveColumnSettings)
				Columns.SaveSettings(GetType().Name);

			Clear();

			toolTipController.GetActiveObjectInfo -= new ToolTipControllerGetActiveObjectInfoEventHandler(toolTipController_GetActiveObjectInfo);
			toolTipController.Dispose();

			// m_Icons is still null if initialization stopped before DefineIcons was reached.
			if (m_Icons != null)
				m_Icons.Dispose();
		}

		private void FixRepositoryItemsAfterClear()
		{
			// Si el treList aun no ha sido mostrado nunca, entonces cuando se ejecuta el
			// Clear desde Initialize se provoca un NullReferenceException
			// en DevExpress.XtraTreeList.RepositoryEditor.RepositoryItemClone.Convert
			// porque en SimpleStateWork.Initialize el campo fConvertArgs del itemEditor es null.
			// Cambiamos entonces por "reflection" ese campo a una instancia vacía.

			if (m_RepositoryItemReferences != null)
			{
				// Each repository item is patched on its own; any failure, such as the field not
				// being found, is swallowed so the remaining items and the rest of Clear still
				// run.
				foreach (RepositoryItem repositoryItem in m_RepositoryItemReferences.Keys)
				{
					try
					{
						ConvertEditValueEventArgs eventArg;
						eventArg = new ConvertEditValueEventArgs();

						System.Reflection.FieldInfo field;
						field = repositoryItem.GetType().GetField("fConvertArgs",
							System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);

						field.SetValue(repositoryItem, eventArg);
					}
					catch (Exception)
					{}
				}
			}
		}

		/// <summary>
		/// Public factory: the kind-specific virtual overload creates the item and, when initData
		/// is true and an item came back, InitializeItemData fills in its defaults.
		/// </summary>
		public StructItem CreateItem(StructItemKind kind, bool initData)
		{
			StructItem item = CreateItem(kind);

			if (item != null)
			{
				if (initData)
					InitializeItemData(item);
			}

			return item;
		}

		/// <summary>
		/// The base throws for every kind, so a subclass must override this for each kind it
		/// inserts, including kinds reached through ExecuteInsertDefault.
		/// </summary>
		protected virtual StructItem CreateItem(StructItemKind kind)
		{
			throw new ArgumentException(Messages.FormatMECreateItemUndefined(kind));
		}

		/// <summary>
		/// Returns whether data was initialized; CreateItem ignores the result.
		/// </summary>
		protected virtual bool InitializeItemData(StructItem item)
		{
			return false;
		}

		#region Tree Accessors

		internal CustomTreeList TreeList
		{
			get { return treList; }
		}

		#endregion

		#region Internal Flags

		protected internal StructEditorFlags Flags
		{
			get { return m_Flags; }
		}

		#endregion

		#region Settings

		protected StructEditorSettings Settings
		{
			get { return m_Settings; }
		}

		#endregion

		#region Current Editor Location
		protected Commands.StructCommandManager CommandManager
		{
			get { return m_CommandManager; }
		}

		#endregion

		#region Current Editor Location

		/// <summary>
		/// Maps the focused node back to its item; setting null clears focus, and setting an item
		/// that has no node also leaves nothing focused because its TreeNode is null.
		/// </summary>
		protected StructItem CurrentItem
		{
			get { return StructItem.ItemFrom(treList.FocusedNode); }
			set { treList.FocusedNode = (value != null) ? value.TreeNode : null; }
		}

		protected StructColumn CurrentColumn
		{
			get { return StructColumn.ColumnFrom(treList.FocusedColumn); }
			set { treList.FocusedColumn = (value != null) ? value.TreeColumn : null; }
		}

		/// <summary>
		/// The cell at the focused item and column, or null if either is missing; setting null
		/// clears only the focused item and leaves the focused column as it is.
		/// </summary>
		protected internal StructCell CurrentCell
		{
			get
			{
				StructItem focusedItem = CurrentItem;
				StructColumn focusedColumn = CurrentColumn;

				if (focusedItem != null && focusedColumn != null)
					return focusedItem.Cells[focusedColumn];

				return null;
			}
			set 
			{
				if (value != null)
				{
					CurrentItem = value.Item;
					CurrentColumn = value.Column;
				}
				else
				{
					CurrentItem = null;
				}
			}
		}

		/// <summary>
		/// The item editor that owns the tree's open editor; set in treList_ShowingEditor and
		/// cleared in treList_HiddenEditor, so IsEditing follows the tree editor's lifetime.
		/// </summary>
		protected internal StructItemEditor ActiveEditor
		{
			get { return m_ActiveEditor; }
			private set { m_ActiveEditor = value; }
		}

		protected internal bool IsEditing()
		{
			return (ActiveEditor != null);
		}

		#endregion

		#region Columns

		public StructEditorColumns Columns
		{
			get { return m_Columns; }
		}

		#endregion

		#region Icons

		public StructEditorIcons Icons
		{
			get { return m_Icons; }
		}

		#endregion

		#region Query Properties

		/// <summary>
		/// Checked by most Can methods and by the drag, drop and paint handlers; it blocks changes
		/// but not navigation, selection or focus.
		/// </summary>
		public bool ReadOnly
		{ get; set; }

		/// <summary>
		/// Wraps the tree option; when false, CloseActiveEditor does nothing and returns false, so
		/// callers that must close the editor first (tabbing, checkbox clicks) stop there.
		/// </summary>
		protected internal bool CloseEditorOnLostFocus
		{
			get { return treList.OptionsBehavior.CloseEditorOnLostFocus; }
			set { treList.OptionsBehavior.CloseEditorOnLostFocus = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// The item of the first top-level node, treated as the single root of the structure; null
		/// when the tree is empty.
		/// </summary>
		public StructItem GetRootItem()
		{
			if (treList.Nodes.Count > 0)
				return StructItem.ItemFrom(treList.Nodes[0]);

			return null;
		}

		/// <summary>
		/// Root used by edit-on-enter to decide whether the structure is still empty; subclasses
		/// can point it at another item.
		/// </summary>
		protected virtual StructItem GetRootItemForEditOnEnter()
		{
			return GetRootItem();
		}

		protected IEnumerable<StructItem> GetAllItems()
		{
			return GetAllItems(StructItemKind.Any);
		}

		protected IEnumerable<StructItem> GetAllItems(StructItemKind kind)
		{
			return GetAllItems<StructItem>(kind);
		}

		/// <summary>
		/// Lazy iterator: GetRootItem is read only when enumeration starts, and nothing is yielded
		/// for an empty tree.
		/// </summary>
		protected IEnumerable<TItem> GetAllItems<TItem>(StructItemKind kind) where TItem: StructItem
		{
			if (GetRootItem() != null)
			{
				foreach (TItem item in GetRootItem().GetAllItems<TItem>(kind))
				{
					yield return item;
				}
			}
		}

		/// <summary>
		/// Linear search comparing Data by reference, returning the first match that is a TItem, or
		/// null when none matches.
		/// </summary>
		protected TItem GetItemWithData<TItem>(object data) where TItem: StructItem
		{
			foreach (StructItem item in GetAllItems())
			{
				if ((item is TItem) && item.Data == data)
					return (TItem)item;
			}

			return null;
		}

		protected List<StructItem> GetSelectedItems()
		{
			return GetSelectedItems(delegate { return true; });
		}

		protected List<StructItem> GetSelectedItems(StructItemKind kind)
		{
			return GetSelectedItems(delegate(StructItem i) {

					return (i.Kind == kind);
				});
		}

		/// <summary>
		/// Collects selected nodes that map to items and pass match (a null match accepts all),
		/// then sorts them with StructItemAbsoluteIndexComparer; AbsoluteIndex is the pre-order
		/// position EndUpdate assigns, so the result does not depend on the order nodes were
		/// selected in.
		/// </summary>
		protected List<StructItem> GetSelectedItems(Predicate<StructItem> match)
		{
			List<StructItem> list = new List<StructItem>();

			foreach (TreeListNode node in treList.Selection)
			{
				StructItem item = StructItem.ItemFrom(node);
				if (item != null)
				{
					if (match == null || match(item))
					{
						list.Add(item);
					}
				}
			}

			list.Sort(new StructItemAbsoluteIndexComparer());

			return list;
		}

		/// <summary>
		/// Null unless exactly one item is selected, and also null when that item is not a TItem.
		/// </summary>
		protected TItem GetSingleSelectedItem<TItem>() where TItem: StructItem
		{
			List<StructItem> items = GetSelectedItems();
			if (items.Count == 1)
				return (items[0] as TItem);

			return null;
		}

		/// <summary>
		/// Selection objects of the selected items, in the same order as GetSelectedItems.
		/// </summary>
		protected ICollection GetSelectedObjects()
		{
			List<object> list = new List<object>();
			foreach (StructItem item in GetSelectedItems())
			{
				list.Add(item.SelectionObject);
			}

			return list;
		}

		/// <summary>
		/// Replaces the selection with just this item, or clears it when item is null.
		/// </summary>
		protected void SelectItem(StructItem item)
		{
			IList<StructItem> items = new List<StructItem>();
			if (item != null) items.Add(item);

			SelectItems(items);
		}

		/// <summary>
		/// Focus moves to the first item only when it is not already on one of the items, so the
		/// focused row survives if it is part of the new selection. Items without a tree node are
		/// skipped; the rest are scrolled into view and added to a freshly cleared selection. An
		/// empty list clears the selection and leaves focus alone.
		/// </summary>
		protected void SelectItems(IList<StructItem> items)
		{
			if (items.Count > 0 && !items.Contains(CurrentItem))
				CurrentItem = items[0];

			treList.Selection.Clear();
			foreach (StructItem item in items)
			{
				if (item.TreeNode != null)
				{
					treList.MakeNodeVisible(item.TreeNode);
					treList.Selection.Add(item.TreeNode);
				}
			}
		}

		/// <summary>
		/// Raises the selection notification now, or records it in the flags while an update lock
		/// is held so the outermost EndUpdate raises it once.
		/// </summary>
		private void SignalSelectionChanged()
		{
			if (m_LockForUpdates == 0)
			{
				OnSelectionChanged();
			}
			else
			{
				Flags.PendingSelectionChanged = true;
			}
		}

		/// <summary>
		/// Moves focus to the next or previous tab-stop cell on the focused row, wrapping at the
		/// row's ends. An open editor is posted first; if posting fails, or the item is no longer
		/// in the editor afterwards (for example deleted because a required value was emptied),
		/// nothing moves. While editing it uses TabStopEditing, can insert a new item past the last
		/// column, and reopens the editor on the new cell.
		/// </summary>
		private void FocusAdjacentCell(bool forward, bool onlyEditable)
		{
			StructItem currentItem = CurrentItem;
			StructColumn currentColumn = CurrentColumn;

			if (currentItem != null && currentColumn != null)
			{
				bool wasEditing = IsEditing();

				if (wasEditing)
					if (!CloseActiveEditor(EditorCloseAction.PostEdit))
						return;

				if (!currentItem.IsInEditor())
					return;

				// At most one full round of visible columns is tried; if no column qualifies, the
				// loop ends and focus stays on the original cell.
				for (int i = 1; i <= Columns.VisibleCount; i++)
				{
					// Each step is relative to the column just examined, so non-stops are passed
					// over. With 4 visible columns, forward from visible index 3 gives 4, reduced
					// to 0; backward from 0 gives -1, raised to 3.
					int wantedIndex = currentColumn.VisibleIndex + (forward ? 1 : -1);
					if (wantedIndex > treList.VisibleColumns.Count - 1)
					{
						// Inserting happens only when tabbing forward out of an open editor with
						// InsertAfterLastColumn set; the insert opens the new item's editor
						// itself, so the method returns at once. Plain navigation wraps instead.
						if (wasEditing && Settings.InsertAfterLastColumn)
						{
							ExecuteInsertDefault();
							return;
						}
						else
						{
							wantedIndex -= treList.VisibleColumns.Count;
						}
					}
					else if (wantedIndex < 0)
					{
						wantedIndex = treList.VisibleColumns.Count + wantedIndex;
					}

					currentColumn = StructColumn.ColumnFrom(treList.GetColumnByVisibleIndex(wantedIndex));

					// Tab stops differ between editing and browsing, and with onlyEditable (the
					// editor's Tab handling) a column this item cannot edit is skipped too.
					bool tabStop = wasEditing ? currentColumn.TabStopEditing : currentColumn.TabStop;
					if (tabStop)
					{
						if (!onlyEditable || currentItem.CanEditCell(currentColumn))
						{
							CurrentCell = currentItem.Cells[currentColumn];
							break;
						}
					}
				}

				// Reopens the editor only if focus is still on the same item after moving.
				if (wasEditing && (CurrentItem == currentItem))
					EditCurrentCell(false);
			}
		}

		/// <summary>
		/// Runs a query handler with empty command data and a status that starts Undefined; the
		/// command counts as runnable only when the handler returns true and leaves the state
		/// exactly Enabled, so a handler that never sets the state blocks execution.
		/// </summary>
		protected static bool CanExecute(QueryHandler queryHandler)
		{
			CommandStatus status = new CommandStatus(CommandState.Undefined);
			return queryHandler(CommandData.Empty, ref status) && (status.State == CommandState.Enabled);
		}

		#endregion

		#region Updates

		/// <summary>
		/// Nestable: each call raises the lock count and starts an unbound load on the tree; every
		/// call needs a matching EndUpdate, which the callers here pair through try/finally.
		/// </summary>
		protected void BeginUpdate()
		{
			m_LockForUpdates++;
			treList.BeginUnboundLoad();
		}

		/// <summary>
		/// When the outermost lock is released, AbsoluteIndex is renumbered in pre-order from 0 and
		/// any deferred selection notification is raised; an unmatched call leaves the count above
		/// zero and holds back both.
		/// </summary>
		protected void EndUpdate()
		{
			treList.EndUnboundLoad();

			m_LockForUpdates--;
			if (m_LockForUpdates == 0)
			{
				int index = 0;
				AdjustItemIndexes(GetRootItem(), ref index);

				// Disparo evento control
				if (Flags.PendingSelectionChanged)
				{
					OnSelectionChanged();
					Flags.PendingSelectionChanged = false;
				}
			}
		}

		/// <summary>
		/// Pre-order numbering with idx shared by reference across subtrees: a root with children A
		/// (with child A1) and B gets root 0, A 1, A1 2, B 3.
		/// </summary>
		private void AdjustItemIndexes(StructItem item, ref int idx)
		{
			if (item != null)
			{
				item.AbsoluteIndex = idx++;
				foreach (StructItem child in item.Items)
				{
					AdjustItemIndexes(child, ref idx);
				}
			}
		}

		#endregion

		#region Commands

		// execute command
		public bool ExecuteCommand(IEditorCommand<StructEditor, StructItem> cmd)
		{
			// With undo support, commands go through the command manager so they are recorded. The
			// exception is a command whose only affected item is the item currently being inserted
			// and edited: it runs directly, and UpdateItemAfterCellEdit later posts one insert
			// command for that item to the history.
			if (m_Settings.SupportUndoRedo)
			{
				if ((Flags.EditingInsertedItem == null) || (cmd.ItemsAffected().Count != 1) || (cmd.ItemsAffected()[0] != Flags.EditingInsertedItem))
					return m_CommandManager.Execute(cmd);
				else
					// es un comando sobre un item recien insertado, no necesito ckear el comando ejecutado
					// porque se especializara en PostCellEdit
					return cmd.Do(this);
			}
			else
			{
				// Without undo support, commands act directly and nothing is recorded.
				return cmd.Do(this);
			}
		}

		// macro command wrappers
		protected void BeginMacroCommand(string description)
		{
			// Brackets the following commands as one macro with this description; skipped entirely
			// when undo is not supported.
			if (m_Settings.SupportUndoRedo)
				m_CommandManager.BeginMacroCommand(description);
		}

		protected void EndMacroCommand()
		{
			if (m_Settings.SupportUndoRedo)
				m_CommandManager.EndMacroCommand();
		}

		/// <summary>
		/// Takes the update lock before opening the macro, and EndUpdateAndMacroCommand closes them
		/// in reverse order, so the macro is finished before indexes are renumbered and deferred
		/// selection events run.
		/// </summary>
		protected void BeginUpdateAndMacroCommand(string description)
		{
			BeginUpdate();
			BeginMacroCommand(description);
		}

		protected void EndUpdateAndMacroCommand()
		{
			EndMacroCommand();
			EndUpdate();
		}

		// save point
		protected void SetSavePoint()
		{
			// Marks the current history position through the command manager, only when undo is
			// supported.
			if (m_Settings.SupportUndoRedo)
				m_CommandManager.SetSavePoint();
		}

		/// <summary>
		/// Recomputes the dirty state from the command manager after each status change and passes
		/// it to the overridable hook.
		/// </summary>
		private void CommandManager_StatusChanged(object sender, EventArgs args)
		{
			UpdateEditorStatus(CommandManager.IsDirty());
		}

		protected virtual void UpdateEditorStatus(bool dirty)
		{
		}

		#endregion

		#region Undo Command

		/// <summary>
		/// Does nothing unless QueryExecuteUndo enables it. While a cell editor is open, undo acts
		/// inside that editor only; otherwise the last history entry is undone under an update lock
		/// and the affected items refresh their nodes.
		/// </summary>
		protected bool ExecuteUndo(CommandData commandData)
		{
			if (!CanExecute(QueryExecuteUndo))
				return false;

			if (IsEditing())
				// este undo es especial, las demas operaciones siempre se hacen sobre items seleccionados
				return ActiveEditor.Undo();

			BeginUpdate();
			try
			{
				IList<StructItem> itemsAffected = m_CommandManager.Undo();
				UpdateItems(itemsAffected);
				return true;
			}
			finally
			{
				EndUpdate();
			}
		}

		/// <summary>
		/// Always returns true and reports availability through status: editor-level undo while
		/// editing, history undo with the next entry's description otherwise, and disabled when
		/// undo support is off or nothing can be undone.
		/// </summary>
		protected virtual bool QueryExecuteUndo(CommandData commandData, ref CommandStatus status)
		{
			if (IsEditing())
			{
				status.Text = Messages.MMUndoEdit;
				status.Enable(ActiveEditor.CanUndo());
			}
			else if (m_Settings.SupportUndoRedo && m_CommandManager.CanUndo())
			{
				status.Text = Messages.FormatMMGenericUndo(m_CommandManager.NextUndo.Description);
				status.Enable(true);
			}
			else
			{
				status.Enable(false);
			}

			return true;
		}

		#endregion

		#region Redo Command

		/// <summary>
		/// Same flow as ExecuteUndo minus the editor-level case, since QueryExecuteRedo disables
		/// redo while a cell is being edited.
		/// </summary>
		protected bool ExecuteRedo(CommandData commandData)
		{
			if (!CanExecute(QueryExecuteRedo))
				return false;

			BeginUpdate();
			try
			{
				IList<StructItem> itemsAffected = m_CommandManager.Redo();
				UpdateItems(itemsAffected);
				return true;
			}
			finally
			{
				EndUpdate();
			}
		}

		protected virtual bool QueryExecuteRedo(CommandData commandData, ref CommandStatus status)
		{
			if (!IsEditing() && m_Settings.SupportUndoRedo && m_CommandManager.CanRedo())
			{
				status.Text = Messages.FormatMMGenericRedo(m_CommandManager.NextRedo.Description);
				status.Enable(true);
			}
			else
			{
				status.Enable(false);
			}

			return true;
		}

		#endregion

		#region Update Items After Undo/Redo Command
		/// <summary>
		/// Refreshes the node of every affected item, then raises a selection change only when one
		/// of them is selected, since only then can listeners' view of the selection differ. Null
		/// or empty lists do nothing.
		/// </summary>
		private void UpdateItems(IList<StructItem> itemsAffected)
		{
			if (itemsAffected != null && itemsAffected.Count > 0)
			{
				// Como no se de a que seccion una descripcion del items cambio, los actualizo todos
				foreach (StructItem item in itemsAffected)
				{
					item.UpdateNode();
				}

				if (Jalnora.Common.Collections.ListUtils.IsIntersectionNonEmpty(itemsAffected, GetSelectedItems()))
					SignalSelectionChanged();
			}
		}

		#endregion

		#region Executable operations with guaranteed update

		/// <summary>
		/// Applies the operation to the selected items that pass its ItemCheck predicate, or to all
		/// selected items when the predicate is null.
		/// </summary>
		protected bool ExecuteOperationSelectedItems(EditorOperation operation)
		{
			List<StructItem> items = GetSelectedItems(operation.ItemCheck);
			return ExecuteOperation(operation, items);
		}

		/// <summary>
		/// Shared driver for bulk operations. It optionally drops items whose ancestor is also
		/// listed, suspends an open editor while remembering its cell and state, runs the operation
		/// on each item inside one update lock and macro, and afterwards reopens the editor on the
		/// same cell if its item is still in the editor. Returns false for a null or empty list and
		/// otherwise whether any item succeeded.
		/// </summary>
		protected bool ExecuteOperation(EditorOperation operation, List<StructItem> items)
		{
			if (items == null || items.Count == 0)
				return false;

			// saco los descendientes de la lista
			if (operation.RemoveDescendants)
			{
				items = RemoveDescendants(items);
				if (items.Count == 0)
					return false;
			}

			StructCell focusedCell = null;
			object editorState = null;

			// save editing state
			if (IsEditing())
			{
				focusedCell = CurrentCell;
				editorState = ActiveEditor.EditorState;

				CloseActiveEditor(EditorCloseAction.SuspendEdit);
			}

			BeginUpdateAndMacroCommand(operation.Description);
			bool executed = false;
			try
			{
				operation.Items = items;
				// ReverseOrder processes the list from the last item to the first, which lets
				// moves and unindents of adjacent items keep their relative order.
				if (!operation.ReverseOrder)
				{
					for (int i = 0; i < items.Count; i++)
					{
						// The |= keeps running the remaining items after a failure; a single
						// success makes the whole operation report success.
						executed |= operation.ExecuteOn(items[i]);
					}
				}
				else
				{
					for (int i = items.Count - 1; i >= 0; i--)
					{
						executed |= operation.ExecuteOn(items[i]);
					}
				}

				// SelectItems skips items whose node is gone, so removed items are not reselected.
				if (operation.SelectAtEnd)
					SelectItems(items);
			}
			finally
			{
				EndUpdateAndMacroCommand();
			}

			// reopen previous editing session
			if ((focusedCell != null) && focusedCell.Item.IsInEditor())	
			{
				// The saved editor state is restored only if the tree actually showed an editor
				// for that cell.
				EditItemCell(focusedCell.Item, focusedCell.Column, true, false);
				if (ActiveEditor != null)
					ActiveEditor.EditorState = editorState;
			}

			return executed;
		}

		#endregion

		#region Insert

		protected bool ExecuteInsertKind(StructItemKind kind)
		{
			return ExecuteInsertKind(kind, true);
		}

		/// <summary>
		/// Inserts at the position the focused item, or the root when nothing is focused, proposes
		/// for this kind; false when the tree is empty.
		/// </summary>
		protected bool ExecuteInsertKind(StructItemKind kind, bool editAfterInsert)
		{
			StructItem item = CurrentItem ?? GetRootItem();
			if (item != null)
			{
				StructPosition position = item.GetInsertPositionFor(kind);
				return ExecuteInsertKind(kind, position, editAfterInsert);
			}

			return false;
		}

		/// <summary>
		/// Creates and initializes the item, lets BeforeInsertItem handlers cancel or change the
		/// position, then inserts through a command. With editAfterInsert and at least one column,
		/// the item is flagged as EditingInsertedItem before the command so ExecuteCommand applies
		/// it directly, and an editor opens on the first column with forceModified; AfterInsertItem
		/// then fires only when that first cell is posted. Otherwise AfterInsertItem fires at once
		/// and the item is selected.
		/// </summary>
		protected bool ExecuteInsertKind(StructItemKind kind, StructPosition insertPosition, bool editAfterInsert)
		{
			if (CanExecuteInsertKind(kind) && insertPosition != StructPosition.Undefined())
			{
				StructItem item = CreateItem(kind, true);

				StructItemCancelableEventArgs args = new StructItemCancelableEventArgs(item, insertPosition);
				OnBeforeInsertItem(args);
				insertPosition = args.Position;

				if (!args.Cancel && insertPosition != StructPosition.Undefined())
				{
					if (editAfterInsert && Columns.Count > 0)
						Flags.EditingInsertedItem = item;

					if (ExecuteCommand(new CmdInsertItem(insertPosition, item)))
					{
						if (editAfterInsert && Columns.Count > 0)
						{
							EditItemCell(item, Columns[0], true, true);
						}
						else
						{
							OnAfterInsertItem(args);
							SelectItem(item);
						}

						return true;
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Inserts the kind the focused item (or root) reports as its default; used by Return,
		/// edit-on-enter and tabbing past the last column.
		/// </summary>
		protected bool ExecuteInsertDefault()
		{
			StructItem item = CurrentItem ?? GetRootItem();
			if (item == null)
				return false;

			StructItemKind kind = item.GetDefaultInsertKind();
			return ExecuteInsertKind(kind);
		}

		/// <summary>
		/// Inserting is blocked while a cell editor is open or the editor is read-only.
		/// </summary>
		protected virtual bool CanExecuteInsertKind(StructItemKind kind)
		{
            return (!IsEditing() && !ReadOnly);
		}

		protected virtual bool CanExecuteInsertDefault()
		{
            return (!IsEditing() && !ReadOnly);
		}

        /// <summary>
        /// Applies an insert to both models: the position becomes a parent node and child index,
        /// the item is added to its parent's Items, and nodes are built for the item and its whole
        /// subtree. No Can check is made here. Index examples: LastChildOf a node with 3 children
        /// gives 3; After a node at index 2 gives 3, Before it gives 2.
        /// </summary>
        protected internal bool InsertItem(StructPosition position, StructItem item)
		{
			StructItem refItem = position.RefItem;

			TreeListNode parentNode = null;
			int childIndex = -1;

			switch (position.RefType)
			{
                // A root insert has no parent item to update and keeps childIndex at -1, so its
                // node is simply appended at the top level.
                case RefTypeEnum.Root:
					parentNode = null;
					break;
                case RefTypeEnum.FirstChildOf:
					parentNode = position.RefItem.TreeNode;
					childIndex = 0;
					break;
                case RefTypeEnum.LastChildOf:
					parentNode = position.RefItem.TreeNode;
					childIndex = parentNode.Nodes.Count;
					break;
                case RefTypeEnum.After:
					parentNode = position.RefItem.TreeNode.ParentNode;
					childIndex = treList.GetNodeIndex(position.RefItem.TreeNode) + 1;
					break;
                case RefTypeEnum.Before:
					parentNode = position.RefItem.TreeNode.ParentNode;
					childIndex = treList.GetNodeIndex(position.RefItem.TreeNode);
					break;
			}

			BeginUpdate();
			try
			{
				if (parentNode != null)
					StructItem.ItemFrom(parentNode).Items.InsertAt(position, item);

				// Nodes are created after the item is placed in its parent's Items, under the
				// update lock, so AbsoluteIndex renumbering at EndUpdate sees the new item.
				InsertTreeNode(parentNode, childIndex, item);
				item.MakeNodeVisible();
				item.ExpandAllNodes();
				return true;
			}
			finally
			{
				EndUpdate();
			}
		}

		protected virtual bool CanInsertItem(StructItem item, StructPosition position)
		{
			return !ReadOnly;
		}

		/// <summary>
		/// Appends a node carrying the item's cell values and moves it to childIndex unless that is
		/// -1. The node's Tag and the item's TreeNode link both ways, and children are appended
		/// recursively in Items order.
		/// </summary>
		private TreeListNode InsertTreeNode(TreeListNode parentNode, int childIndex, StructItem item)
		{
			TreeListNode node = treList.AppendNode(item.Cells.Values, parentNode);
			if (childIndex != -1) treList.SetNodeIndex(node, childIndex);
			node.Tag = item;
			item.TreeNode = node;
			item.UpdateNodeImageIndex();

			foreach (StructItem childItem in item.Items)
			{
				InsertTreeNode(node, -1, childItem);
			}

			return node;
		}
		#endregion

		#region Edit

		/// <summary>
		/// Opens the editor on the focused cell without forcing selection or the modified state.
		/// </summary>
		protected bool ExecuteEdit()
		{
			return EditCurrentCell(false);
		}

		protected virtual bool CanExecuteEdit()
		{
			StructCell cell = CurrentCell;
			return (cell != null) && CanEditCell(cell.Item, cell.Column);
		}

		/// <summary>
		/// forceModified marks the editor modified so a later PostEdit posts it even when nothing
		/// was typed; new items use this so their first cell is always posted.
		/// </summary>
		protected internal bool EditCurrentCell(bool forceModified)
		{
			return EditItemCell(CurrentItem, CurrentColumn, false, forceModified);
		}

		/// <summary>
		/// Returns false without side effects when the cell cannot be edited. Otherwise an open
		/// editor is suspended without posting, focus moves to the cell, the selection optionally
		/// becomes just this item, and the tree is asked to show its editor, which runs
		/// treList_ShowingEditor.
		/// </summary>
		protected bool EditItemCell(StructItem item, StructColumn column, bool forceSelection, bool forceModified)
		{
			if (item == null || !CanEditCell(item, column))
				return false;

            if (IsEditing())
                CloseActiveEditor(EditorCloseAction.SuspendEdit);

            CurrentItem = item;
            CurrentColumn = column;

            if (forceSelection)
                SelectItem(item);

            treList.ShowEditor();

            // ActiveEditor stays null when the tree declined to open an editor, so forceModified
            // is then dropped.
            if (ActiveEditor != null)
            {
                if (forceModified)
                    ActiveEditor.IsModified = true;
            }

			return true;
		}

		protected virtual bool CanEditItem(StructItem item)
		{
			return !ReadOnly && item.CanEdit();
		}

		/// <summary>
		/// A cell is editable only when the item is (not read-only, item allows editing), the item
		/// allows this column, and the cell can be both read and written.
		/// </summary>
		protected virtual bool CanEditCell(StructItem item, StructColumn column)
		{
			return (item != null) && (column != null) && CanEditItem(item)
				&& item.CanEditCell(column) && item.Cells[column].CanRead() && item.Cells[column].CanWrite();
		}

		/// <summary>
		/// Supplies the repository item the tree should use for each cell, chosen by GetItemEditor;
		/// ignored while the editor is being disposed.
		/// </summary>
		private void treList_CustomNodeCellEdit(object sender, GetCustomNodeCellEditEventArgs e)
		{
			if (e.Node == null)
				return;

			if (Flags.Finalizing)
				return;

			StructItem item = StructItem.ItemFrom(e.Node);
			StructCell cell = item.Cells[StructColumn.ColumnFrom(e.Column)];

			if (cell.CanRead())
			{
				StructItemEditor itemEditor = GetItemEditor(item, cell);
				if (itemEditor != null)
					e.RepositoryItem = itemEditor.RepositoryItem;
			}
			else
			{
				// para que no quede el editor abierto cuando pasan a readonly
				e.RepositoryItem = null;
			}
		}

		/// <summary>
		/// Lookup order: an editor registered for this item kind and column name; the property
		/// combobox when ItemPropertyHelper asks for it; then by value type (enum to combobox, bool
		/// to checkbox, int to numeric, Image subclasses to image); text for all else, including a
		/// null type. Only exactly int maps to numeric, so long or decimal values get the text
		/// editor.
		/// </summary>
		protected virtual StructItemEditor GetItemEditor(StructItem item, StructCell cell)
		{
			StructItemEditor itemEditor;

			// busco por colname+itemkind
			itemEditor = m_ItemEditors.Get(item.Kind.Id, cell.Column.Name);
			if (itemEditor != null)
				return itemEditor;

			if (ItemPropertyHelper.UseCombobox(cell))
				return m_ItemEditors.Get(ComboboxPropertyItemEditor.Key);

			// y para todos los items por el tipo de dato
			Type type = cell.ValueType;
			if (type != null)
			{
				if (type.IsEnum)
					return m_ItemEditors.Get(ComboboxItemEditor.Key);

				if (type == typeof(bool))
					return m_ItemEditors.Get(CheckboxItemEditor.Key);

				if (type == typeof(int))
					return m_ItemEditors.Get(NumericItemEditor.Key);

                if (type.IsSubclassOf(typeof(Image)))
                    return m_ItemEditors.Get(ImageItemEditor.Key);
			}

			// de otra forma editamos siempre como texto
			return m_ItemEditors.Get(TextItemEditor.Key);
		}

		/// <summary>
		/// Null unless an item is focused and the current cell is editable.
		/// </summary>
		protected internal StructItemEditor GetCurrentCellItemEditor()
		{
			if (CurrentItem != null && CurrentCell != null && CanEditCell(CurrentItem, CurrentColumn))
			{
				return GetItemEditor(CurrentItem, CurrentCell);
			}

			return null;
		}

		/// <summary>
		/// Runs before the tree opens an editor: cancels it for cells that cannot be edited,
		/// otherwise records which item editor owns it and lets that editor prepare for the cell.
		/// </summary>
		private void treList_ShowingEditor(object sender, CancelEventArgs e)
		{
			if (CanEditCell(CurrentItem, CurrentColumn))
			{
				ActiveEditor = GetItemEditor(CurrentItem, CurrentCell);
				ActiveEditor.ActivatingEditor(CurrentCell);
			}
			else
			{
				m_ActiveEditor = null;
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Hands the live tree editor to the item editor and records whether the cell is required
		/// and empty at open time. Only then does HiddenEditor post a cancelled edit of a
		/// just-inserted item, and posting that empty value deletes the item.
		/// </summary>
		private void treList_ShownEditor(object sender, EventArgs e)
		{
			ActiveEditor.ActivatedEditor(CurrentCell, treList.ActiveEditor);
			Flags.PostItemOnCancel = ShoudKillItemOnCellValue(CurrentCell, CurrentCell.Value);
		}

		/// <summary>
		/// Posts the edited value through PostCellEdit during the tree's validation; any exception
		/// becomes an invalid result with its message. Skipped when no item is focused or the
		/// focused item is the one whose node is being refreshed.
		/// </summary>
		private void treList_ValidatingEditor(object sender, BaseContainerValidateEditorEventArgs e)
		{
			if (CurrentItem == null || CurrentItem == Flags.UpdatingItem)
				return;

			bool valid = true;
			string errorText = string.Empty;

			try
			{
				PostCellEdit(CurrentItem, CurrentCell, e.Value);
			}
			catch (ValidationException ex)
			{
				valid = false;
				// Validation failures combine the exception message with the error text of its
				// output.
				errorText = ex.Message + ": " + ex.Output.ErrorText;
			}
			catch (Exception ex)
			{
				valid = false;
				errorText = ex.Message;
			}

			if (!valid)
			{
				e.Valid = false;
				e.ErrorText = errorText;

				if (e.ErrorText == string.Empty)
				{
					// Solo p/prevenir un error. Todos los errores de validacion deberian estar en el ValidationException handler
					e.ErrorText = Messages.FormatMEGenericInvalid(CurrentItem.Kind.Description, CurrentCell.Column.Description);
				}
			}
		}

		/// <summary>
		/// Lets the cell refresh its node cell after the tree changes a value, marking the item as
		/// being updated so value-changed events raised by that refresh are ignored.
		/// </summary>
		private void treList_CellValueChanged(object sender, CellValueChangedEventArgs e)
		{
			StructItem item = StructItem.ItemFrom(e.Node);
			if (item == null || (item == Flags.UpdatingItem))
				return;

			StructCell cell = item.Cells[StructColumn.ColumnFrom(e.Column)];
			try
			{
				Flags.UpdatingItem = item;
				cell.UpdateNodeCell();
			}
			finally
			{
				Flags.UpdatingItem = null;
			}
		}
		#endregion

		#region IEditor Finish Edit Events

		private void treList_HiddenEditor(object sender, EventArgs e)
		{
			// Deactivates and forgets the item editor first, so IsEditing is already false for
			// anything the post below triggers.
			ActiveEditor.DeactivatedEditor(CurrentCell);
			ActiveEditor = null;

			// si estoy en el killing, en el hidding no necesito reasignar
			if (Flags.KillingInsertedItem == CurrentItem)
				return;

			// If i'm editing a inserted item (EditingInsertedItem) and i'm exiting its editor (item == FocusedItemCell)
			// and the edition was canceled (DevExpress notification) then I have to post last known value
			// to keep effects of treList_ValidatingEditor procedure in case it have failed.
			if ((Flags.PostingItemCell != CurrentCell) && (Flags.EditingInsertedItem == CurrentItem) && Flags.PostItemOnCancel)
				PostCellEdit(CurrentItem, CurrentCell, CurrentCell.Value);
		}

		private void PostCellEdit(StructItem item, StructCell cell, object value)
		{
			// PostCellEdit
			// ------------
			// is executed from
			// 1. treList_ValidatingEditor: to perfom General Items Validations, Cells and General Items Updates
			// 2. treList_HiddenEditor: to assure post the item, when item is a new inserted item.

			// Al iniciar un nuevo PostCellEdit no hay aun un cell siendo actualizado con PostCellEdit
			Flags.PostedItemCell = null;

			// A required cell left empty deletes the item, when it can be deleted, instead of
			// storing the value; otherwise the value is validated, which throws on failure, then
			// applied, and selection listeners are notified.
			if (ShoudKillItemOnCellValue(cell, value) && item.CanDelete())
			{
				KillItemAfterCellEdit(item, cell);
			}
			else
			{
				ValidateCellEdit(item, cell, value);
				UpdateItemAfterCellEdit(item, cell, value);
				SignalSelectionChanged();
			}

			// No hace falta poner SetSavePoint aqui porque en cualquier caso se especializara el creacion o el exec del command
			// y se notificara el change
			Flags.EditingInsertedItem = null;
			// PostedItemCell stays null when validation threw, which CloseActiveEditor reads as
			// the post having failed.
			Flags.PostedItemCell = cell;
		}

		/// <summary>
		/// Checks uniqueness first and asks BeforeEditItem handlers only when that passed; a
		/// handler rejects by clearing Valid. Any rejection is thrown as a GxException with the
		/// error text, which treList_ValidatingEditor turns into an invalid editor.
		/// </summary>
		private void ValidateCellEdit(StructItem item, StructCell cell, object value)
		{
			StructItemValidateEditArgs args;

			args = new StructItemValidateEditArgs(item, cell, value);

			ValidateUniqueCellValue(args);

			if (args.Valid)
			{
				OnBeforeEditItem(args);
			}

			if (!args.Valid)
				throw new GxException(args.ErrorText);
		}

		/// <summary>
		/// Picks the scope from the column's uniqueness flags in priority order: all items, same
		/// kind, same-kind siblings, all siblings; sibling scopes need a parent, so an item without
		/// one is not checked by them. Only the text part of the value is compared,
		/// case-insensitively with the invariant culture, against each other item's displayed text;
		/// a null value compares as empty. Entering "Name" where another item in scope shows "name"
		/// fails.
		/// </summary>
		protected bool ValidateUniqueCellValue(StructItemValidateEditArgs args)
		{
			IEnumerable<StructItem> items = null;

			if (args.Cell.Column.IsValueUniqueAmongAll)
			{
				items = GetAllItems();
			}
			else if (args.Cell.Column.IsValueUniqueAmongKindred)
			{
				items = GetAllItems(args.Item.Kind);
			}
			else if (args.Cell.Column.IsValueUniqueAmongKindredSiblings && (args.Item.Parent != null))
			{
				items = args.Item.Parent.GetItems(args.Item.Kind);
			}
			else if (args.Cell.Column.IsValueUniqueAmongSiblings && (args.Item.Parent != null))
			{
				items = args.Item.Parent.Items;
			}

			if (items != null)
			{
				// cogemos la primera parte, sin la definicion inline
				string value = (args.Value != null) ? args.Value.ToString() : string.Empty;

				string text, inlineDefinition;
				Jalnora.Common.Helpers.Strings.Format.ParseInlineDefinition(value, out text, out inlineDefinition);

				foreach (StructItem item in items)
				{
					if (item != args.Item && string.Equals(text, item.Cells[args.Cell.Column].Text, StringComparison.InvariantCultureIgnoreCase))
					{
						args.Valid = false;
						args.ErrorText = Messages.FormatMEDuplicateCellValue(args.Item.Kind, args.Cell.Column.Description, text);
						return false;
					}
				}
			}
	
			return true;
		}

		/// <summary>
		/// PostingItemCell marks the cell being posted so HiddenEditor does not post it again. A
		/// just-inserted item gets the value set directly, AfterInsertItem fires, and one insert
		/// command is posted to the history without running it; any other item changes through an
		/// edit-cell command inside a macro, followed by AfterEditItem.
		/// </summary>
		private void UpdateItemAfterCellEdit(StructItem item, StructCell cell, object value)
		{
			Flags.PostingItemCell = cell;
			try
			{
				if (item == Flags.EditingInsertedItem)
				{
					item.SetCellValue(cell.Column, value);
					OnAfterInsertItem(new StructItemEventArgs(item));

					// Post instead of executing
					m_CommandManager.PostExecutedCommand(new CmdInsertItem(item.GetPosition(), item));

					item.UpdateNode();
				}
				else
				{
					StructCommand command = new CmdEditItemCell(item, cell, value);

					BeginMacroCommand(command.Description);
					try
					{
						ExecuteCommand(command);
						OnAfterEditItem(new StructItemCellEventArgs(item, cell, value));
						item.UpdateNode();
					}
					finally
					{
						EndMacroCommand();
					}
				}
			}
			finally
			{
				Flags.PostingItemCell = null;
			}
		}

		/// <summary>
		/// A just-inserted item is removed directly, with KillingInsertedItem set so HiddenEditor
		/// skips its own post, and the removal is not recorded as a command; other items are
		/// deleted through a command.
		/// </summary>
		private void KillItemAfterCellEdit(StructItem item, StructCell cell)
		{
			if (item == Flags.EditingInsertedItem)
			{
				Flags.KillingInsertedItem = item;
				try
				{
					DeleteItem(item);
				}
				finally
				{
					Flags.KillingInsertedItem = null;
				}
			}
			else
			{
				ExecuteCommand(new CmdDeleteItem(item));
			}
		}

		/// <summary>
		/// True when the cell requires a value and the value is null or renders as an empty string;
		/// whitespace counts as a value.
		/// </summary>
		private static bool ShoudKillItemOnCellValue(StructCell cell, object value)
		{
			return cell.IsValueRequired() && ((value == null) || (value.ToString() == string.Empty));
		}

		/// <summary>
		/// Paired calls around a node refresh: the update lock plus UpdatingItem make the
		/// validating and value-changed handlers ignore events for that item.
		/// </summary>
		internal void BeginUpdateItemNode(StructItem item)
		{
			BeginUpdate();
			Flags.UpdatingItem = item;
		}

		internal void EndUpdateItemNode(StructItem item)
		{
			Flags.UpdatingItem = null;
			EndUpdate();
		}

		#endregion

		#region Editor Helpers

		/// <summary>
		/// PostEdit posts a modified editor through the tree, which runs validation and
		/// PostCellEdit, and returns false with the editor left open when nothing was posted; an
		/// unmodified editor is just closed. SuspendEdit hides the editor with PostItemOnCancel
		/// cleared for the moment. Any other action simply hides it. Nothing happens when
		/// CloseEditorOnLostFocus is off.
		/// </summary>
		protected internal bool CloseActiveEditor(EditorCloseAction closeAction)
		{
			if (!CloseEditorOnLostFocus)
				return false;

			if (closeAction == EditorCloseAction.PostEdit)
			{
				if (IsEditing() && ActiveEditor.IsModified)
				{
					StructCell currentCell = CurrentCell;

					treList.PostEditor();

					if (Flags.PostedItemCell == null)
						// Then editor stays opened
						return false;
				}

				treList.CloseEditor();
			}
			else if (closeAction == EditorCloseAction.SuspendEdit)
			{
				bool postItemOnCancel = Flags.PostItemOnCancel;
				try
				{
					// so that treList_HiddenEditor does not trigger a PostCellEdit
					Flags.PostItemOnCancel = false;

					treList.HideEditor();
				}
				finally
				{
					Flags.PostItemOnCancel = postItemOnCancel;
				}
			}
			else
			{
				treList.HideEditor();
				return true;
			}

			return true;
		}
		#endregion

		#region Delete
		/// <summary>
		/// Deletes the selected deletable items as one macro; SelectAtEnd is off because the
		/// deleted items no longer have nodes to select.
		/// </summary>
		protected bool ExecuteDeleteSelected(CommandData commandData)
		{
			EditorOperation operation = new EditorOperation(Messages.MMDeleteSelected, new Predicate<StructItem>(CanDeleteItem), new ItemOperation(ExecuteDeleteItem));
			operation.SelectAtEnd = false;
			return ExecuteOperationSelectedItems(operation);
		}

		/// <summary>
		/// Enabled only when not read-only, not editing, and at least one selected item can be
		/// deleted.
		/// </summary>
		protected virtual bool QueryExecuteDeleteSelected(CommandData commandData, ref CommandStatus status)
		{
			status.Enable(!ReadOnly && !IsEditing() && (GetSelectedItems(CanDeleteItem).Count > 0));
			return true;
		}

		/// <summary>
		/// BeforeDeleteItem can cancel; AfterDeleteItem fires only when the delete command succeeds
		/// and receives the same args, holding the item's position from before deletion.
		/// </summary>
		protected bool ExecuteDeleteItem(StructItem item)
		{
			StructItemCancelableEventArgs args = new StructItemCancelableEventArgs(item, item.GetPosition());
			OnBeforeDeleteItem(args);
			if (!args.Cancel)
			{
				if (ExecuteCommand(new CmdDeleteItem(item)))
				{
					OnAfterDeleteItem(args);
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Removes the item's node from the tree, detaches the item from its parent and clears
		/// TreeNode on the item and its whole subtree. The item keeps its children and data, so
		/// RepositionItem can insert it again.
		/// </summary>
		protected internal bool DeleteItem(StructItem item)
		{
			BeginUpdate();
			try
			{
				treList.DeleteNode(item.TreeNode);
				if (item.Parent != null)
					item.Parent.Items.Remove(item);

				UnlinkTreeNode(item);
				return true;
			}
			finally
			{
				EndUpdate();
			}
		}

		private void UnlinkTreeNode(StructItem item)
		{
			item.TreeNode = null;
			foreach (StructItem childItem in item.Items)
			{
				UnlinkTreeNode(childItem);
			}
		}

		protected virtual bool CanDeleteItem(StructItem item)
		{
			return !ReadOnly && item.CanDelete();
		}
		#endregion

		#region Indent/Unindent

		protected bool ExecuteIndentSelected(CommandData commandData)
		{
			EditorOperation operation = new EditorOperation(Messages.MMIndentSelected, new Predicate<StructItem>(CanIndent), new ItemOperation(ExecuteIndentItem));
			return ExecuteOperationSelectedItems(operation);
		}

		protected virtual bool QueryExecuteIndentSelected(CommandData commandData, ref CommandStatus status)
		{
			status.Enable(!ReadOnly && m_Settings.SupportIndent && (GetSelectedItems(CanIndent).Count > 0));
			return true;
		}

		/// <summary>
		/// Finds a new parent among the siblings, or lets the subclass create one, which is
		/// inserted at the item's current position through a command; then moves the item to the
		/// position found, defaulting to the new parent's last child.
		/// </summary>
		protected bool ExecuteIndentItem(StructItem item)
		{
			if (CanIndent(item))
			{
				StructPosition position = null;
				StructItem newParentItem = FindParentFor(item, ref position);

				// si no me lo dan
				if (newParentItem == null)
				{
					// Cada editor decide el procedimiento de creacion
					newParentItem = CreateParentFor(item, ref position);

					if (newParentItem == null || !ExecuteCommand(new CmdInsertItem(item.GetPosition(), newParentItem)))
						return false;
				}

				// si no me lo dan
				if (position == null)
					position = StructPosition.LastChildOf(newParentItem);

				return ExecuteRepositionItem(item, position);
			}

			return false;
		}

		// He defacto virtual
		protected virtual StructItem FindParentFor(StructItem item, ref StructPosition newPosition)
		{
			// Buscamos primero con prioridad el elemento anterior
			for (int i = item.Index - 1; i >= 0; i--)
			{
				// Scans backwards first so the nearest previous sibling that accepts the item's
				// kind wins; for siblings A, B, X, C, indenting X tries B, then A, then C.
				StructItem sibling = item.Parent.Items[i];
				if (CanReparentTo(item, sibling, ref newPosition))
					return sibling;
			}

			// Pero puede ser que el superior no pueda anidar el tipo
			for (int i = item.Index + 1; i < item.Parent.Items.Count; i++)
			{
				StructItem sibling = item.Parent.Items[i];
				if (CanReparentTo(item, sibling, ref newPosition))
					return sibling;
			}

			return null;
		}
		/// <summary>
		/// Unindents bottom-up so selected siblings keep their order: with A and B under P, B goes
		/// right after P, then A goes right after P, leaving P, A, B.
		/// </summary>
		protected bool ExecuteUnindentSelected(CommandData commandData)
		{
			EditorOperation operation = new EditorOperation(Messages.MMUnindentSelected, new Predicate<StructItem>(CanUnindent), new ItemOperation(ExecuteUnindentItem));
			operation.ReverseOrder = true;
			return ExecuteOperationSelectedItems(operation);
		}

		protected virtual bool QueryExecuteUnindentSelected(CommandData commandData, ref CommandStatus status)
		{
			status.Enable(!ReadOnly && m_Settings.SupportIndent && (GetSelectedItems(CanUnindent).Count > 0));
			return true;
		}

		/// <summary>
		/// Moves the item to just after its current parent, provided the grandparent accepts its
		/// kind; the position CanReparentTo returns is used only for that test.
		/// </summary>
		protected bool ExecuteUnindentItem(StructItem item)
		{
			if (CanUnindent(item))
			{
				StructItem newParentItem = item.Parent.Parent;
				StructPosition position = StructPosition.After(item.Parent);

				StructPosition reparentPosition = null;
				if (CanReparentTo(item, newParentItem, ref reparentPosition))
					return ExecuteRepositionItem(item, position);
			}

			return false;
		}

		// He defacto virtual
		protected virtual StructItem CreateParentFor(StructItem item, ref StructPosition newPosition)
		{
			// The base editor creates no parents, so indenting succeeds only when a sibling can
			// take the item.
			return null;
		}

		protected virtual bool CanIndent(StructItem item)
		{
			return !ReadOnly && m_Settings.SupportIndent && item.CanIndent();
		}

		protected virtual bool CanUnindent(StructItem item)
		{
			return !ReadOnly && m_Settings.SupportIndent && item.CanUnindent();
		}

		/// <summary>
		/// Asks the candidate where it would insert this kind and accepts only if that position
		/// lies inside the candidate, returning it through newPosition; a null candidate is
		/// refused.
		/// </summary>
		protected virtual bool CanReparentTo(StructItem item, StructItem newParent, ref StructPosition newPosition)
		{
			if (newParent != null)
			{
				StructPosition insertPosition = newParent.GetInsertPositionFor(item.Kind);
				if (insertPosition.IsDescendantOf(newParent))
				{
					newPosition = insertPosition;
					return true;
				}
			}

			return false;
		}
		#endregion

		#region Move Up/Down

		/// <summary>
		/// Each item moves one step above its previous sibling; an item whose previous sibling is
		/// also being moved stays put, so a block moves together: siblings C, A, B with A and B
		/// selected become A, B, C.
		/// </summary>
		protected bool ExecuteMoveUpSelected(CommandData commandData)
		{
			EditorOperation operation = new EditorOperation(Messages.MMMoveUpSelected, null, new ItemOperationInContext(ExecuteMoveUpItem));
			return ExecuteOperationSelectedItems(operation);
		}

		protected virtual bool QueryExecuteMoveUpSelected(CommandData commandData, ref CommandStatus status)
		{
			if (!ReadOnly && m_Settings.SupportReorder)
			{
				List<StructItem> items = GetSelectedItems();
				// With several items selected it is enabled without checking siblings; a single
				// item needs a previous sibling.
				status.Enable((items.Count > 1) || ((items.Count == 1) && (items[0].PreviousSibling != null)));
			}
			else
			{
				status.Enable(false);
			}

			return true;
		}

		protected bool ExecuteMoveUpItem(StructItem item, EditorOperation contextOperation)
		{
			StructItem prevSibling = item.PreviousSibling;

			if (prevSibling == null || contextOperation.Items.Contains(prevSibling))
				return false;

			return ExecuteRepositionItem(item, StructPosition.Before(prevSibling));
		}

		/// <summary>
		/// Runs bottom-up for the same reason as move up: siblings A, B, C with A and B selected
		/// first move B after C (A, C, B), then A after C, giving C, A, B.
		/// </summary>
		protected bool ExecuteMoveDownSelected(CommandData commandData)
		{
			EditorOperation operation = new EditorOperation(Messages.MMMoveDownSelected, null, new ItemOperationInContext(ExecuteMoveDownItem));
			operation.ReverseOrder = true;
			return ExecuteOperationSelectedItems(operation);
		}

		protected virtual bool QueryExecuteMoveDownSelected(CommandData commandData, ref CommandStatus status)
		{
			if (!ReadOnly && m_Settings.SupportReorder)
			{
				List<StructItem> items = GetSelectedItems();
				status.Enable((items.Count > 1) || ((items.Count == 1) && (items[0].NextSibling != null)));
			}
			else
			{
				status.Enable(false);
			}

			return true;
		}

		protected bool ExecuteMoveDownItem(StructItem item, EditorOperation contextOperation)
		{
			StructItem nextSibling = item.NextSibling;

			if (nextSibling == null || contextOperation.Items.Contains(nextSibling))
				return false;

			return ExecuteRepositionItem(item, StructPosition.After(nextSibling));
		}
		#endregion

		#region Move
		/// <summary>
		/// Moves by removing the item's nodes and inserting it again at the new position; the item
		/// object, its children and data are kept and only the nodes are rebuilt.
		/// </summary>
		internal protected void RepositionItem(StructItem item, StructPosition newPosition)
		{
			if (DeleteItem(item))
			{
				InsertItem(newPosition, item);
			}
		}

		/// <summary>
		/// Undefined positions are refused up front; BeforeRepositionItem can cancel or change the
		/// target, and AfterRepositionItem receives both the position before the move and the final
		/// one.
		/// </summary>
		private bool ExecuteRepositionItem(StructItem item, StructPosition newPosition)
		{
			if (newPosition == StructPosition.Undefined())
				return false;

			StructItemCancelableEventArgs args = new StructItemCancelableEventArgs(item, newPosition);

			OnBeforeRepositionItem(args);

			if (!args.Cancel && (args.Position != StructPosition.Undefined()))
			{
				StructPosition oldPosition = item.GetPosition();

				newPosition = args.Position;

				if (ExecuteCommand(new CmdRepositionItem(item, newPosition)))
				{
					StructItemRepositionEventArgs afterArgs = new StructItemRepositionEventArgs(item, oldPosition, newPosition);
					OnAfterRepositionItem(afterArgs);
					return true;
				}
			}

			return false;
		}
		#endregion

		#region DragDrop

		/// <summary>
		/// Remembers where a plain left press happened so MouseMove can tell a drag from a click.
		/// </summary>
		private void treList_MouseDown(object sender, MouseEventArgs e)
		{
			if (!ReadOnly && Settings.SupportDrag && (e.Button == MouseButtons.Left) && (ModifierKeys == Keys.None))
			{
				m_DragStartHitInfo = treList.CalcHitInfo(new Point(e.X, e.Y));
			}
		}

		private void treList_MouseMove(object sender, MouseEventArgs e)
		{
			// Moving with no button down forgets the press, so a stale press point cannot start a
			// drag later.
			if (e.Button == MouseButtons.None)
			{
				m_DragStartHitInfo = null;
			}

			if (!ReadOnly && Settings.SupportDrag && (e.Button == MouseButtons.Left) && (m_DragStartHitInfo != null) && (m_DragStartHitInfo.Node != null))
			{
				// A drag starts once the pointer leaves a rectangle of twice the system drag size
				// centred on the press point. With a 4 by 4 drag size and a press at (100, 50),
				// the rectangle spans 96 to 104 by 46 to 54, so moving to (105, 50) starts the
				// drag.
				Size dragSize = SystemInformation.DragSize;
				Rectangle dragRectangle = new Rectangle(m_DragStartHitInfo.MousePoint.X - dragSize.Width, m_DragStartHitInfo.MousePoint.Y - dragSize.Height, dragSize.Width * 2, dragSize.Height * 2);

				if (!dragRectangle.Contains(new Point(e.X, e.Y)))
				{
					// The payload carries the selected items' text for other applications and,
					// when the selection has a single top-level item, that item for drops on
					// StructEditor trees.
					DataObject data = new DataObject();
					DragItems(data, GetSelectedItems());

					TreeList.DoDragDrop(data, DragDropEffects.Move | DragDropEffects.Copy);
				}
			}
		}

		private void treList_BeforeDragNode(object sender, BeforeDragNodeEventArgs e)
		{
			// Turns off the tree's built-in node dragging, which MouseMove replaces.
			e.CanDrag = false; // we control dragginf for all type of selected items (ItemCell)
		}

		/// <summary>
		/// Takes the dragged item, or failing that the kind found in the data, and the item under
		/// the pointer (or the root), and lets GetDropEffect choose the effect.
		/// </summary>
		private void treList_DragOver(object sender, DragEventArgs e)
		{
			StructItem draggedItem = GetDraggedItem(e.Data);

			StructItemKind draggedKind;
			if (draggedItem != null)
				draggedKind = draggedItem.Kind;
			else
				draggedKind = GetDraggedDataKind(e.Data);

			StructItem dropPosition = GetDropPointItem(e);

			e.Effect = GetDropEffect(dropPosition, draggedItem, draggedKind, e.AllowedEffect);
		}

		/// <summary>
		/// Move is offered for an item from this editor when reordering is on and the target is
		/// neither the item nor inside it and accepts its kind; Copy for an item from another
		/// editor whose kind the target accepts; the allowed effects for kind-only data. Read-only
		/// editors and a missing target refuse every drop.
		/// </summary>
		private DragDropEffects GetDropEffect(StructItem dropPosition, StructItem draggedItem, StructItemKind draggedKind, DragDropEffects allowedEffect)
		{
			if (!ReadOnly)
			{
				if (dropPosition == null)
					return DragDropEffects.None;

				if (draggedItem != null && (draggedItem.Editor == this) && draggedItem.IsInEditor() && Settings.SupportReorder) // Doing "Move" operation
				{
					if (draggedItem == dropPosition)
						return DragDropEffects.None;

					if (dropPosition.IsDescendandOf(draggedItem))
						return DragDropEffects.None;
					
					if ((draggedItem.Editor == this) && (dropPosition.GetInsertPositionFor(draggedItem.Kind) == StructPosition.Undefined()))
						return DragDropEffects.None;

					return (allowedEffect & DragDropEffects.Move);
				}
				else if ((draggedItem != null) && (draggedKind != StructItemKind.None) && (draggedItem.Editor != this) && (dropPosition.GetInsertPositionFor(draggedKind) != StructPosition.Undefined())) // Copying a item from another editor
				{
					return allowedEffect & DragDropEffects.Copy;
				}
				else if ((draggedItem == null) && (draggedKind != StructItemKind.None) && (dropPosition.GetInsertPositionFor(draggedKind) != null)) // To InsertDrop in other (not StructEditor) editor (eg: from toolbox, from other application)
				{
					return allowedEffect;
				}
			}

			return DragDropEffects.None;
		}

		/// <summary>
		/// Reads the item DragItems stores under this format name; null for foreign data or when
		/// several top-level items were dragged.
		/// </summary>
		private static StructItem GetDraggedItem(IDataObject dataObject)
		{
			return dataObject.GetData("StructEditor.StructItem") as StructItem;
		}

		private void treList_DragDrop(object sender, DragEventArgs e)
		{
			DropData(GetDropPointItem(e), e.Data);
		}

		/// <summary>
		/// Drag events give screen coordinates; empty space under the pointer falls back to the
		/// root item.
		/// </summary>
		private StructItem GetDropPointItem(DragEventArgs e)
		{
			StructItem dropPosition = ItemFromScreenPoint(new Point(e.X, e.Y));

			if (dropPosition == null)
				dropPosition = GetRootItem();

			return dropPosition;
		}

		private StructItem ItemFromPoint(Point pt)
		{
			TreeListNode node = treList.CalcHitInfo(pt).Node;

			if (node != null)
				return StructItem.ItemFrom(node);

			return null;
		}

		private StructCell CellFromPoint(Point pt)
		{
			TreeListHitInfo hitInfo = treList.CalcHitInfo(pt);

			StructItem item = StructItem.ItemFrom(hitInfo.Node);
			StructColumn column = StructColumn.ColumnFrom(hitInfo.Column);

			if (item != null && column != null)
				return item.Cells[column];

			return null;
		}

		private StructItem ItemFromScreenPoint(Point pt)
		{
			return ItemFromPoint(treList.PointToClient(pt));
		}

		protected virtual void DragItems(IDataObject dataObject, List<StructItem> list)
		{
			string text = string.Join(Environment.NewLine, list.ConvertAll<string>(delegate(StructItem item) { return item.Text; }).ToArray());
			dataObject.SetData(DataFormats.UnicodeText, text);

			List<StructItem> roots = RemoveDescendants(list);
			if (roots.Count == 1)
				dataObject.SetData("StructEditor.StructItem", roots[0]);
		}

		/// <summary>
		/// Kind of the dragged data: the single dragged item's kind, else the first item of a list
		/// stored under a second format name, else None, which GetDropEffect treats as not
		/// droppable.
		/// </summary>
		protected virtual StructItemKind GetDraggedDataKind(IDataObject dataObject)
		{
			StructItem item = GetDraggedItem(dataObject);
			if (item != null)
				return item.Kind;

			List<StructItem> list = dataObject.GetData("StructEditor.StructItems") as List<StructItem>;
			if ((list != null) && (list.Count > 0))
				return list[0].Kind;

			return StructItemKind.None;
		}

		/// <summary>
		/// Handles only moves within this editor whose target accepts the item's kind, returning
		/// false otherwise so overrides can handle copies and foreign data.
		/// </summary>
		protected virtual bool DropData(StructItem dropOver, System.Windows.Forms.IDataObject data)
		{
			if (!ReadOnly)
			{
				// move
				StructItem draggedItem = GetDraggedItem(data);
				if (draggedItem != null && (draggedItem.Editor == this) && (dropOver.GetInsertPositionFor(draggedItem.Kind) != StructPosition.Undefined()))
				{
					List<StructItem> items = new List<StructItem>();
					items.Add(draggedItem);

					DropItems(dropOver, items);

					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Each item is repositioned to where the drop target would insert its kind, all inside one
		/// update lock and one macro.
		/// </summary>
		protected virtual void DropItems(StructItem dropOver, IList<StructItem> items)
		{
			BeginUpdateAndMacroCommand("Drag & Drop");
			try
			{
				foreach (StructItem item in items)
				{
					StructPosition position = dropOver.GetInsertPositionFor(item.Kind);
					ExecuteRepositionItem(item, position);
				}
			}
			finally
			{
				EndUpdateAndMacroCommand();
			}
		}

		#endregion

		#region SelectAll

		/// <summary>
		/// Selects every item from the root down; focus moves to the root only when it is not
		/// already on an item.
		/// </summary>
		protected bool ExecuteSelectAll(CommandData commandData)
		{
			if (!CanExecute(QueryExecuteSelectAll))
				return false;

			SelectItems(new List<StructItem>(GetAllItems()));
			return true;
		}

		/// <summary>
		/// Select all is always enabled.
		/// </summary>
		protected virtual bool QueryExecuteSelectAll(CommandData commandData, ref CommandStatus status)
		{
			status.State = CommandState.Enabled;
			return true;
		}
		#endregion

		#region Clone and Copy Item

		protected StructItem CloneItem(StructItem item)
		{
			return item;
		}
		#endregion

		#region Utilitary for EditorOperations

		/// <summary>
		/// Keeps only items with no ancestor in the list, in input order, by testing each pair; [P,
		/// a child of P, Q] gives [P, Q].
		/// </summary>
		protected static List<StructItem> RemoveDescendants(List<StructItem> items)
		{
			List<StructItem> roots = new List<StructItem>();

			for (int i = 0; i < items.Count; i++)
			{
				StructItem item = items[i];
				bool isRoot = true;
				for (int j = 0; (j < items.Count) && isRoot != false; j++)
				{
					if ((i != j) && item.IsDescendandOf(items[j]))
						isRoot = false;
				}

				if (isRoot)
					roots.Add(item);
			}

			return roots;
		}

		#endregion

		#region Paints

		/// <summary>
		/// Lets CustomizeCellDraw adjust the appearance of cells that belong to an item and a known
		/// column.
		/// </summary>
		private void treList_NodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
		{
			StructItem item = StructItem.ItemFrom(e.Node);
			StructColumn column = StructColumn.ColumnFrom(e.Column);

			if (item != null)
			{
				if (column == null) return;
				CustomizeCellDraw(item, item.Cells[column], e.Appearance);
			}
		}

		/// <summary>
		/// Draws the checkbox of a non-editable cell as disabled, so it looks different from
		/// clickable ones.
		/// </summary>
		private void treList_CustomDrawNodeCell(object sender, DevExpress.XtraTreeList.CustomDrawNodeCellEventArgs e)
		{
			StructItem item = StructItem.ItemFrom(e.Node);
			StructColumn column = StructColumn.ColumnFrom(e.Column);

			if (item != null)
			{
				if (column == null) return;

				if (!CanEditCell(item, column))
				{
					CheckEditViewInfo viewInfo = e.EditViewInfo as CheckEditViewInfo;
					if (viewInfo != null)
						viewInfo.CheckInfo.State = DevExpress.Utils.Drawing.ObjectState.Disabled;
				}
			}
		}

		/// <summary>
		/// Greys the text of non-editable cells, except on a read-only editor (where every cell is
		/// non-editable), on virtual items and on the root.
		/// </summary>
		protected virtual void CustomizeCellDraw(StructItem item, StructCell cell, DevExpress.Utils.AppearanceObject appearance)
		{
			if (!ReadOnly && !item.IsVirtual && !item.IsRoot() && !CanEditCell(item, cell.Column))
				appearance.ForeColor = Color.FromKnownColor(KnownColor.GrayText);
		}
		#endregion

		#region EventsTreeList for TreeList e.g. KeyDown, MouseClick, etc.
		#region Edit

		/// <summary>
		/// Outside editing, Return inserts the default item, Tab moves to the next tab-stop cell
		/// even on read-only items, and the Apps key opens the context menu at the focused cell.
		/// Any key left unhandled goes to HandleKeyDown, also while editing.
		/// </summary>
		private void treList_KeyDown(object sender, KeyEventArgs e)
		{
			// Cuando se esta editando el editor es quien maneja los eventos, cuando no le toca al treeList
			if (!IsEditing())
			{
				switch (e.KeyData)
				{
					case Keys.Return:
						// Return comun quiere decir insert
						ExecuteInsertDefault();
						e.Handled = true;
						break;

					case Keys.Tab:
						FocusAdjacentCell(!e.Shift, false); // es readonly tb se puede iterar
						e.Handled = true;
						break;
					case Keys.Apps:
						FakeRightClickOnCurrentItem();
						e.Handled = true;
						break;
				}
			}

			if (!e.Handled)
				HandleKeyDown(e);
		}

		/// <summary>
		/// Tab with or without Shift posts the editor and moves to the next or previous editable
		/// cell. Unmodified Left and Right go to the item editor's FixArrowKeyPress instead of
		/// HandleKeyDown.
		/// </summary>
		private void treList_EditorKeyDown(object sender, KeyEventArgs e)
		{
			if (e.Handled)
				return;

			if (e.KeyCode == Keys.Tab)
			{
				// cuando estoy editando y presiono Tab entonces tengo que hacer Hide (asi se envia el Value de WorkArea)
				FocusAdjacentCell(!e.Shift, true);
				e.Handled = true;
				return;
			}

			
			if (e.Modifiers == Keys.None)
			{
				// Right and Left through editor
				if (e.KeyCode == Keys.Left || e.KeyCode == Keys.Right)
				{
					ActiveEditor.FixArrowKeyPress(e);
					return;
				}
			}
			HandleKeyDown(e);

		}

		/// <summary>
		/// Hook for subclasses to handle keys the tree handlers leave unhandled.
		/// </summary>
		protected virtual void HandleKeyDown(KeyEventArgs e)
		{
			// He defacto virtual
		}

		/// <summary>
		/// Builds a point 10 pixels inside the left edge of the focused cell, vertically centred,
		/// and raises EditorRightClick as a right click there would; cell bounds with left 40, top
		/// 20 and bottom 38 give (50, 29). Falls back to the first cell or the row bounds, and
		/// returns false when the row is not laid out.
		/// </summary>
		private bool FakeRightClickOnCurrentItem()
		{
			// similar to treList_MouseClick on RightButton
			if (CurrentCell != null)
			{
				RowInfo rowInfo = treList.ViewInfo.RowsInfo[CurrentItem.TreeNode];
				if (rowInfo != null)
				{
					Rectangle cellRectangle = rowInfo.Bounds;
					if (CurrentCell.Index < rowInfo.Cells.Count)
						cellRectangle = ((DevExpress.XtraTreeList.ViewInfo.CellInfo)rowInfo.Cells[CurrentCell.Index]).Bounds;
					else if (rowInfo.Cells.Count > 0)
						cellRectangle = ((DevExpress.XtraTreeList.ViewInfo.CellInfo)rowInfo.Cells[0]).Bounds;

					Point pt = new Point(cellRectangle.Left + 10, (cellRectangle.Top + cellRectangle.Bottom)/2);
					OnEditorRightClick(new StructEditorRightClickArgs(pt, treList.PointToScreen(pt), CurrentItem, CurrentCell, GetSelectedItems()));
					return true;
				}
			}

			return false;
		}

		#endregion

		#region MouseMove and Dining Frame
		/// <summary>
		/// A plain left click on an editable checkbox cell toggles it in one step: an open editor
		/// is posted first, an editor opens on the cell, the check state flips and is posted at
		/// once. A plain left click on an item inside a multi-selection narrows it to that item. A
		/// plain right click selects the item unless already selected, focuses its row and column,
		/// or clears focus and selection on empty space, then raises EditorRightClick.
		/// </summary>
		private void treList_MouseClick(object sender, MouseEventArgs e)
		{
			StructItem item = ItemFromPoint(e.Location);
			StructCell cell = CellFromPoint(e.Location);

			if ((e.Button == MouseButtons.Left) && (ModifierKeys == Keys.None) && (item != null) && (cell != null) && CanEditCell(item, cell.Column))
			{
				StructItemEditor itemEditor = GetItemEditor(item, cell);

				if (itemEditor.RepositoryItem is RepositoryItemCheckEdit)
				{
					if (ActiveEditor != null)
						if (!CloseActiveEditor(EditorCloseAction.PostEdit))
							return;

					if (EditItemCell(item, cell.Column, true, false))
					{
						CheckEdit checkEdit = ActiveEditor.Edit as CheckEdit;
						if (checkEdit != null && checkEdit.Enabled)
						{
							checkEdit.Checked = !checkEdit.Checked;
							if (IsEditing())
								CloseActiveEditor(EditorCloseAction.PostEdit);
						}
					}
				}
			}

			// if left click and we are selecting one item we have to select and focus also
			if ((e.Button == MouseButtons.Left) && (ModifierKeys == Keys.None) && (item != null))
			{
				List<StructItem> selectedItems = GetSelectedItems();
				if ((selectedItems.Count > 1) && selectedItems.Contains(item))
					SelectItem(item);
			}

			if ((e.Button == MouseButtons.Right) && (ModifierKeys == Keys.None))
			{
				if (item != null)
				{
					if (!GetSelectedItems().Contains(item))
						SelectItem(item);

					CurrentItem = item;
				}
				else
				{
					CurrentItem = null;
					SelectItems(new List<StructItem>());
				}

				if (cell != null)
					CurrentColumn = cell.Column;

				OnEditorRightClick(new StructEditorRightClickArgs(e.Location, PointToScreen(e.Location), item, cell, GetSelectedItems()));

			}
		}
		#endregion

		#region Zoom
		/// <summary>
		/// Ctrl with the wheel changes the row font size by 2 per notch, with wheeling down
		/// (negative delta) enlarging, so size 10 becomes 12; Range.EnsureInRange is given bounds 6
		/// and 48. Marking the event handled keeps the tree from scrolling.
		/// </summary>
		private void treList_MouseWheel(object sender, MouseEventArgs e)
		{
			HandledMouseEventArgs wheelArgs = e as HandledMouseEventArgs;
			if (wheelArgs != null && (ModifierKeys == Keys.Control) && (wheelArgs.Button == MouseButtons.None) && (wheelArgs.Delta != 0))
			{
				int newSize = (int)Math.Round(treList.Appearance.Row.Font.Size) + ((wheelArgs.Delta < 0) ? +2 : -2);
				newSize = Range.EnsureInRange(newSize, 6, 48);

				TreeList.Appearance.Row.Font = new Font(TreeList.Appearance.Row.Font.FontFamily, newSize);

				wheelArgs.Handled = true;
			}
		}
		#endregion

		#region ToolTipControl
		/// <summary>
		/// Re-entrancy guard: a nested request during the calculation returns at once. Only cells
		/// for which GetCellTooltip returns true get an information tooltip tied to the cell
		/// object; otherwise e.Info is left as it was.
		/// </summary>
		private void toolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e)
		{
			if (Flags.CalculatingTooltip)
				return;

			try
			{
				Flags.CalculatingTooltip = true;

				if (e.SelectedControl == treList)
				{
					StructItem item = ItemFromPoint(e.ControlMousePosition);
					StructCell cell = CellFromPoint(e.ControlMousePosition);

					ToolTipControlInfo info = null;

					string title = string.Empty, text = string.Empty;
					if (item != null && cell != null && GetCellTooltip(item, cell, ref title, ref text))
						info = new ToolTipControlInfo(cell, text, title, ToolTipIconType.Information);

					// avoid problems during the GetActiveObjectInfo event handling
					if (info != null)
						e.Info = info;
				}
			}
			finally
			{
				Flags.CalculatingTooltip = false;
			}
		}

		/// <summary>
		/// Hook that fills title and text and returns true to show a tooltip for the cell.
		/// </summary>
		protected virtual bool GetCellTooltip(StructItem item, StructCell cell, ref string title, ref string text)
		{
			return false;
		}

		#endregion
		#endregion

		#region Consistency

		[System.Diagnostics.Conditional("DEBUG")]
		private void VerifyConsistency()
		{
			int countNodes = treList.Nodes.Count;
		}

		[System.Diagnostics.Conditional("DEBUG")]
		private void VerifyConsistency(TreeListNode node)
		{
			StructItem item = StructItem.ItemFrom(node);
			for (int j = 0; j < (Math.Min(item.Items.Count, node.Nodes.Count) - 1); j++)
			{
				TreeListNode n1 = node.Nodes[j];
			}
		}

		#endregion

		#region Events

		#region Before/After InsertItem

		public event EventHandler<StructItemCancelableEventArgs> BeforeInsertItem;
		public event EventHandler<StructItemEventArgs> AfterInsertItem;
		#endregion

		#region Before/After DeleteItem

		public event EventHandler<StructItemCancelableEventArgs> BeforeDeleteItem;
		public event EventHandler<StructItemEventArgs> AfterDeleteItem;
		#endregion

		#region Before/AfterRepositionItem
		public event EventHandler<StructItemCancelableEventArgs> BeforeRepositionItem;
		public event EventHandler<StructItemEventArgs> AfterRepositionItem;
		#endregion

		/// <summary>
		/// BeforeEditItem is raised while validating a cell edit
		/// </summary>
		public event EventHandler<StructItemValidateEditArgs> BeforeEditItem;
		/// <summary>
		/// AfterEditItem is launched from PostCellEdit if the edition did not KillItem
		/// </summary>
		public event EventHandler<StructItemCellEventArgs> AfterEditItem;

		#region SelectionChanged CurrentCell CurrentItem
		public event EventHandler<StructItemsEventArgs> SelectionChanged;
		#endregion

		#region EditorRightClick
		public event EventHandler<StructEditorRightClickArgs> EditorRightClick;
		#endregion

		#region Cleared
		public event EventHandler Cleared;
		#endregion

		#region ReassignNodes
		/// <summary>
		/// Sorting reorders nodes, so afterwards the item links stored in node tags are
		/// re-established from the item tree.
		/// </summary>
		private void treList_EndSorting(object sender, EventArgs e)
		{
			ReassignNodes(GetRootItem());
		}

		/// <summary>
		/// Rewrites a node's Tag when it no longer maps back to its item, and continues into that
		/// item's children.
		/// </summary>
		private void ReassignNodes(StructItem structItem)
		{
			if (structItem != null && structItem != StructItem.ItemFrom(structItem.TreeNode))
			{
				structItem.TreeNode.Tag = structItem;

				foreach (StructItem childItem in structItem.Items)
				{
					ReassignNodes(childItem);
				}
			}
		}
		#endregion

		#region Notifications

		protected virtual void OnBeforeInsertItem(StructItemCancelableEventArgs args)
		{
			if (BeforeInsertItem != null)
				BeforeInsertItem(this, args);
		}

		protected virtual void OnAfterInsertItem(StructItemEventArgs args)
		{
			if (AfterInsertItem != null)
				AfterInsertItem(this, args);
		}

		protected virtual void OnBeforeEditItem(StructItemValidateEditArgs args)
		{
			if (BeforeEditItem != null)
				BeforeEditItem(this, args);
		}

		protected virtual void OnAfterEditItem(StructItemCellEventArgs args)
		{
			if (AfterEditItem != null)
				AfterEditItem(this, args);
		}

		protected virtual void OnBeforeDeleteItem(StructItemCancelableEventArgs args)
		{
			if (BeforeDeleteItem != null)
				BeforeDeleteItem(this, args);
		}

		protected virtual void OnAfterDeleteItem(StructItemEventArgs args)
		{
			if (AfterDeleteItem != null)
				AfterDeleteItem(this, args);
		}

		protected virtual void OnBeforeRepositionItem(StructItemCancelableEventArgs args)
		{
			if (BeforeRepositionItem != null)
				BeforeRepositionItem(this, args);
		}

		protected virtual void OnAfterRepositionItem(StructItemRepositionEventArgs args)
		{
			if (AfterRepositionItem != null)
				AfterRepositionItem(this, args);
		}

		protected virtual void OnEditorRightClick(StructEditorRightClickArgs args)
		{
			if (EditorRightClick != null)
				EditorRightClick(this, args);
		}
		#endregion

		#region TreeList Events Notifications

		/// <summary>
		/// Ignored at design time; otherwise raised now or deferred through SignalSelectionChanged.
		/// </summary>
		private void treList_SelectionChanged(object sender, EventArgs e)
		{
			if (Site != null && Site.DesignMode)
				return;

			SignalSelectionChanged();
		}

		private void treList_FocusedNodeChanged(object sender, FocusedNodeChangedEventArgs e)
		{
		}

		private void treList_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
		{
		}

		/// <summary>
		/// With EditOnEnter set and no initialization, disposal, loading or update in progress,
		/// entering a structure whose root has no children starts the 250 ms timer that inserts a
		/// first item. Outside an update lock every entry also raises the selection notification.
		/// </summary>
		private void treList_Enter(object sender, EventArgs e)
		{
			if (m_Settings.EditOnEnter && !Flags.Initializing && !Flags.Finalizing && !Flags.Loading && m_LockForUpdates == 0)
			{
				StructItem rootItem = GetRootItemForEditOnEnter();
				if (rootItem != null && rootItem.Items.Count == 0)
					timerEditOnEnter.Start();
			}

			if (m_LockForUpdates == 0)
			{
				OnSelectionChanged();
			}
		}

		/// <summary>
		/// One-shot: stops itself and inserts only if the control is still visible.
		/// </summary>
		private void timerEditOnEnter_Tick(object sender, System.EventArgs e)
		{
			timerEditOnEnter.Stop();

			if (this.Visible)
				ExecuteInsertDefault();
		}

		/// <summary>
		/// Clears any pending flag before raising, so a later EndUpdate does not raise the same
		/// change again.
		/// </summary>
		protected virtual void OnSelectionChanged()
		{
			Flags.PendingSelectionChanged = false;
			OnSelectionChanged(new StructItemsEventArgs(GetSelectedItems()));
		}

		protected void OnSelectionChanged(StructItemsEventArgs args)
		{
			if (SelectionChanged != null)
				SelectionChanged(this, args);
		}
		#endregion

		#region Some UserControl Overrides and Delegates

		/// <summary>
		/// Focuses the tree rather than the user control itself.
		/// </summary>
		public virtual bool SetFocus()
		{
			return treList.Focus();
		}

		#endregion

		#endregion

		#region Define Custom Properties

		private StructEditorColumns m_Columns;
		private Commands.StructCommandManager m_CommandManager;
		private StructEditorSettings m_Settings;
		private StructEditorIcons m_Icons;
		private StructEditorItemEditors m_ItemEditors;
		/// <summary>
		/// Maps each repository item registered with the tree back to the item editor that produced
		/// it; null until CreateTreeRepositoryItems runs.
		/// </summary>
		private Dictionary<RepositoryItem, StructItemEditor> m_RepositoryItemReferences;

		private StructItemEditor m_ActiveEditor;

		/// <summary>
		/// Shared re-entrancy state read across the editing handlers, such as Initializing,
		/// Clearing, EditingInsertedItem, PostingItemCell and UpdatingItem; recreated by each
		/// Initialize call.
		/// </summary>
		private StructEditorFlags m_Flags;

		/// <summary>
		/// Nesting depth of BeginUpdate calls; index renumbering and deferred selection events wait
		/// for it to return to 0.
		/// </summary>
		private int m_LockForUpdates = 0;

		/// <summary>
		/// Hit info of the last plain left press, or null; MouseMove starts a drag only from it.
		/// </summary>
		private TreeListHitInfo m_DragStartHitInfo = null;

		#endregion
	}
}
