/*
 * Builds the toolbox for the smart-device layout editor. CreateCategories sets up six categories
 * in a fixed order, and UpdateCategories refreshes the last four (data, actions, sections, user
 * controls) from the current layout and its panel. The refresh finds categories by index, so
 * positions 2 to 5 must keep the order in which CreateCategories adds them. The generic
 * UpdateCategory gives a filler method an UpdateCategory_Context; the context's Add keeps items
 * that are asked for again and appends new ones, and UpdateCategory then drops the rest. User
 * controls are rebuilt on their own from the registered control definitions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Helper;
using CaldaTro.Common.CustomTypes;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Patterns.SmartDevices.Common;
using Jalnora.Patterns.WorkWithDevices.Custom;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using Jalnora.Patterns.WorkWithDevices.Parts;
using CaldaTro.Common.Services;
using Jalnora.Architecture.UI.Framework.Controls;
using CaldaTro.Common;
using CaldaTro.UI.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Editor
{
	public class SDLayoutEditorConfiguration : ILayoutEditorConfiguration
	{
		public bool HasApplicationBar
		{
			get { return true; }
		}

		public bool ShowPreview
		{
			get { return true; }
		}

		public List<CategoryDescriptor> CreateCategories(SpecificationRoot spec, KBObject obj)
		{
			// Categories 0 and 1 get fixed items here. Categories 2 to 5 start empty and are
			// filled later by UpdateCategories, which finds them by these positions.
			List<CategoryDescriptor> categories = new List<CategoryDescriptor>(10);
			categories.Add(new CategoryDescriptor(CaldaTro.UI.Resources.Strings.Controls));
                categories[0].Add(new ToolboxWinItem("AttributeOrVariable", new ToolboxNewItem(PatternCustomCommand.LayoutInsertDataItem), spec.FindSpecificationType("LayoutDataItem").Icon));
                categories[0].Add(new ToolboxWinItem("Button", new ToolboxNewItem(PatternCustomCommand.LayoutInsertActionItem), spec.FindSpecificationType("LayoutActionItem").Icon));
                categories[0].Add(new ToolboxWinItem("TextBlock", typeof(SimpleTextBox), spec.FindSpecificationType("LayoutTextblock").Icon));
                categories[0].Add(new ToolboxWinItem("Image", typeof(ImageBox), spec.FindSpecificationType("LayoutImage").Icon));

			categories.Add(new CategoryDescriptor(CaldaTro.UI.Resources.Strings.Containers));
                categories[1].Add(new ToolboxWinItem("Grid", new ToolboxNewItem(PatternCustomCommand.LayoutInsertGridItem), spec.FindSpecificationType("LayoutGrid").Icon));
                categories[1].Add(new ToolboxWinItem("Table", typeof(TabularTable), spec.FindSpecificationType("LayoutTable").Icon));
                categories[1].Add(new ToolboxWinItem("Tab", new ToolboxTabItem(), spec.FindSpecificationType("LayoutTab").Icon));
                categories[1].Add(new ToolboxWinItem("Group", new ToolboxGroupItem(), spec.FindSpecificationType("LayoutGroup").Icon));
                categories[1].Add(new ToolboxWinItem("Canvas", typeof(Canvas), CaldaTro.UI.Resources.Images.Canvas));


			categories.Add(new CategoryDescriptor(CaldaTro.UI.Resources.Strings.Data));
			categories.Add(new CategoryDescriptor(CaldaTro.UI.Resources.Strings.Actions));
                                    
			categories.Add(new CategoryDescriptor(CaldaTro.UI.Resources.Strings.Sections));
			categories.Add(new CategoryDescriptor(CaldaTro.UI.Resources.Strings.UserControls));
                

			return categories;
		}

		public bool UpdateCategories(List<CategoryDescriptor> categories, SpecificationRoot spec, KBObject obj, PatternInstanceElement layoutElement)
		{
			bool hasChanges = false;

			// The layout's parent is the panel, and the panel's Layout children are the layouts
			// whose data and actions may be offered.
			PatternInstanceElement panelElement = layoutElement.Parent;

			var existingData = new HashSet<string>();
			var existingActions = new HashSet<string>();

			var layoutData = new HashSet<string>();
			var layoutActions = new HashSet<string>();

			// Names already used in this layout go into existingData and existingActions. Names
			// from every Layout child of the panel go into layoutData and layoutActions. Only
			// names in the second pair and not in the first are offered, so an item already placed
			// here does not reappear in the toolbox.
			UpdateCategory_AddDataAction(layoutElement, existingData, existingActions);

			foreach (var otherLayoutPanel in panelElement.Children.Where(e => e.Type == "Layout"))
			{
				UpdateCategory_AddDataAction(otherLayoutPanel, layoutData, layoutActions);
			}

            // The call is written before || so it always runs, and every category is refreshed
            // even after an earlier one has reported a change.
            hasChanges = UpdateCategory(categories, 2, spec, layoutElement, layoutData.Where(name => !existingData.Contains(name)), UpdateCategory_Data) || hasChanges;
			hasChanges = UpdateCategory(categories, 3, spec, layoutElement, layoutActions.Where(name => !existingActions.Contains(name)), UpdateCategory_Actions) || hasChanges;
			// Sections need no input set because the filler reads the panel and layout from the
			// context; null is passed only so that T can be fixed.
			hasChanges = UpdateCategory(categories, 4, spec, layoutElement, (object)null, UpdateCategory_Sections) || hasChanges;
			hasChanges = UpdateCategory_UserControls(categories, 5, uc => uc.SupportsPlatform("SmartDevices")) || hasChanges;

			return hasChanges;
		}

		/// <summary>
		/// Walks the element subtree depth first. An element counts as data or as an action, never
		/// both. Action names come from the onClickEvent key with its quotes removed, and actions
		/// with no key are skipped. A null set skips that kind of element.
		/// </summary>
		private void UpdateCategory_AddDataAction(PatternInstanceElement elem, HashSet<string> dataSet, HashSet<string> actionSet)
		{
			if (dataSet != null && elem.Type == "LayoutDataItem")
			{
				dataSet.Add(elem.Caption);
			}
			else if (actionSet != null && elem.Type == "LayoutActionItem")
			{
				var action = elem.Attributes.GetPropertyValue<GxEventReference>("onClickEvent");
				if (action != null && !string.IsNullOrEmpty(action.Key))
				{
					actionSet.Add(ActionSerializationHelper.RemoveQuotes(action.Key));
				}
			}

			foreach (PatternInstanceElement child in elem.Children)
			{
				UpdateCategory_AddDataAction(child, dataSet, actionSet);
			}

		}

		/// <summary>
		/// Calls updateAction to ask again for the items that should be present, then removes the
		/// others. Example: the category holds A and B, and updateAction asks for B and C. Add(B)
		/// removes B from existingItems and Add(C) appends C, leaving {A}. The category is then
		/// rebuilt with B and C, and true is returned. If every existing name was asked for again,
		/// the set ends up empty and context.Changed alone decides the result.
		/// </summary>
		public static bool UpdateCategory<T>(List<CategoryDescriptor> categories, int descIdx, SpecificationRoot spec, 
                                                    PatternInstanceElement layoutElement, T data, Action<UpdateCategory_Context, T> updateAction)
		{
			var existingItems = new HashSet<string>(categories[descIdx].Items.Select(x => x.Name));
			var context = new UpdateCategory_Context(spec, categories[descIdx], existingItems, layoutElement);

			updateAction(context, data);
			if (existingItems.Count == 0)
				return context.Changed;

			// Items appended by the context are kept as well, because their names were never in
			// existingItems.
			CategoryDescriptor tmp = new CategoryDescriptor(categories[descIdx].Name);

			foreach (var existingItem in categories[descIdx].Items)
			{
				if (!existingItems.Contains(existingItem.Name))
				{
					tmp.Add(existingItem);
				}
			}

			categories[descIdx] = tmp;
			return true;
		}

		/// <summary>
		/// Holds the state shared by UpdateCategory and a filler. Items is the same set that
		/// UpdateCategory checks afterwards, so each Add changes what survives the rebuild.
		/// </summary>
		public class UpdateCategory_Context
		{
			public UpdateCategory_Context(SpecificationRoot spec, CategoryDescriptor desc, HashSet<string> items,  PatternInstanceElement layoutElement)
			{
				this.Spec = spec;
				this.CategoryDescriptor = desc;
				this.Items = items;
				this.LayoutElement = layoutElement;
			}

			public PatternInstanceElement LayoutElement { get; private set; }
			public PatternInstanceElement PanelElement { get { return this.LayoutElement.Parent; } }

			public bool Changed { get; private set; }
			SpecificationRoot Spec;
			CategoryDescriptor CategoryDescriptor;
			HashSet<string> Items;

			public void Add(string name, Func<System.Drawing.Design.ToolboxItem> getToolboxItem, string instanceTypeName)
			{
				// The lookup uses the localized form of name, so it has to match the Name that the
				// category items carry.
				var itemName = ToolboxWinItem.GetLocalizedName(name);

				// A name that is still wanted is removed from the set, which marks it to be kept.
				// An unknown name becomes a new item and flags a change, and only in that case is
				// getToolboxItem called.
				if (Items.Contains(itemName))
				{
					Items.Remove(itemName);
				}
				else
				{
					this.CategoryDescriptor.Add(new ToolboxWinItem(name,
						getToolboxItem(), this.Spec.FindSpecificationType(instanceTypeName).Icon));
					this.Changed = true;
				}
			}
		}

		private static void UpdateCategory_Data(UpdateCategory_Context context, IEnumerable<string> dataSet)
		{
			foreach (string dataName in dataSet)
			{
				// The factory runs only for a new item, and it resolves the data item's type from
				// the panel by its name.
				context.Add(dataName, () => new ToolboxDataItem(LayoutReferenceHelper.GetDataTypeFromName(context.PanelElement, dataName)), "LayoutDataItem");
			}
		}

		private static void UpdateCategory_Actions(UpdateCategory_Context context, IEnumerable<string> actionSet)
		{
			foreach (string actionName in actionSet)
			{
				context.Add(actionName, () => new ToolboxActionItem(actionName), "LayoutActionItem");
			}
		}

		private static void UpdateCategory_Sections(UpdateCategory_Context context, object dummy)
		{
			// For a panel that is not Detail, for an SD panel, or for a layout that already has an
			// allContent element, nothing is added. UpdateCategory then removes every earlier
			// section item.
			if (context.PanelElement.Type == "Detail")
			{
				if (!WorkWithDevicesPatternPart.IsSDPanel(context.PanelElement)
					&& context.LayoutElement.SelectSingleElement(string.Format(".//{0}", "allContent")) == null)
				{
					var existingSections = new HashSet<string>();
					// Collects the content value of every oneContent element under the layout, so
					// that sections already placed are not offered again.
					foreach (PatternInstanceElement sectionElem in context.LayoutElement.SelectElements(string.Format(".//{0}", "oneContent")))
					{
						string section = sectionElem.Attributes.GetPropertyValueString("content");
						if (!existingSections.Contains(section))
							existingSections.Add(section);
					}

					if (existingSections.Count == 0) // we don't want both AllSectionsContent and some particular section in the same layout
					{
						context.Add("AllSectionsContent", () => new System.Drawing.Design.ToolboxItem(typeof(AllContentBox)), "LayoutAllContent");
					}

					foreach (string sectionValue in LayoutContentEditor.GetSectionValues(context.PanelElement))
					{
						if (!existingSections.Contains(sectionValue))
						{
							context.Add(sectionValue, () => new ToolboxContentItem(sectionValue), "LayoutOneContent");
						}	
					}
				}
			}
		}

		/// <summary>
		/// Rebuilds category descIdx and every category after it from the registered control
		/// definitions. The existing items of those categories are gathered by name first so they
		/// can be reused. Their names must be unique across all of them, because Dictionary.Add
		/// throws on a repeated key.
		/// </summary>
		internal static bool UpdateCategory_UserControls(List<CategoryDescriptor> categories, int descIdx, Func<ControlDefinition, bool> valid)
		{
			Dictionary<string, IToolboxItem> existingItems = new Dictionary<string, IToolboxItem>();
			for (int idx = descIdx; idx < categories.Count; idx++)
			{
				foreach (var item in categories[idx].Items)
				{
					existingItems.Add(item.Name, item);
				}
			}

			categories[descIdx] = new CategoryDescriptor(categories[descIdx].Name); // clean this category
			while (categories.Count > descIdx + 1) // delete the rest of the categories
				categories.RemoveAt(descIdx + 1);

			bool hasChanges = false;
			Dictionary<string, CategoryDescriptor> categoryMap = new Dictionary<string, CategoryDescriptor>();
			foreach (ControlDefinition definition in CalroRaServices.UserControlsManager.ControlDefinitionCollection)
			{
				// Only definitions that have no ControlType, are accepted by valid, and are not
				// marked IncludeInControlInfo get a toolbox item.
				if (string.IsNullOrEmpty(definition.ControlType) && valid(definition) && !definition.IncludeInControlInfo)
				{
					CategoryDescriptor desc = categories[descIdx];
					var categories1 = definition.Categories;
					// Picks the target category. The first of the definition's categories not seen
					// before creates a new category, appends it to the list and ends the loop. A
					// category already seen sets desc to its mapped descriptor, so if all were
					// seen, desc ends as the last one's. With no categories, desc stays as the
					// category at descIdx.
					foreach (string category in categories1)
					{
						if (!categoryMap.TryGetValue(category, out desc))
						{
							string localizedCategoryName = ResourcesHelper.GetString(category);
							desc = new CategoryDescriptor(localizedCategoryName);
							categoryMap.Add(category, desc);
							categories.Add(desc);
							break;
						}
					}

					IToolboxItem item;
					// Items are matched by Description. Only a newly created item counts as a
					// change, so a control that is no longer defined disappears without setting
					// hasChanges by itself.
					if (!existingItems.TryGetValue(definition.Description, out item))
					{
						item = new ToolboxWinItem(definition.Description, new ToolboxUserControlItem(definition.ControlInfoId), definition.GetIcon());
						hasChanges = true;
					}

					desc?.Add(item);
				}
			}
			return hasChanges;
		}
	}
}
