/*
 * Maps the layout editor's command keys to handlers for the clipboard, item insertion, table rows
 * and columns, tab pages, named grid layouts, table type conversion, z-order, hot tracking and
 * responsive sizes. Initialize must run first: it fills a CommandTargetChain, and the public Exec
 * and QueryState only forward to it. Every handler works on the shared LayoutEditorContext: its
 * selected controls, the clicked element, table and position, its element factory and the site's
 * read-only flag. Query handlers set a command's state and sometimes its text, and execute
 * handlers edit the PatternInstanceElement tree or the designer's controls.
 */
using ToolboxItem = System.Drawing.Design.ToolboxItem;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

using Jalnora.Common.Collections;
using Jalnora.Common.Controls.Dialogs;
using Jalnora.Common.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Commands;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts.WebForm;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI.Editor;
using CaldaTro.Common;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.Custom;
using Jalnora.Patterns.WorkWithDevices.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	/// <summary>
	/// Serves as the command target for one layout editor, and all of its behaviour comes from the
	/// handlers registered in Initialize.
	/// </summary>
	public class LayoutCommandManager : ICommandTarget
	{
		/// <summary>
		/// Shared editor state from the constructor, never replaced; every handler reads the
		/// selection, the clicked element and the read-only flag from here.
		/// </summary>
		private readonly LayoutEditorContext m_Context;
		/// <summary>
		/// Empty until Initialize runs, so Exec and QueryState have nothing registered to dispatch
		/// to before then.
		/// </summary>
		private readonly CommandTargetChain m_Commands = new CommandTargetChain();

		public LayoutCommandManager(LayoutEditorContext context)
		{
			m_Context = context;
		}

		/// <summary>
		/// Each AddCommand pairs a key with an execute handler and, for most keys, a query handler
		/// that decides visibility and enablement; GoToEventTouch, SelectNamedLayout and
		/// CustomCommand are registered with no query handler from this class.
		/// </summary>
		public void Initialize()
		{
			m_Commands.AddCommand(CommandKeys.Core.Cut, OnCut, QueryDelete);
			m_Commands.AddCommand(CommandKeys.Core.Copy, OnCopy, QuerySomethingSelected);
			// Paste is gated only by the read-only flag, not by the clipboard contents; OnPaste
			// itself checks whether the clipboard holds layout data.
			m_Commands.AddCommand(CommandKeys.Core.Paste, OnPaste,  QueryReadOnly);
			m_Commands.AddCommand(CommandKeys.Core.Delete, OnDelete, QueryDelete);
			m_Commands.AddCommand(CommandKeys.ElderenUI.SelectAttributes, OnSelectAttributes, QueryReadOnly);
			m_Commands.AddCommand(CommandKeys.ElderenUI.SelectVariables, OnSelectVariables, QueryReadOnly);
			m_Commands.AddCommand(CommandKeys.ElderenUI.InsertToolboxItem, OnInsertToolboxItem, QueryReadOnly);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_InsertAttribute, OnInsertAttribute, QueryReadOnly);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_InsertVariable, OnInsertVariable, QueryReadOnly);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_InsertAction, OnInsertAction, QueryInsertAction);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_GoToEvent, OnGoToEvent, QueryGoToEvent);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_GoToEventTouch, OnGoToEventTouch);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_RemoveLabel, OnRemoveLabel, QueryRemoveLabel);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_InsertTabPage, OnInsertTabPage, QueryInsertTabPage);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_InsertTableRowBefore, OnInsertTableRowBefore, QueryInsertTableRow );
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_InsertTableRowAfter, OnInsertTableRowAfter, QueryInsertTableRow);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_InsertTableColumnBefore, OnInsertTableColumnBefore, QueryInsertTableColumn);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_InsertTableColumnAfter, OnInsertTableColumnAfter, QueryInsertTableColumn);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_DeleteTabPage, OnDeleteTabPage, QueryDeleteTabPage);
			// Deleting a row or column reuses the insert queries, so deletion is offered under
			// exactly the same conditions as insertion.
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_DeleteTableRow, OnDeleteTableRow, QueryInsertTableRow);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_DeleteTableColumn, OnDeleteTableColumn, QueryInsertTableColumn);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_MoveTabLeft, OnMoveTabLeft, QueryMoveTabLeft);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_MoveTabRight, OnMoveTabRight, QueryMoveTabRight);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_SelectNamedLayout, OnSelectNamedLayout);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_SetDefaultNamedLayout, OnSetDefaultNamedLayout, QuerySetDefaultNamedLayout);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_AddNamedLayout, OnAddNamedLayout, QueryReadOnly);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_RenameNamedLayout, OnRenameNamedLayout, QueryReadOnly);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_DeleteNamedLayout, OnDeleteNamedLayout, QueryDeleteNamedLayout);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_ConvertAbsolute, OnConvertAbsolute, QueryConvertAbsolute);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_ConvertResponsive, OnConvertResponsive, QueryConvertResponsive);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_AddRootForm, OnAddRootForm, QueryAddRootForm);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_SetAsRootForm, OnSetAsRootForm, QuerySetAsRootForm);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_BringToFront, OnBringToFront, QueryChangeZOrder);
			m_Commands.AddCommand(CommandKeys.Patterns.WWD_SendToBack, OnSendToBack, QueryChangeZOrder);

			m_Commands.AddCommand(CommandKeys.Patterns.CustomCommand, ExecuteCustomCommand);
			m_Commands.AddCommand(CommandKeys.ElderenUI.ShowHotTrack, this.OnShowHotTrack, this.QueryShowHotTrack);

			m_Commands.AddCommand(CommandKeys.Patterns.WWD_ResponsiveSizes, this.OnResponsiveSizes, this.QueryResponsiveSizes);
		}

		/// <summary>
		/// Enables the command exactly when the site is editable and always reports the query as
		/// handled.
		/// </summary>
		private bool QueryReadOnly(CommandData cmdData, ref CommandStatus status)
		{
			status.Enable(!m_Context.Site.ReadOnly);
			return true;
		}

		/// <summary>
		/// A read-only site disables deletion outright; otherwise the result is the same as for
		/// Copy.
		/// </summary>
		private bool QueryDelete(CommandData cmdData, ref CommandStatus status)
		{
			if (m_Context.Site.ReadOnly)
			{
				status.Enable(false);
				return true;
			}
			return QuerySomethingSelected(cmdData, ref status);
		}

		/// <summary>
		/// Enabled as soon as one selected control is not a root control; an empty selection or a
		/// selection of only root controls gives Disabled.
		/// </summary>
		private bool QuerySomethingSelected(CommandData cmdData, ref CommandStatus status)
		{
			foreach (Control c in m_Context.GetSelectedControls())
			{
				if (!IsRootControl(c))
				{
					status.State = CommandState.Enabled;
					return true;
				}
			}
			status.State = CommandState.Disabled;
			return true;
		}

		/// <summary>
		/// A control counts as root when it is a RootForm, sits directly on one or has no parent;
		/// copy and delete both skip such controls.
		/// </summary>
		private static bool IsRootControl(Control c)
		{
			return (c is RootForm) || (c.Parent is RootForm) || c.Parent == null;
		}

		/// <summary>
		/// OnCopy always returns true, so the &amp;&amp; always goes on to OnDelete; copying must
		/// come first because deleting destroys the controls whose Tags supply the copied elements.
		/// </summary>
		private bool OnCut(CommandData cmdData)
		{
			return OnCopy(cmdData) && OnDelete(cmdData);
		}

		/// <summary>
		/// Builds up to three clipboard entries from the non-root selected controls: their elements
		/// as a string via SetData, then the data of any grids found in those subtrees as a
		/// GridDataString, then the variables they use, each added with AddData.
		/// </summary>
		private bool OnCopy(CommandData cmdData)
		{
			HashSet<string> gridNames = new HashSet<string>();
			HashSet<Variable> variables = new HashSet<Variable>();
			PatternInstanceElementCollection elementsToCopy = new PatternInstanceElementCollection();
			foreach (Control c in m_Context.GetSelectedControls())
			{
				if (IsRootControl(c))
					continue;
				PatternInstanceElement elem = c.Tag as PatternInstanceElement;
				if (elem != null)
				{
					elementsToCopy.Add(elem);
					GetRelatedData(elem, variables, gridNames);
				}
			}
			// When no selected control carries an element, the clipboard is left untouched and the
			// command still reports success.
			if (elementsToCopy.Count > 0)
			{
				string allData = InstanceEditorClipboard.StoreElementsToString(elementsToCopy);
				UIServices.Clipboard.SetData<string>(allData, s => s);

				if (gridNames.Count > 0)
				{
					// Grid definitions are looked up under the panel of the first copied element
					// only, and a grid name with no matching data there is skipped.
					PatternInstanceElement panel = LayoutReferenceHelper.GetPanelElement(elementsToCopy[0]);
					if (panel != null)
					{
						// The collection is replaced so that the grid definitions go into their
						// own clipboard entry, separate from the copied elements.
						elementsToCopy = new PatternInstanceElementCollection();
						foreach (string gridName in gridNames)
						{
							PatternInstanceElement grid = LayoutReferenceHelper.GetGridData(panel, gridName);
							if (grid != null)
							{
								// Passing null gathers only variables; gridNames is being
								// enumerated at this point, and adding a name to a HashSet during
								// enumeration would throw InvalidOperationException.
								GetRelatedData(grid, variables, null);
								elementsToCopy.Add(grid);
							}
						}
						if (elementsToCopy.Count > 0)
						{
							allData = InstanceEditorClipboard.StoreElementsToString(elementsToCopy);
							UIServices.Clipboard.AddData(new GridDataString { Data = allData });
						}
					}
				}
				if (variables.Count > 0)
				{
					UIServices.Clipboard.AddData<Variable>(variables);
				}
			}
			return true;
		}

		/// <summary>
		/// Walks the element and all its descendants depth-first, adding every used variable and,
		/// when gridNames is given, the controlName of every LayoutGrid; each variable or name is
		/// kept once however many elements use it.
		/// </summary>
		private void GetRelatedData(PatternInstanceElement elem, HashSet<Variable> variables, HashSet<string> gridNames)
		{
			foreach (Variable var in PatternDataItemHelper.GetUsedVariables(elem))
			{
				if (!variables.Contains(var))
					variables.Add(var);
			}
			if (gridNames != null && elem.Type == "LayoutGrid")
			{
				string controlName = elem.Attributes.GetPropertyValue<string>("controlName");
				if (!gridNames.Contains(controlName))
					gridNames.Add(controlName);
			}
			foreach (PatternInstanceElement child in elem.Children)
			{
				GetRelatedData(child, variables, gridNames);
			}
		}

		/// <summary>
		/// Carries the grid definitions under a type of their own so OnPaste can find them with
		/// HasData&lt;GridDataString&gt; apart from the plain element string.
		/// </summary>
		private class GridDataString
		{
			public string Data;
		}

		/// <summary>
		/// Pastes only when an element is selected and the system clipboard text starts with
		/// "&lt;Root&gt;"; variables are added first, then the elements are loaded under the
		/// selected cell and renamed where needed, then any copied grid definitions are added with
		/// names that follow those renames.
		/// </summary>
		private bool OnPaste(CommandData cmdData)
		{
			PatternInstanceElement selectedCell = m_Context.GetSelectedElement();
			if (selectedCell != null)
			{
				// Variables and grid definitions are added to the parent of the layout root, not
				// to the root itself.
				PatternInstanceElement layoutRoot = m_Context.LayoutRoot.Parent;
				string text = (string)Clipboard.GetDataObject().GetData(DataFormats.Text);
				if (text != null && text.StartsWith("<Root>"))
				{
					PatternDataItemHelper.AddPastedVariables(layoutRoot);
					PatternInstanceElementCollection elements = InstanceEditorClipboard.LoadPasteElements(PatternDataItemHelper.CreatePasteCell,
						new PatternDataItemHelper.CreatePasteCellData { Factory = m_Context.Factory, Parent = selectedCell });
					if (elements != null)
					{
						string newControlName;
						// Maps a pasted grid's old controlName to the one it received, for example
						// Grid1 → Grid2 when the pasted grid had to be renamed, so its grid
						// definition can be renamed to match.
						Dictionary<string, string> renamedGrids = new Dictionary<string, string>();
						string oldControlName = null;
						// Declared as null first so the anonymous method can call itself for child
						// elements.
						Action<IEnumerable<PatternInstanceElement>> rename = null;
						rename = delegate(IEnumerable<PatternInstanceElement> elementsToRename)
						{
							foreach (PatternInstanceElement child in elementsToRename)
							{
								// The name is read before SetControlNameIfNeeded and read again
								// afterwards; only a changed name goes into renamedGrids.
								if (child.Type == "LayoutGrid")
									oldControlName = child.Attributes.GetPropertyValue<string>("controlName");
								InstanceEditorHelper.SetControlNameIfNeeded(m_Context.MultiFormEditor, child, true);
								if (child.Type == "LayoutGrid")
								{
									newControlName = child.Attributes.GetPropertyValue<string>("controlName");
									if (newControlName != oldControlName)
										renamedGrids[oldControlName] = newControlName;
								}

								// Recursing into children means grids nested inside pasted
								// containers are renamed and recorded too.
								rename(child.Children);
							}
						};
						rename(elements);

						// This entry exists only when the copied elements contained grids whose
						// definitions were found under their panel.
						if (UIServices.Clipboard.HasData<GridDataString>())
						{
							string data = UIServices.Clipboard.GetData<GridDataString>().First().Data;

							PatternInstanceElementCollection gridElementsToPaste = new PatternInstanceElementCollection();
							InstanceEditorClipboard.LoadElementsFromString(layoutRoot, gridElementsToPaste, data);

							foreach (PatternInstanceElement gridElementToPaste in gridElementsToPaste)
							{
								// The definition is added before the lookup below, so the lookup
								// can return this very element, which is why the InternalPath
								// comparison is needed.
								layoutRoot.Children.AddElement(gridElementToPaste);

								// A definition is matched to its grid by its "name" attribute,
								// which is set silently to the grid's new controlName when that
								// grid was renamed during the paste.
								string controlNameToReplace = gridElementToPaste.Attributes.GetPropertyValue<string>("name");
								if (renamedGrids.TryGetValue(controlNameToReplace, out newControlName))
								{
									gridElementToPaste.Attributes.SilentSetPropertyValue("name", newControlName);
									controlNameToReplace = newControlName;
								}

								// If a definition with the same name already existed under the
								// layout, it is removed so that only the pasted one remains.
								PatternInstanceElement existingGridElement = LayoutReferenceHelper.GetGridData(layoutRoot, controlNameToReplace);
								if (existingGridElement != null && existingGridElement.InternalPath != gridElementToPaste.InternalPath)
								{
									layoutRoot.Children.RemoveElement(existingGridElement);
								}
							}
						}
					}
				}
			}
			// Returns true even when nothing was pasted.
			return true;
		}

		/// <summary>
		/// Destroys every non-root selected control through the designer host and keeps the root
		/// ones, which are collected so the selection can be narrowed to them.
		/// </summary>
		private bool OnDelete(CommandData cmdData)
		{
			ISelectionService ss = m_Context.Get<ISelectionService>();
			if (ss != null)
			{
				ArrayList coll = new ArrayList();
				foreach (Control c in m_Context.GetSelectedControls())
				{
					if (IsRootControl(c))
					{
						coll.Add(c);
					}
					else 
					{
					    m_Context.Host.DestroyComponent(c);
                    }
				}
				// The selection is reset only when it holds more components than the root controls
				// kept; for example three selected controls with one root leave a selection of
				// just that root.
				if (coll.Count < ss.SelectionCount)
				{
                    ss.SetSelectedComponents(coll);
                }
            }
			return true;
		}

        private bool OnSelectAttributes(CommandData cmdData)
        {
			// Inserts the attribute selection into the layout's top-level "table" element and
			// fails when there is none.
			PatternInstanceElement table = m_Context.LayoutRoot.SelectSingleElement("table");
			if (table == null)
			{
				return false;
			}

			// The position is built from 0 and the table's current child count, e.g. (0, 4) for a
			// table with four children.
			InsertPosition position = new InsertPosition(0, table == null ? 0 : table.Children.Count);
			return PatternDataItemHelper.InsertAttribute(m_Context, table, position);
		}

        /// <summary>
        /// Same as OnSelectAttributes, but the variable picker is used in place of the attribute
        /// picker.
        /// </summary>
        private bool OnSelectVariables(CommandData cmdData)
        {
			PatternInstanceElement table = m_Context.LayoutRoot.SelectSingleElement("table");
			if (table == null)
			{
				return false;
			}

			InsertPosition position = new InsertPosition(0, table == null ? 0 : table.Children.Count);
			return PatternDataItemHelper.InsertVariable(m_Context, table, position);
		}

        /// <summary>
        /// Expects an IToolboxItem as the first parameter and unpacks a System.Drawing.Design
        /// ToolboxItem from its drag data; any missing piece makes the command return false.
        /// </summary>
        private bool OnInsertToolboxItem(CommandData commandData)
		{
			if (commandData.Parameters.Length > 0 && commandData.Parameters[0] is IToolboxItem)
			{
				IToolboxItem item = ((CommandData)commandData).Parameters[0] as IToolboxItem;
				DataObject obj = item.DragDataObject as DataObject;
				if (obj != null)
				{
					ToolboxItem tbItem = obj.GetData(typeof(ToolboxItem)) as ToolboxItem;
					if (tbItem != null)
					{
						Control c = m_Context.GetSelectedControls().FirstOrDefault();
						// Climbs from the first selected control up its parent chain to the
						// nearest ILayoutItemContainer that accepts this toolbox item.
						while (c != null)
						{
							ILayoutItemContainer layoutC = c as ILayoutItemContainer;
							if (layoutC != null && layoutC.CanInsertItem(tbItem))
								break;
							c = c.Parent;
						}
						if (c == null)
						{
							// With no accepting container in the chain, the root form's main table
							// is used, provided it is a Table; otherwise c stays null and nothing
							// is created.
							RootForm rf = m_Context.Host.RootComponent as RootForm;
							if (rf != null)
							{
								c = rf.MainTable as Table;
							}
						}
						if (c != null)
						{
							// The host creates the components, but only those that are Controls
							// are added to the container.
							IComponent[] components = tbItem.CreateComponents(m_Context.Host);
							foreach (IComponent component in components)
							{
								if (component is Control)
								{
									c.Controls.Add((Control)component);
								}
							}
							return true;
						}
					}
				}
			}
			return false;
		}

		/// <summary>
		/// On a simple grid the attribute goes into the column after the clicked one (clicked
		/// column 2 inserts at 3); otherwise it goes at the context's insert position in the
		/// clicked table.
		/// </summary>
		private bool OnInsertAttribute(CommandData cmdData)
		{
			if (m_Context.OnSimpleGrid)
				return PatternDataItemHelper.InsertSimpleGridAttribute(m_Context, m_Context.ClickTable, m_Context.ClickPosition.Column + 1);

			return PatternDataItemHelper.InsertAttribute(m_Context, m_Context.ClickTable, m_Context.InsertPosition);
		}

		/// <summary>
		/// Mirrors OnInsertAttribute for variables, with the same column + 1 rule on simple grids.
		/// </summary>
		private bool OnInsertVariable(CommandData cmdData)
		{
			if (m_Context.OnSimpleGrid)
				return PatternDataItemHelper.InsertSimpleGridVariable(m_Context, m_Context.ClickTable, m_Context.ClickPosition.Column + 1);

			return PatternDataItemHelper.InsertVariable(m_Context, m_Context.ClickTable, m_Context.InsertPosition);
		}

		/// <summary>
		/// Fails only when a clicked table exists but is not a valid container; a null action from
		/// the picker inserts nothing yet still returns true.
		/// </summary>
		private bool OnInsertAction(CommandData cmdData)
		{
			PatternInstanceElement table = m_Context.ClickTable;
			if (table != null && !PatternTableHelper.IsValidContainer(table))
				return false;

			string action = ActionBar.InsertAction(m_Context.Site, m_Context.LayoutRoot);
			if (action != null)
			{
				PatternInstanceElement contextClickElement = m_Context.ClickElement;
				// A click on an action group block adds the action to the matching actionGroup
				// element instead of inserting it at the clicked position.
				if (contextClickElement != null && contextClickElement.Type == "LayoutActionGroupBlock")
				{
					string groupName = contextClickElement.Attributes.GetPropertyValueString("controlName");
					// Builds a path such as actionGroups/actionGroup[@controlName='Grp1'] for a
					// block whose controlName is Grp1.
					PatternInstanceElement actionGroup = m_Context.LayoutRoot.SelectSingleElement(string.Format("{0}/{1}[@{2}='{3}']", 
						"actionGroups", "actionGroup", "controlName", groupName));
					if (actionGroup != null)
					{
						// The first child of the group's last child, when present, is passed to
						// NewActionItem together with the new action.
						PatternInstanceElement group = actionGroup.Children.LastOrDefault();
						if (group != null)
							group = group.Children.FirstOrDefault();	//Select contained layout item
						ActionBar.NewActionItem(m_Context.Factory, actionGroup, action, group);
						return true;
					}
				}

				// CheckNullTable is given the clicked table, which may be null here.
				PatternDataItemHelper.InsertActionItem(m_Context, m_Context.CheckNullTable(table), m_Context.InsertPosition, action);
			}
			return true;
		}

		/// <summary>
		/// Disabled on a read-only site, hidden on a simple grid and enabled everywhere else.
		/// </summary>
		private bool QueryInsertAction(CommandData cmdData, ref CommandStatus status)
		{
			if (m_Context.Site.ReadOnly)
			{
				status.Enable(false);
			}
			else if (m_Context.OnSimpleGrid)
			{
				status.State = CommandState.Invisible;
			}
			else
			{
				status.State = CommandState.Enabled;
			}
			return true;
		}

		private bool OnGoToEvent(CommandData cmdData)
		{
			return ActionBar.GoToEvent(GetContextClickElement(), m_Context.Site);
		}

		/// <summary>
		/// Requires exactly one parameter, whose string form is passed on to GoToEvent.
		/// </summary>
		private bool OnGoToEventTouch(CommandData cmdData)
		{
			if (cmdData.Parameters.Length != 1)
				return false;
			return ActionBar.GoToEvent(GetContextClickElement(), m_Context.Site, cmdData.Parameters[0].ToString());
		}

		/// <summary>
		/// Only data items get their labelPosition set to None; clicks on other element types are
		/// ignored but still reported as handled.
		/// </summary>
		private bool OnRemoveLabel(CommandData cmdData)
		{
			PatternInstanceElement contextClickElement = GetContextClickElement();
			if (contextClickElement != null && contextClickElement.Type == "LayoutDataItem")
				contextClickElement.Attributes.SetPropertyValue("labelPosition", "None");
			return true;
		}

		private PatternInstanceElement GetContextClickElement()
		{
			return m_Context.ClickElement;
		}

		/// <summary>
		/// Starts Invisible and returns false while hidden; the command appears for action items,
		/// and for images only in a web layout, and it does not depend on the read-only flag.
		/// </summary>
		private bool QueryGoToEvent(CommandData cmdData, ref CommandStatus status)
		{
			status.State = CommandState.Invisible;
			PatternInstanceElement clickElement = GetContextClickElement();
			if (clickElement == null || (clickElement.Type != "LayoutActionItem" && clickElement.Type != "LayoutImage"))
				return false;
			if (clickElement.Type == "LayoutImage" && !WebLayoutHandler.IsWebLayout(clickElement))
				return false;

			status.State = CommandState.Enabled;
			return true;
		}

		/// <summary>
		/// Shown only for a data item whose label is not already None, and then enabled only when
		/// the site is editable.
		/// </summary>
		private bool QueryRemoveLabel(CommandData cmdData, ref CommandStatus status)
		{
			status.State = CommandState.Invisible;
			PatternInstanceElement clickElement = GetContextClickElement();
			if (clickElement != null && clickElement.Type == "LayoutDataItem" &&
				clickElement.Attributes.GetPropertyValue<string>("labelPosition") != "None")
			{
				status.Enable(!m_Context.Site.ReadOnly);
			}
			return true;
		}

		/// <summary>
		/// Hidden unless a tab item was clicked, then enabled only on an editable site; deleting a
		/// tab page uses the same rule.
		/// </summary>
		private bool QueryInsertTabPage(CommandData cmdData, ref CommandStatus status)
		{
			PatternInstanceElement clickElement = GetContextClickElement();
			if (clickElement == null || clickElement.Type != "LayoutTabItem")
				status.State = CommandState.Invisible;
			else
				status.Enable(!m_Context.Site.ReadOnly);

			return true;
		}

		/// <summary>
		/// Adds a new "item" beside the clicked tab item; in a web layout a new item that holds
		/// exactly one LayoutTable gets that table made Responsive.
		/// </summary>
		private bool OnInsertTabPage(CommandData cmdData)
		{
			PatternInstanceElement clickElement = GetContextClickElement();
			if (clickElement == null || clickElement.Type != "LayoutTabItem")
				return false;

			PatternInstanceElement tabItem = m_Context.Factory.AddNewElement(clickElement.Parent, "item");
			if (WebLayoutHandler.IsWebLayout(clickElement) && tabItem != null &&
				tabItem.Children.Count == 1 && tabItem.Children[0].Type == "LayoutTable")
			{
				tabItem.Children[0].Attributes.SetPropertyValue("tableType", "Responsive");
			}
			return true;
		}

		private bool QueryDeleteTabPage(CommandData cmdData, ref CommandStatus status)
		{
			PatternInstanceElement clickElement = GetContextClickElement();
			if (clickElement == null || clickElement.Type != "LayoutTabItem")
				status.State = CommandState.Invisible;
			else
				status.Enable(!m_Context.Site.ReadOnly);

			return true;
		}

		/// <summary>
		/// Removes the clicked tab item from its parent; the query does not look at how many tabs
		/// would remain.
		/// </summary>
		private bool OnDeleteTabPage(CommandData cmdData)
		{
			PatternInstanceElement clickElement = GetContextClickElement();
			if (clickElement == null || clickElement.Type != "LayoutTabItem")
				return false;

			clickElement.Parent.Children.RemoveElement(clickElement);
			return true;
		}

		/// <summary>
		/// The first tab (Index 0) shows the command disabled rather than hiding it.
		/// </summary>
		private bool QueryMoveTabLeft(CommandData cmdData, ref CommandStatus status)
		{
			PatternInstanceElement clickElement = GetContextClickElement();
			if (clickElement == null || clickElement.Type != "LayoutTabItem")
				status.State = CommandState.Invisible;
			else if (!m_Context.Site.ReadOnly && clickElement.Index > 0)
				status.State = CommandState.Enabled;
			else
				status.State = CommandState.Disabled;

			return true;
		}

		private bool OnMoveTabLeft(CommandData cmdData)
		{
			PatternInstanceElement clickElement = GetContextClickElement();
			if (clickElement == null || clickElement.Type != "LayoutTabItem")
				return false;

			// Repeats the Index check so an Exec that arrives without a prior query cannot move
			// the first tab to index -1.
			if (clickElement.Index > 0)
				clickElement.Parent.Children.MoveElement(clickElement, clickElement.Index - 1);

			return true;
		}

		/// <summary>
		/// Enabled while a later tab exists; with three tabs, the one at Index 2 is last and gets
		/// Disabled.
		/// </summary>
		private bool QueryMoveTabRight(CommandData cmdData, ref CommandStatus status)
		{
			PatternInstanceElement clickElement = GetContextClickElement();
			if (clickElement == null || clickElement.Type != "LayoutTabItem")
				status.State = CommandState.Invisible;
			else if (!m_Context.Site.ReadOnly && clickElement.Index < clickElement.Parent.Children.Count - 1)
				status.State = CommandState.Enabled;
			else
				status.State = CommandState.Disabled;

			return true;
		}

		private bool OnMoveTabRight(CommandData cmdData)
		{
			PatternInstanceElement clickElement = GetContextClickElement();
			if (clickElement == null || clickElement.Type != "LayoutTabItem")
				return false;

			if (clickElement.Index < clickElement.Parent.Children.Count - 1)
				clickElement.Parent.Children.MoveElement(clickElement, clickElement.Index + 1);

			return true;
		}

		/// <summary>
		/// Uses the parent-level click table and position, not ClickTable; hidden when that element
		/// is not a table or the row is negative, disabled when the row is not below the row count
		/// or the site is read-only.
		/// </summary>
		private bool QueryInsertTableRow(CommandData cmdData, ref CommandStatus status)
		{
			PatternInstanceElement clickElement = m_Context.ClickTableParent;
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement) || m_Context.ClickPositionParent.Row < 0)
				status.State = CommandState.Invisible;
			else if (!m_Context.Site.ReadOnly && m_Context.ClickPositionParent.Row < PatternTableHelper.GetRowCount(clickElement))
				status.State = CommandState.Enabled;
			else
				status.State = CommandState.Disabled;

			return true;
		}

		/// <summary>
		/// Inserts at the clicked row's index, pushing that row down.
		/// </summary>
		private bool OnInsertTableRowBefore(CommandData cmdData)
		{
			PatternInstanceElement clickElement = m_Context.ClickTableParent;
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement))
				return false;

			PatternTableHelper.InsertRow(m_Context.Factory, m_Context.CheckNullTable(clickElement), m_Context.ClickPositionParent.Row);
			return true;
		}

		/// <summary>
		/// Inserts at row + 1, so clicking row 1 creates a new row at index 2.
		/// </summary>
		private bool OnInsertTableRowAfter(CommandData cmdData)
		{
			PatternInstanceElement clickElement = m_Context.ClickTableParent;
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement))
				return false;

			PatternTableHelper.InsertRow(m_Context.Factory, m_Context.CheckNullTable(clickElement), m_Context.ClickPositionParent.Row + 1);
			return true;
		}

		/// <summary>
		/// Deletes the row at the clicked index of the parent-level table.
		/// </summary>
		private bool OnDeleteTableRow(CommandData cmdData)
		{
			PatternInstanceElement clickElement = m_Context.ClickTableParent;
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement))
				return false;

			PatternTableHelper.DeleteRow(m_Context.Factory, m_Context.CheckNullTable(clickElement), m_Context.ClickPositionParent.Row);
			return true;
		}

		/// <summary>
		/// Same rule as for rows, applied to the column, with Responsive tables also hidden.
		/// </summary>
		private bool QueryInsertTableColumn(CommandData cmdData, ref CommandStatus status)
		{
			PatternInstanceElement clickElement = m_Context.ClickTableParent;
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement) || m_Context.ClickPositionParent.Column < 0 ||
				clickElement.Attributes.GetPropertyValue<string>("tableType") == "Responsive")
				status.State = CommandState.Invisible;
			else if (!m_Context.Site.ReadOnly && m_Context.ClickPositionParent.Column < PatternTableHelper.GetColumnCount(clickElement))
				status.State = CommandState.Enabled;
			else
				status.State = CommandState.Disabled;

			return true;
		}

		private bool OnInsertTableColumnBefore(CommandData cmdData)
		{
			PatternInstanceElement clickElement = m_Context.ClickTableParent;
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement))
				return false;

			PatternTableHelper.InsertColumn(m_Context.Factory, m_Context.CheckNullTable(clickElement), m_Context.ClickPositionParent.Column);
			return true;
		}

		private bool OnInsertTableColumnAfter(CommandData cmdData)
		{
			PatternInstanceElement clickElement = m_Context.ClickTableParent;
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement))
				return false;

			PatternTableHelper.InsertColumn(m_Context.Factory, m_Context.CheckNullTable(clickElement), m_Context.ClickPositionParent.Column + 1);
			return true;
		}

		/// <summary>
		/// Besides the checks shared with the insert handlers, this handler refuses Responsive
		/// tables by itself.
		/// </summary>
		private bool OnDeleteTableColumn(CommandData cmdData)
		{
			PatternInstanceElement clickElement = m_Context.ClickTableParent;
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement) ||
				clickElement.Attributes.GetPropertyValue<string>("tableType") == "Responsive")
				return false;

			PatternTableHelper.DeleteColumn(m_Context.Factory, m_Context.CheckNullTable(clickElement), m_Context.ClickPositionParent.Column);
			return true;
		}

		/// <summary>
		/// The command context must be a Grid whose Tag holds its element; the command is disabled
		/// when the grid already shows the default named layout.
		/// </summary>
		private bool QuerySetDefaultNamedLayout(CommandData cmdData, ref CommandStatus status)
		{
			Grid g = cmdData.Context as Grid;
			if (g == null)
				return false;
			PatternInstanceElement clickElement = g.Tag as PatternInstanceElement;
			if (clickElement == null)
				return false;

			string defaultName = PatternTableHelper.GetDefaultGridNamedTable(clickElement);
			status.State = g.SelectedNamedLayout == defaultName ? CommandState.Disabled : CommandState.Enabled;
			return true;
		}

		/// <summary>
		/// Disabled on a read-only site or when the grid element has one child or fewer, so the
		/// last named layout cannot be deleted.
		/// </summary>
		private bool QueryDeleteNamedLayout(CommandData cmdData, ref CommandStatus status)
		{
			Grid g = cmdData.Context as Grid;
			if (g == null)
				return false;
			PatternInstanceElement clickElement = g.Tag as PatternInstanceElement;
			if (clickElement == null)
				return false;

			status.State = m_Context.Site.ReadOnly || clickElement.Children.Count <= 1 ? CommandState.Disabled : CommandState.Enabled;
			return true;
		}
		
		/// <summary>
		/// Offered only for tables outside web layouts, where the text reads convert to table for a
		/// canvas and convert to canvas otherwise.
		/// </summary>
		private bool QueryConvertAbsolute(CommandData cmdData, ref CommandStatus status)
		{
			status.State = CommandState.Invisible;
			var clickElement = GetContextClickElement();
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement))
				return false;
			// For a web layout the query is handled but the state stays Invisible.
			if (WebLayoutHandler.IsWebLayout(clickElement))
				return true;

			bool isCanvas = LayoutReferenceHelper.IsCanvasElement(clickElement);
			status.Text = isCanvas ? Strings.ConvertToTable : Strings.ConvertToCanvas;
			status.Enable(!m_Context.Site.ReadOnly);
			return true;
		}

		/// <summary>
		/// Offered only for tables in a web layout that are not Absolute; a Tabular table offers
		/// conversion to responsive and any other type conversion to tabular.
		/// </summary>
		private bool QueryConvertResponsive(CommandData cmdData, ref CommandStatus status)
		{
			status.State = CommandState.Invisible;
			var clickElement = GetContextClickElement();
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement))
				return false;
			if (!WebLayoutHandler.IsWebLayout(clickElement))
				return true;

			string tableType = clickElement.Attributes.GetPropertyValue<string>("tableType");
			if (tableType == "Absolute")
				return true;
			status.Text = tableType == "Tabular" ? Strings.ConvertToResponsiveTable : Strings.ConvertToTabularTable;
			status.Enable(!m_Context.Site.ReadOnly);
			return true;
		}

		/// <summary>
		/// Visible only for a table sitting directly under a "Layout" element when the multi-form
		/// editor exists and reports IsRootForm; an empty table shows the UserRootForm text and any
		/// other the AddRootForm text.
		/// </summary>
		private bool QueryAddRootForm(CommandData cmdData, ref CommandStatus status)
		{
			status.State = CommandState.Invisible;
			var clickElement = GetContextClickElement();
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement) ||
				clickElement.Parent == null || clickElement.Parent.Type != "Layout" ||
				m_Context.MultiFormEditor == null || !(m_Context.MultiFormEditor.IsRootForm))
				return true;

			if (clickElement.Children.Count == 0)
				status.Text = Strings.UserRootForm;
			else
				status.Text = Strings.AddRootForm;
			status.Enable(!m_Context.Site.ReadOnly);
			return true;
		}

		/// <summary>
		/// Keeps the set-as-root-form command hidden in every case.
		/// </summary>
		private bool QuerySetAsRootForm(CommandData cmdData, ref CommandStatus status)
		{
			status.State = CommandState.Invisible;
			return true;
		}

		/// <summary>
		/// Enabled only on an editable site for an element inside a canvas; everything else hides
		/// the command.
		/// </summary>
		private bool QueryChangeZOrder(CommandData cmdData, ref CommandStatus status)
		{
			PatternInstanceElement clickElement = GetContextClickElement();
			status.State = !m_Context.Site.ReadOnly && LayoutReferenceHelper.InsideCanvas(clickElement) ? CommandState.Enabled : CommandState.Invisible;

			return true;
		}

		/// <summary>
		/// Expects exactly (string layout name, element) and a Grid context; it switches the grid
		/// to that layout and table and sets UpdateControlNeeded, then returns false after applying
		/// the change.
		/// </summary>
		private bool OnSelectNamedLayout(CommandData cmdData)
		{
			if (cmdData.Parameters.Length != 2 || !(cmdData.Parameters[0] is string) || !(cmdData.Parameters[1] is PatternInstanceElement))
				return false;

			Grid g = cmdData.Context as Grid;
			if (g == null)
				return false;

			string namedLayout = (string)cmdData.Parameters[0];
			PatternInstanceElement gridElement = (PatternInstanceElement)cmdData.Parameters[1];
			g.SelectedNamedLayout = namedLayout;
			g.TableElement = gridElement;
			m_Context.UpdateControlNeeded = true;
			return false;
		}

		/// <summary>
		/// Stores the grid's current named layout as the element's defaultTable.
		/// </summary>
		private bool OnSetDefaultNamedLayout(CommandData cmdData)
		{
			Grid g = cmdData.Context as Grid;
			if (g == null)
				return false;
			PatternInstanceElement clickElement = g.Tag as PatternInstanceElement;
			if (clickElement == null)
				return false;

			clickElement.Attributes.SetPropertyValue("defaultTable", g.SelectedNamedLayout);
			return true;
		}

		/// <summary>
		/// Suggests a name from the grid element's child count; on OK it selects the new name and
		/// calls CopyElement with the grid element and its current main table, then sets layoutName
		/// on the returned element; a cancelled dialog changes nothing.
		/// </summary>
		private bool OnAddNamedLayout(CommandData cmdData)
		{
			Grid g = cmdData.Context as Grid;
			if (g == null || g.MainTable == null)
				return false;
			PatternInstanceElement clickElement = g.Tag as PatternInstanceElement;
			PatternInstanceElement mainTable = g.MainTable.Element;
			if (clickElement == null || mainTable == null)
				return false;

			using (PickName pn = new PickName(Strings.WriteGridLayoutName))
			{
				pn.ItemName = PatternTableHelper.GetBaseGridLayoutName(clickElement.Children.Count);
				if (pn.ShowDialog(UIServices.Environment.MainWindow) == DialogResult.OK)
				{
					g.SelectedNamedLayout = pn.ItemName;
					PatternInstanceElement newElement = InstanceEditorClipboard.CopyElement(clickElement, mainTable);
					newElement.Attributes.SetPropertyValue("layoutName", pn.ItemName);
				}
			}
			return true;
		}

		/// <summary>
		/// On OK the new name goes both to the grid's selection and to the main table's layoutName.
		/// </summary>
		private bool OnRenameNamedLayout(CommandData cmdData)
		{
			Grid g = cmdData.Context as Grid;
			if (g == null || g.MainTable == null)
				return false;
			PatternInstanceElement mainTable = g.MainTable.Element;
			if (mainTable == null)
				return false;

			using (PickName pn = new PickName(Strings.WriteGridLayoutName))
			{
				pn.ItemName = g.SelectedNamedLayout;
				if (pn.ShowDialog(UIServices.Environment.MainWindow) == DialogResult.OK)
				{
					g.SelectedNamedLayout = pn.ItemName;
					mainTable.Attributes.SetPropertyValue("layoutName", pn.ItemName);
				}
			}
			return true;
		}

		/// <summary>
		/// Removes the current main table from the grid element, clears defaultTable when the
		/// deleted layout was the default, and finally leaves the grid with no selected named
		/// layout.
		/// </summary>
		private bool OnDeleteNamedLayout(CommandData cmdData)
		{
			Grid g = cmdData.Context as Grid;
			if (g == null || g.MainTable == null)
				return false;
			PatternInstanceElement clickElement = g.Tag as PatternInstanceElement;
			PatternInstanceElement mainTable = g.MainTable.Element;
			if (clickElement == null || mainTable == null)
				return false;

			clickElement.Children.RemoveElement(mainTable);

			string defaultTable = clickElement.Attributes.GetPropertyValue<string>("defaultTable");
			if (g.SelectedNamedLayout == defaultTable)
				clickElement.Attributes.ResetProperty("defaultTable");

			g.SelectedNamedLayout = null;
			return true;
		}

		/// <summary>
		/// Toggles the table between canvas and table: a canvas becomes Tabular, anything else
		/// becomes Absolute, and the control name is then regenerated if it was an automatic one.
		/// </summary>
		private bool OnConvertAbsolute(CommandData cmdData)
		{
			var clickElement = GetContextClickElement();
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement))
				return false;
			bool isCanvas = LayoutReferenceHelper.IsCanvasElement(clickElement);
			clickElement.Attributes.SetPropertyValue("tableType", isCanvas ? "Tabular" : "Absolute");
			FixTableCanvasControlName(clickElement, isCanvas);
			return true;
		}

		/// <summary>
		/// Tabular becomes Responsive and any other type becomes Tabular; false is passed because
		/// the name checked afterwards is the "Table" pattern.
		/// </summary>
		private bool OnConvertResponsive(CommandData cmdData)
		{
			var clickElement = GetContextClickElement();
			if (clickElement == null || !LayoutReferenceHelper.IsTableElement(clickElement))
				return false;
			string tableType = clickElement.Attributes.GetPropertyValue<string>("tableType");
			clickElement.Attributes.SetPropertyValue("tableType",
				tableType == "Tabular" ? "Responsive" : "Tabular");
			FixTableCanvasControlName(clickElement, false);
			return true;
		}

		private bool OnAddRootForm(CommandData cmdData)
		{
			if (m_Context.MultiFormEditor != null)
			{
				// Always adds the new root form as MultiForm.Html.
				m_Context.MultiFormEditor.AddRootForm(MultiForm.Html);
			}
			return true;
		}

		private bool OnSetAsRootForm(CommandData cmdData)
		{
			if (m_Context.MultiFormEditor != null)
			{
				m_Context.MultiFormEditor.SetAsRootForm();
			}
			return true;
		}

		/// <summary>
		/// Regenerates the control name only when it looks generated for the old type: an optional
		/// parent prefix, then "Canvas" or "Table", then digits only. With parent Tab1,
		/// "Tab1Table3" strips to "Table3" and is renamed; "Tab1MyTable" is kept; a bare "Table"
		/// passes too, because the digit loop runs zero times.
		/// </summary>
		private void FixTableCanvasControlName(PatternInstanceElement tableElement, bool wasAbsolute)
		{
			string controlName = tableElement.Attributes.GetPropertyValue<string>("controlName");
			string initRoot = "";
			if (LayoutDataItemControlNameResolver.NeedControlName(tableElement.Parent))
			{
				// A parent tab item supplies its itemControlName as the prefix; any other parent
				// supplies its controlName.
				initRoot = tableElement.Parent.Attributes.GetPropertyValue<string>(tableElement.Parent.Type == "LayoutTabItem" ?
					"itemControlName" : "controlName");
				if (controlName.StartsWith(initRoot))
				{
					controlName = controlName.Substring(initRoot.Length);
				}
				else
				{
					// A name that does not start with the parent's name is not treated as
					// generated and is left as it is.
					return;
				}
			}

			string prefix = wasAbsolute ? "Canvas" : "Table";

			if (!controlName.StartsWith(prefix))
				return;
			for (int index = prefix.Length; index < controlName.Length; index++)
			{
				if (!Char.IsNumber(controlName, index))
					return;
			}

			InstanceEditorHelper.SetControlNameIfNeeded(m_Context.MultiFormEditor, tableElement);
		}

		/// <summary>
		/// Folds compare over the zOrder of every other cell in the table, starting from 0, and
		/// stores the result on the clicked element's cell; the table is the cell's grandparent
		/// (cell → row → table).
		/// </summary>
		private bool SetZOrder(Func<int, int, int> compare)
		{
			var clickElement = GetContextClickElement();
			if (!LayoutReferenceHelper.InsideCanvas(clickElement))
				return false;
			PatternInstanceElement cell = clickElement.Parent;
			PatternInstanceElement table = cell.Parent.Parent;
			int resultZ = 0;
			foreach (PatternInstanceElement row in table.Children)
			{
				foreach (PatternInstanceElement c in row.Children)
				{
					if (c != cell)
					{
						int z = c.Attributes.GetPropertyValue<int>("zOrder");
						resultZ = compare(resultZ, z);
					}
				}
			}
			cell.Attributes.SetPropertyValue("zOrder", resultZ);
			return true;
		}

		private bool OnBringToFront(CommandData cmdData)
		{
			// Gives one more than the highest other z-order, but never below 0: others at 2 and 5
			// fold 0 → 3 → 6; others all at -1 leave 0.
			return SetZOrder((z, zCell) => zCell >= z ? zCell + 1 : z);
		}

		private bool OnSendToBack(CommandData cmdData)
		{
			// Gives one less than the lowest other z-order, but never above 0: others at -1 and 3
			// fold 0 → -2 → -2; others at 2 and 5 leave 0.
			return SetZOrder((z, zCell) => zCell <= z ? zCell - 1 : z);
		}

		/// <summary>
		/// The first parameter selects the action; refresh needs exactly two parameters with a
		/// loader second, insert commands need an element container second and an InsertPosition
		/// third, and any mismatch returns false.
		/// </summary>
		private bool ExecuteCustomCommand(CommandData cmdData)
		{
			if (cmdData.Parameters.Length == 0 || !(cmdData.Parameters[0] is PatternCustomCommand))
				return false;

			var cmdKey = (PatternCustomCommand)cmdData.Parameters[0];
			switch (cmdKey)
			{
				case PatternCustomCommand.LayoutRefreshData:
					if (cmdData.Parameters.Length == 2)
					{
						LayoutDesignerLoader loader = cmdData.Parameters[1] as LayoutDesignerLoader;
						if (loader != null)
						{
							loader.RefreshData();
							return true;
						}
					}
					break;
				case PatternCustomCommand.LayoutInsertActionItem:
				case PatternCustomCommand.LayoutInsertDataItem:
				case PatternCustomCommand.LayoutInsertGridItem:
				case PatternCustomCommand.LayoutInsertSimpleGridItem:
				case PatternCustomCommand.LayoutInsertFactoryItem:
					if (cmdData.Parameters.Length >= 3 && cmdData.Parameters[2] is InsertPosition)
					{
						PatternInstanceElement container = cmdData.Parameters[1] as PatternInstanceElement;
						InsertPosition pos = (InsertPosition)cmdData.Parameters[2];
						if (container != null)
						{
							switch (cmdKey)
							{
								case PatternCustomCommand.LayoutInsertActionItem:
									string action = ActionBar.InsertAction(m_Context.Site, m_Context.LayoutRoot);
									if (action != null)
									{
										PatternDataItemHelper.InsertActionItem(m_Context, container, pos, action);
									}
									return true;
								case PatternCustomCommand.LayoutInsertDataItem:
									if (container.Type == "LayoutSimpleGrid")
									{
										PatternDataItemHelper.InsertSimpleGridAttributeVariable(m_Context, container, pos.Column);
									}
									else
									{
										// An optional fourth parameter that is an ITypedObject
										// inserts that structure; without it an attribute or
										// variable is inserted.
										ITypedObject structure = cmdData.Parameters.Length < 4 ? null : cmdData.Parameters[3] as ITypedObject;
										if (structure == null)
											PatternDataItemHelper.InsertAttributeVariable(m_Context, container, pos, false);
										else
											PatternDataItemHelper.InsertStructure(m_Context, structure, container, pos, false);
									}
									return true;
								case PatternCustomCommand.LayoutInsertGridItem:
									PatternDataItemHelper.InsertGrid(m_Context, container, pos);
									return true;
								case PatternCustomCommand.LayoutInsertSimpleGridItem:
									PatternDataItemHelper.InsertSimpleGrid(m_Context, container, pos);
									return true;
								case PatternCustomCommand.LayoutInsertFactoryItem:
									// The factory insert also needs a fourth parameter, which is
									// passed on as an ILayoutItemFactory; with fewer parameters it
									// falls through to return false.
									if (cmdData.Parameters.Length >= 4)
									{
										ILayoutItemFactory itemFactory = cmdData.Parameters[3] as ILayoutItemFactory;
										PatternDataItemHelper.InsertNewItem(m_Context, container, pos, itemFactory);
										return true;
									}
									break;
							}
						}
					}
					break;
			}
			return false;
		}

		private bool OnShowHotTrack(CommandData cmdData)
		{
			// Flips hot tracking; QueryShowHotTrack shows the current value as the check mark.
			m_Context.HotTrackActive = !m_Context.HotTrackActive;
			return true;
		}

		private bool QueryShowHotTrack(CommandData cmdData, ref CommandStatus status)
		{
			status.Checked = m_Context.HotTrackActive;
			status.State = CommandState.Enabled;
			return true;
		}

		private bool OnResponsiveSizes(CommandData cmdData)
		{
			// Only schedules the dialog for the next Application.Idle and returns at once.
			Application.Idle += this.Application_Idle_ResponsiveSizes;
			return true;
		}

		void Application_Idle_ResponsiveSizes(object sender, EventArgs e)
		{
			// Unsubscribing first makes the handler run once per command instead of on every later
			// idle event.
			Application.Idle -= this.Application_Idle_ResponsiveSizes;
			if (this.m_Context.ClickTable != null)
			{
				// The dialog starts from the table's current responsiveSizes and its row cells,
				// and the value is written back only when the dialog returns OK.
				ResponsiveSizes oldValue = this.m_Context.ClickTable.Attributes.GetPropertyValue<ResponsiveSizes>("responsiveSizes");
				var rowCells = ResponsiveSizesUITypeEditor.GetRowCells(this.m_Context.ClickTable);
				using (var dlg = new ResponsiveSizesEditorControl(oldValue, rowCells))
				{
					dlg.StartPosition = FormStartPosition.CenterParent;
					if (UIServices.Environment.ShowModalDialog(dlg) == DialogResult.OK)
					{
						this.m_Context.ClickTable.Attributes.SetPropertyValue("responsiveSizes", dlg.Value);
					}
				}
			}
		}

		private bool QueryResponsiveSizes(CommandData cmdData, ref CommandStatus status)
		{
			// Shown only when the clicked table's tableType is Responsive and hidden otherwise,
			// whatever the read-only flag.
			if (this.m_Context.ClickTable != null &&
			    "Responsive" ==
			    this.m_Context.ClickTable.Attributes.GetPropertyValue<string>("tableType"))
			{
				status.State = CommandState.Enabled;
			}
			else
			{
				status.State = CommandState.Invisible;
			}
			return true;
		}

		public bool Exec(CommandKey cmdKey, CommandData cmdData)
		{
			return m_Commands.Exec(cmdKey, cmdData);
		}

		public bool QueryState(CommandKey cmdKey, CommandData cmdData, ref CommandStatus status)
		{
			return m_Commands.QueryState(cmdKey, cmdData, ref status);
		}
	}
}
