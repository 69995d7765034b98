/*
 * Builds pattern layout elements for an editor from variables, attributes, structures and
 * collections the user picks, and also handles pasted variables and pasted cells. The public
 * Insert entry points open a selection dialog, then send each chosen typed object to a structure,
 * collection or single data item path. Structures are walked level by level through the
 * MemberLevel tree the member selection returns, with separate web and non-web branches that end
 * in the same grid and data item builders. Every element is placed through a free cell obtained
 * for an InsertPosition, which the callers move on after each item. Bulk inserts raise
 * context.IgnoreChanges for their duration and always lower it in a finally block.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Linq;

using Jalnora.Architecture.BL.Common;
using Jalnora.Architecture.Common;
using Jalnora.Architecture.Common.Cache;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Helpers;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Architecture.UI.Framework.Designers;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Properties;
using Jalnora.Common.Properties.Dynamic;

using CaldaTro.Common;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.UI.Common;
using CaldaTro.UI.Common.Helpers;
using CaldaTro.UI.Common.Controls;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.UI;
using Jalnora.Patterns.SmartDevices.Common.Helpers;
using Jalnora.Patterns.WorkWithDevices.Editor.ToolBox.Custom;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.Resources;
using Jalnora.Common.Collections;
using Jalnora.Common.Language;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class PatternDataItemHelper
	{
		//Cut / Copy and paste ( import )
		public static void AddPastedVariables(PatternInstanceElement panelElement)
		{
			//Try to add the VariablesPart, and paste the pending variables if were pending.
			if (UIServices.Clipboard.HasData<Variable>())
			{
				// Nothing happens unless the panel yields a variables part; with no part, the
				// clipboard variables are left where they are.
				VariablesPart variablesPart = WorkWithDevicesSources.GetVariablesPartForPanel(panelElement);

				if (variablesPart != null)
				{
					bool pasted;
					bool modifiedPart = false;						

					foreach (Variable var in UIServices.Clipboard.GetData<Variable>())
					{						
						// Variables already in the target part are skipped, so pasting back into
						// the same panel moves nothing.
						if (!variablesPart.Equals(var.Part))
						{
							var.MoveToPart(variablesPart, out pasted);
							// The flag collects the pasted result of every move, so one successful
							// move is enough to write the part back below.
							modifiedPart |= pasted;
						}
					}

					// The part is stored again only when at least one variable actually moved into
					// it.
					if (modifiedPart)
						WorkWithDevicesSources.SetVariablesPartIfChangedForPanel(panelElement, variablesPart);
				}
			}
		}

		/// <summary>
		/// Carries the factory and the paste target into CreatePasteCell, which receives it as an
		/// untyped object and casts it back.
		/// </summary>
		public class CreatePasteCellData
		{
			public IPatternElementFactory Factory;
			public PatternInstanceElement Parent;
		}

		/// <summary>
		/// This is an iterator, so no row or cell is created until the result is enumerated. When
		/// the target is a table, a new row goes straight into it. Otherwise the code climbs to the
		/// nearest enclosing "LayoutTableRow" and adds a sibling row at that row's index. It yields
		/// exactly one new cell, or nothing when no such row exists or the row has no parent.
		/// </summary>
		public static IEnumerable<PatternInstanceElement> CreatePasteCell(object data)
		{
			CreatePasteCellData create = (CreatePasteCellData)data;
            PatternInstanceElement panelRow;
            if (LayoutReferenceHelper.IsTableElement(create.Parent))
            {
                panelRow = create.Factory.AddNewElement(create.Parent, "row");
            }
            else
            {
                PatternInstanceElement parent = create.Parent;
                while (parent != null && parent.Type != "LayoutTableRow")
                {
                    parent = parent.Parent;
                }

                // With no enclosing row, or a row with no parent container, there is nowhere to
                // add a row, so the sequence ends empty.
                if (parent == null || parent.Parent == null)
                    yield break;

                panelRow = create.Factory.AddNewElement(parent.Parent, "row");
                // The new row is added to the row's parent and then moved to the index held by the
                // found row.
                parent.Parent.Children.MoveElement(panelRow, parent.Index);
            }

            yield return create.Factory.AddNewElement(panelRow, "cell");
		}

		//Insert Actions

		public static bool InsertAttribute(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos)
		{
			// InsertAttribute, InsertVariable and InsertAttributeVariable differ only in the
			// dialog texts and the TypedObjectKind filter they pass.
			return InsertTypedObjects(context, table, pos, Strings.InsertAttributeTitle, Strings.Attribute, TypedObjectKind.Attribute, false);
		}

		public static bool InsertVariable(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos)
		{
			return InsertTypedObjects(context, table, pos, Strings.InsertVariableTitle, Strings.Variable, TypedObjectKind.Variable, false);
		}

		public static bool InsertAttributeVariable(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, bool asGrid)
		{
			return InsertTypedObjects(context, table, pos, Strings.InsertAttVarTitle, Strings.AttributeVariable, TypedObjectKind.AllAttVar, asGrid);
		}

		/// <summary>
		/// Returns false when the table is null, when it is not a valid container, or when the
		/// selection dialog returns false. Otherwise it inserts each selected object and returns
		/// true.
		/// </summary>
		private static bool InsertTypedObjects(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, string title, string actionStr, TypedObjectKind filter, bool asGrid)
		{
			IEnumerable typedObjs;
			if (table == null || !PatternTableHelper.IsValidContainer(table))
				return false;

			PatternInstanceElement panel = context.LayoutRoot.Parent;
			if (AttributeVariableHelper.SelectAttVarDomDialog(panel, title, Strings.FormatInsertAttVarAction(actionStr), filter, out typedObjs))
			{
				// The counter is decremented in the finally block, so it stays balanced even if an
				// insert throws.
				context.IgnoreChanges++;
				try
				{
					table = context.CheckNullTable(table);

					// In grid mode, one shared grid is created only if at least one selected
					// object is neither structured nor a collection. The break stops after the
					// first such object, so a single grid is built. Structures and collections are
					// not placed in this grid; they build their own grids later through the asGrid
					// and IsCollection paths.
					if (asGrid)
					{
						//if asGrid, the first element should be a layoutgrid
						foreach (ITypedObject var in typedObjs)
						{
							if (!StructureHelper.IsStructuredType(var.Type) && !var.IsCollection)
							{
								PatternInstanceElement cell = PatternTableHelper.GetFreePatternCell(context.Factory, table, pos);
								PatternInstanceElement grid = context.Factory.AddNewElement(cell, "grid");

								// The new grid may already hold a child; its first child is reused
								// as the target table, and a table is added only when the grid is
								// empty.
								if (grid.Children.Count > 0)
									table = grid.Children[0];
								else
									table = context.Factory.AddNewElement(grid, "table");

								if (WebLayoutHandler.IsWebLayout(table))
									table.Attributes.SetPropertyValue("tableType", "Responsive");
																	
								// A fresh position makes the following items start at the origin
								// of the new grid table, not at the caller's position.
								pos = new InsertPosition();
								break;
							}
						}
					}

					foreach (ITypedObject var in typedObjs)
					{
						if (StructureHelper.IsStructuredType(var.Type))//structure
							InsertStructure(context, var, table, pos, asGrid);
						else if (var.IsCollection)//collections
							InsertCollection(context, var, table, pos);
						else
							InsertDataItem(context, table, pos, var, false, asGrid);

						// The position is advanced after every object, whatever kind it was, so
						// each object gets its own slot.
						pos.Next(table);
					}
				}
				finally
				{
					context.IgnoreChanges--;
				}

				return true;
			}

			return false;
		}

		public static void InsertGrid(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos)
		{
			InsertAttributeVariable(context, table, pos, true);
		}

		public static void InsertSimpleGrid(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos)
		{
			InsertSimpleGridTypedObjects(context, table, pos, Strings.InsertAttVarTitle, Strings.AttributeVariable, TypedObjectKind.AllAttVar);
		}

		/// <summary>
		/// Handles two kinds of target. An element of type "LayoutTable" gets a new simplegrid in a
		/// free cell. Any other element is treated as an existing simple grid, and the new items go
		/// in at the given column. Only when the target is a table are structured types held back
		/// and inserted after the grid as their own structure grids.
		/// </summary>
		private static bool InsertSimpleGridTypedObjects(LayoutEditorContext context, PatternInstanceElement tableOrGrid, InsertPosition pos, string title, string actionStr, TypedObjectKind filter)
		{
			IEnumerable typedObjs;
			PatternInstanceElement panel = context.LayoutRoot.Parent;
			if (AttributeVariableHelper.SelectAttVarDomDialog(panel, title, Strings.FormatInsertAttVarAction(actionStr), filter, out typedObjs))
			{
				context.IgnoreChanges++;
				try
				{
					bool isTable = tableOrGrid.Type == "LayoutTable";

					PatternInstanceElement grid = null;
					int tableIdx = -1;

					List<ITypedObject> structures = new List<ITypedObject>();
					foreach (ITypedObject typedObj in typedObjs)
					{
						if (isTable && StructureHelper.IsStructuredType(typedObj.Type))//Create table if we need item with structures
						{
							structures.Add(typedObj);
						}
						else
						{
							// The grid is created lazily on the first non-deferred item, so
							// selecting only structures into a table creates no simplegrid.
							if (grid == null)
							{
								if (isTable)
								{
									PatternInstanceElement cell = PatternTableHelper.GetFreePatternCell(context.Factory, tableOrGrid, pos);
									grid = context.Factory.AddNewElement(cell, "simplegrid");
									// The position moves past the simplegrid's cell so that
									// structures inserted later do not land in the same cell.
									pos.Next(tableOrGrid);
								}
								else
								{
									grid = tableOrGrid;
									// For an existing grid, the column from the position becomes
									// the child index at which new items are inserted.
									tableIdx = pos.Column;
								}
							}

							PatternInstanceElement gridItem = context.Factory.AddNewElement(grid, "item");
							gridItem.Attributes.SetPropertyValue("attribute", new ControlAttVarReference(typedObj));

							// Each new item is appended and then moved to tableIdx, which then
							// steps forward, so the items keep their selection order. Example: a
							// grid with 3 items and column 1. The first pick is added at index 3
							// and moved to 1. The second is added at 4 and moved to 2. Once
							// tableIdx is no longer below the child count, moving stops for all
							// remaining items and they stay at the end.
							if (tableIdx >= 0)//Insert to existing position
							{
								if (tableIdx < grid.Children.Count)
									grid.Children.MoveElement(gridItem, tableIdx++);
								else
									tableIdx = -1;
							}
						}
					}

					if (isTable)
					{
						// Deferred structures are inserted with asGrid true, so each one becomes
						// its own grid in the original table.
						foreach (ITypedObject var in structures)
							InsertStructure(context, var, tableOrGrid, pos, true);
					}
				}
				finally
				{
					context.IgnoreChanges--;
				}
				return true;
			}
			return false;
		}

		public static bool InsertSimpleGridAttribute(LayoutEditorContext context, PatternInstanceElement gridElem, int column)
		{
			// The three InsertSimpleGrid wrappers build a position whose column is the target
			// index in the grid; they differ only in dialog texts and filter.
			return InsertSimpleGridTypedObjects(context, gridElem, new InsertPosition(column, 0), Strings.InsertAttributeTitle, Strings.Attribute, TypedObjectKind.Attribute);
		}

		public static bool InsertSimpleGridVariable(LayoutEditorContext context, PatternInstanceElement gridElem, int column)
		{
			return InsertSimpleGridTypedObjects(context, gridElem, new InsertPosition(column, 0), Strings.InsertVariableTitle, Strings.Variable, TypedObjectKind.Variable);
		}

		public static bool InsertSimpleGridAttributeVariable(LayoutEditorContext context, PatternInstanceElement gridElem, int column)
		{
			return InsertSimpleGridTypedObjects(context, gridElem, new InsertPosition(column, 0), Strings.InsertAttVarTitle, Strings.AttributeVariable, TypedObjectKind.AllAttVar);
		}

		//Insert items

		public static void InsertNewItem(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ILayoutItemFactory factory)
		{
			// The ILayoutItemFactory decides what goes into the free cell; this method only
			// supplies the cell and the element factory.
			PatternInstanceElement cell = PatternTableHelper.GetFreePatternCell(context.Factory, table, pos);

			factory.AddNewElement(context.Factory, cell);
		}

		//PRIVATE METHODS 

		public static bool InsertStructure(LayoutEditorContext context, ITypedObject typedObj, PatternInstanceElement table, InsertPosition pos, bool asGrid)
		{
			bool result = false;

			using (ScopedModelObjectCache cacheMgr = new ScopedModelObjectCache())
			{
				Variable var = typedObj as Variable;

				// A non-variable typed object becomes a temporary Variable only when its
				// associated object is an SDT or a Transaction. For any other kind, var stays null
				// and nothing is inserted.
				if (var == null)
				{
					//Create a temporal variable for using de get member procedures
					eDBType type = eDBType.UNKNOWN;
					KBObject kbObj = typedObj as KBObject;
					if (kbObj == null)
						kbObj = StructureHelper.GetAssociatedObject(typedObj);

					if (kbObj is SDT)
						type = eDBType.DATA_STRUCTURE;
					else if (kbObj is Transaction)
						type = eDBType.TRANSACTION;

					if (type != eDBType.UNKNOWN)
					{
						// The temporary variable lives in a new VariablesPart built from the
						// table's instance, and the custom type property is set from the
						// associated object.
						VariablesPart part = new VariablesPart(table.Instance);
						var = new Variable(typedObj.Name, part);
						var.SilentSetPropertyValue("ATTCUSTOMTYPE", AttCustomType.CreateFromObject(kbObj, type));
					}
				}

				if (var != null)
				{
					if (WebLayoutHandler.IsWebLayout(context.LayoutRoot))
					{
						bool isFree;
						bool asReadonly;
						MemberLevel level = MemberLevel.SelectMembers(typedObj, out isFree, out asReadonly);

						if (level != null)
						{
							// Collections and grid requests mark the top level as a collection,
							// which sends the first-level insert into a grid path.
							if (typedObj.IsCollection || asGrid)
								level.IsCollection = true;

							result = InsertStructureFirstLevelWeb(context, context.CheckNullTable(table), pos, typedObj, level, isFree, asReadonly, asGrid);
						}
					}
					else
					{
						bool asReadonly;
						// The non-web branch selects members from the Variable itself, which may
						// be the temporary one built above.
						MemberLevel level = MemberLevel.SelectMembers(var, true, out asReadonly);

						if (level != null)
						{
							if (typedObj.IsCollection || asGrid)
								level.IsCollection = true;

							result = InsertStructureFirstLevel(context, context.CheckNullTable(table), pos, typedObj, level, asReadonly, asGrid);
						}
					}
				}
			}
			
			return result;
		}

		//Insert methods for SD

		private static bool InsertStructureFirstLevel(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, MemberLevel level, bool asReadonly, bool noLabel)
		{
			if (level.Members.Count == 0)
			{
				InsertDataItem(context, table, pos, var, asReadonly, noLabel);
				return true;
			}
			
			if (level.IsCollection)
				return InsertStructureSubLevel(context, table, pos, var, level, asReadonly);
			
			if (level.Members.Count == 1 && level.Members[0] is MemberLevel)
				return InsertStructureFirstLevel(context, table, pos, var, (MemberLevel)level.Members[0], asReadonly, noLabel);

			return InsertStructureFlatLevel(context, table, pos, var, level, asReadonly, noLabel);
		}
		
		private static bool InsertStructureSubLevel(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, MemberLevel level, bool asReadonly)
		{
			// Leaf levels become a grid with one item per member. Deeper levels become a grid
			// whose table is filled flat, recursing into any nested collections.
			if (level.IsLeafLevel)
				return InsertStructureSecondLevel(context, table, pos, var, level, asReadonly);
			else
				return InsertStructureMidLevel(context, table, pos, var, level, asReadonly);
		}
		
		private static bool InsertStructureMidLevel(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, MemberLevel level, bool asReadonly)
		{
			PatternInstanceElement table2 = AddGridWithCollection(context, table, pos, GetCommomMemberCollection(var, level));

			// Items of the mid level start at the origin of the new grid table, and are inserted
			// with noLabel true.
			pos = new InsertPosition();
			return InsertStructureFlatLevel(context, table2, pos, var, level, asReadonly, true);
		}
		
		private static bool InsertStructureFlatLevel(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, MemberLevel level, bool asReadonly, bool noLabel)
		{
			// Members are either nested MemberLevel objects or plain member names, turned into
			// field specifiers with ToString. A nested collection takes one slot, which is then
			// passed. Nested non-collection levels are flattened into the same table and position.
			foreach (object member in level.Members)
			{
				MemberLevel level2 = member as MemberLevel;

				if (level2 != null)
				{
					if (level2.IsCollection)
					{
						InsertStructureSubLevel(context, table, pos, var, level2, asReadonly);
						pos.Next(table);
					}
					else
						InsertStructureFlatLevel(context, table, pos, var, level2, asReadonly, noLabel);
				}
				else
				{
					InsertFlatDataItem(context, table, pos, var, member.ToString(), asReadonly, noLabel);
					pos.Next(table);
				}
			}

			return true;
		}

		//Web Methods

		private static bool InsertStructureFirstLevelWeb(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, MemberLevel level, bool asReadonly, bool asFreeStyle, bool noLabel)
		{
			if (level.Members.Count == 0)
			{
				InsertDataItem(context, table, pos, var, asReadonly, noLabel);
				return true;
			}

			if (level.IsCollection)
				return InsertStructureSubLevelWeb(context, table, pos, var, level, asReadonly, asFreeStyle);

			if (level.Members.Count == 1 && level.Members[0] is MemberLevel)
				return InsertStructureFirstLevelWeb(context, table, pos, var, (MemberLevel)level.Members[0], asReadonly, asFreeStyle, noLabel);

			return InsertStructureFlatLevelWeb(context, table, pos, var, level, asReadonly, asFreeStyle);
		}

		private static bool InsertStructureSubLevelWeb(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, MemberLevel level, bool asReadonly, bool asFreeStyle)
		{
			// For a web leaf level, free style uses the same grid path as non-web layouts, and
			// otherwise a simplegrid is used.
			if (level.IsLeafLevel)
			{
				if (asFreeStyle)
					return InsertStructureSecondLevel(context, table, pos, var, level, asReadonly);
				else
					return InsertStructureSimpleLevelWeb(context, table, pos, var, level, asReadonly);
			}
			else
				return InsertStructureMidLevelWeb(context, table, pos, var, level, asReadonly, asFreeStyle);
		}

		/// <summary>
		/// Builds the collection expression from the variable name and the level's common member.
		/// For example, name Customers with common member Item gives "&amp;Customers.Item", and a
		/// null or empty common member gives "&amp;Customers".
		/// </summary>
		private static string GetCommomMemberCollection(ITypedObject var, MemberLevel level)
		{
			string cmn = level.CommonMember;
			if (cmn != null && cmn.Length > 0)
				cmn = "." + cmn;
			return "&" + var.Name + cmn;
		}

		static bool InsertStructureSimpleLevelWeb(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, MemberLevel level, bool asReadonly)
		{
			PatternInstanceElement cell = PatternTableHelper.GetFreePatternCell(context.Factory, table, pos);
			PatternInstanceElement grid = context.Factory.AddNewElement(cell, "simplegrid");

			string collection = GetCommomMemberCollection(var, level);
			// The string is first converted to the property's own value type, then that value is
			// stored.
			object val = grid.Attributes.GetPropertyValueFromString("collection", collection);
			grid.Attributes.SetPropertyValue("collection", val);

			return InsertStructureSimpleLevelItemsWeb(context, grid, var, level, asReadonly);
		}

		static bool InsertStructureSimpleLevelItemsWeb(LayoutEditorContext context, PatternInstanceElement gridElem, ITypedObject var, MemberLevel level, bool asReadonly)
		{
			foreach (object member in level.Members)
			{
				MemberLevel level2 = member as MemberLevel;

				// Nested levels are flattened into the same simplegrid instead of creating
				// sub-grids.
				if (level2 != null) //Unsupported subgrids in simplegrid
				{
					InsertStructureSimpleLevelItemsWeb(context, gridElem, var, level2, asReadonly);
				}
				else
				{
					PatternInstanceElement elem = context.Factory.AddNewElement(gridElem, "item");
					// Every item references the whole variable; the member it shows comes from
					// fieldSpecifier.
					elem.Attributes.SetPropertyValue("attribute", new ControlAttVarReference(var));
					if (asReadonly)
						elem.Attributes.SetPropertyValue("readonly", "True");

					object val = elem.Attributes.GetPropertyValueFromString("fieldSpecifier", member.ToString());
					elem.Attributes.SetPropertyValue("fieldSpecifier", val);
					InstanceEditorHelper.SetControlNameIfNeeded(context.MultiFormEditor, elem);
				}
			}
			return true;
		}

		static bool InsertStructureMidLevelWeb(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, MemberLevel level, bool asReadonly, bool asFreeStyle)
		{
			PatternInstanceElement table2 = AddGridWithCollection(context, table, pos, GetCommomMemberCollection(var, level));

			pos = new InsertPosition();
			return InsertStructureFlatLevelWeb(context, table2, pos, var, level, asReadonly, asFreeStyle);
		}

		static bool InsertStructureFlatLevelWeb(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, MemberLevel level, bool asReadonly, bool asFreeStyle)
		{
			// Same walk as InsertStructureFlatLevel, but leaf items here always keep their labels.
			foreach (object member in level.Members)
			{
				MemberLevel level2 = member as MemberLevel;

				if (level2 != null)
				{
					if (level2.IsCollection)
					{
						InsertStructureSubLevelWeb(context, table, pos, var, level2, asReadonly, asFreeStyle);
						pos.Next(table);
					}
					else
						InsertStructureFlatLevelWeb(context, table, pos, var, level2, asReadonly, asFreeStyle);
				}
				else
				{
					InsertFlatDataItem(context, table, pos, var, member.ToString(), asReadonly, false);
					pos.Next(table);
				}
			}
			return true;
		}

		//Collections

		private static void InsertCollection(LayoutEditorContext context, ITypedObject var, PatternInstanceElement table, InsertPosition pos)
		{
			// A plain collection becomes a grid over "&Name" with one data item, fieldSpecifier
			// "item(0)" and no label, at the grid table's origin.
			PatternInstanceElement table2 = AddGridWithCollection(context, table, pos, "&" + var.Name);
			InsertGridDataItem(context, table2, new InsertPosition(), var, "item(0)", false);
		}

		/// <summary>
		/// Puts a grid in a free cell, sets its collection from the string, and returns the table
		/// inside it, reusing an existing first child or adding one. The responsive table type is
		/// applied when the outer table belongs to a web layout.
		/// </summary>
		static PatternInstanceElement AddGridWithCollection(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, string collectionStr)
		{
			PatternInstanceElement cell = PatternTableHelper.GetFreePatternCell(context.Factory, table, pos);
			PatternInstanceElement grid = context.Factory.AddNewElement(cell, "grid");

			object val = grid.Attributes.GetPropertyValueFromString("collection", collectionStr);
			grid.Attributes.SetPropertyValue("collection", val);

			PatternInstanceElement table2 = null;
			if (grid.Children.Count > 0)
				table2 = grid.Children[0];
			else
				table2 = context.Factory.AddNewElement(grid, "table");

			if (WebLayoutHandler.IsWebLayout(table))
				table2.Attributes.SetPropertyValue("tableType", "Responsive");
			
			return table2;
		}

		/// <summary>
		/// Adds a data item and then sets its fieldSpecifier from the string through the property's
		/// converter. The control name is handled last, after all attributes are set.
		/// </summary>
		static PatternInstanceElement InsertFlatDataItem(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, string fieldSpecStr, bool asReadonly, bool noLabel)
		{
			PatternInstanceElement dataItem = InsertDataItem(context, table, pos, var, asReadonly, noLabel);

			object val = dataItem.Attributes.GetPropertyValueFromString("fieldSpecifier", fieldSpecStr);
			dataItem.Attributes.SetPropertyValue("fieldSpecifier", val);
			InstanceEditorHelper.SetControlNameIfNeeded(context.MultiFormEditor, dataItem);
			return dataItem;
		}

		/// <summary>
		/// Grid data items always have no label; the readonly flag is passed through.
		/// </summary>
		private static PatternInstanceElement InsertGridDataItem(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, string fieldSpecStr, bool asReadonly)
		{
			PatternInstanceElement dataItem = InsertFlatDataItem(context, table, pos, var, fieldSpecStr, asReadonly, true);
			
			return dataItem;
		}

		private static bool InsertStructureSecondLevel(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject var, MemberLevel level, bool asReadonly)
		{
			PatternInstanceElement childObj = AddGridWithCollection(context, table, pos, GetCommomMemberCollection(var, level));

			// The position inside the new grid starts at zero with InsertOption.IncreaseColumn,
			// unlike the default positions used for other new grid tables.
			pos = new InsertPosition(0, 0, InsertOption.IncreaseColumn);
			return InsertStructureSecondLevelItems(context, childObj, pos, var, level, asReadonly); 
		}

		private static bool InsertStructureSecondLevelItems(LayoutEditorContext context, PatternInstanceElement gridTable, InsertPosition pos, ITypedObject var, MemberLevel level, bool asReadonly)
		{
			foreach (object member in level.Members)
			{
				MemberLevel level2 = member as MemberLevel;

				if (level2 != null)
				{
					// Nested levels share the same grid table and position, so all leaf members of
					// the tree end up as items of one grid.
					InsertStructureSecondLevelItems(context, gridTable, pos, var, level2, asReadonly);
				}
				else
				{
					InsertGridDataItem(context, gridTable, pos, var, member.ToString(), asReadonly);
					pos.Next(gridTable);
				}
			}
			return true;
		}

		/// <summary>
		/// Every data item goes into a free cell as a "data" element that references the typed
		/// object. Readonly is stored as the string "True", and noLabel sets labelPosition to
		/// "None". When the flags are false, those properties are left untouched.
		/// </summary>
		static PatternInstanceElement InsertDataItem(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, ITypedObject typedObj, bool asReadonly, bool noLabel)
		{
			PatternInstanceElement cell = PatternTableHelper.GetFreePatternCell(context.Factory, table, pos);
			PatternInstanceElement dataItem = context.Factory.AddNewElement(cell, "data");

			dataItem.Attributes.SetPropertyValue("attribute", new ControlAttVarReference(typedObj));
			if (asReadonly)
				dataItem.Attributes.SetPropertyValue("readonly", "True");

			if (noLabel)
				dataItem.Attributes.SetPropertyValue("labelPosition", "None");

			return dataItem;
		}

		//Insert Action Methods 

		public static void InsertActionItem(LayoutEditorContext context, PatternInstanceElement table, InsertPosition pos, string name)
		{
			PatternInstanceElement cell = PatternTableHelper.GetFreePatternCell(context.Factory, table, pos);
			// The event is assigned inside the callback given to AddNewElement. With a null or
			// empty name, the action is created without an onClickEvent.
			context.Factory.AddNewElement(cell, "action", elem =>
			{
				if (!string.IsNullOrEmpty(name))
					elem.Attributes.SetPropertyValue("onClickEvent", new GxEventReference(name));
			});
		}

		/// <summary>
		/// Lazily yields the variables referenced by the element's properties. Only property types
		/// strictly derived from AttributeVariableReference are checked, since IsSubclassOf
		/// excludes the base type itself. Null references and references that are not variables are
		/// skipped.
		/// </summary>
		public static IEnumerable<Variable> GetUsedVariables(PatternInstanceElement element)
		{
			foreach (Jalnora.Common.Properties.PropDefinition definition in element.Attributes.GetPropertiesDefinition())
			{
				if (definition.PropertyType.IsSubclassOf(typeof(AttributeVariableReference)))
				{
					AttributeVariableReference attVarRef = element.Attributes.GetPropertyValue<AttributeVariableReference>(definition.Name);
					
					if (attVarRef != null && attVarRef.IsVariable)
						yield return (Variable)attVarRef.TypedObject;
				}
			}
		}
	}
}
