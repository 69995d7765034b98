/*
 * Builds the combo of collections a layout grid can bind to, starting with an empty entry. For
 * each variable it adds "&Name" when the variable or the top level of its structure is a
 * collection. It then adds "&Name.Member" paths for nested collection members. Variables come from
 * the owner object's VariablesPart on web layouts and from the WorkWithDevices sources otherwise.
 * AddCollectionMembers walks the structure depth first, using a stack that holds the current path.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Helpers.Structure;
using Jalnora.Common.Language.Helpers;
using Jalnora.Common.Properties;
using CaldaTro.Common.AST;
using Jalnora.Packages.Patterns.Custom;
using Jalnora.Packages.Patterns.Objects;
using Jalnora.Packages.Patterns.Specification;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language.Parser;
using CaldaTro.Common;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.Parts;
using CaldaTro.Common.CustomTypes;
using Jalnora.Patterns.WorkWithDevices.Helpers;
using System.Diagnostics.CodeAnalysis;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
	internal class LayoutGridCollectionTypeEditor : PatternCustomTypeEditor
	{
		#region PatternCustomTypeEditor Members
		[SuppressMessage("Microsoft.Performance", "CA1819:PropertiesShouldNotReturnArrays", Justification = "This is a standard property in Architecture")]
		public override CustomTypeEditorKind EditorKind
		{
			get { return CustomTypeEditorKind.ComboBoxEditor; }
		}

		public override void GetComboValues(PatternInstanceElement element, SpecificationAttribute attribute, List<object> values)
		{
			values.Add(new StringValue(string.Empty));
			VariablesPart variablesPart;
			if (WebLayoutHandler.IsWebLayout(element))
			{
				variablesPart = element.Instance.OwnerObject.Parts.Get<VariablesPart>();
			}
			else
			{
				variablesPart = WorkWithDevicesSources.GetVariablesPartForElement(element);
			}

			if (variablesPart != null && variablesPart.Variables != null)
			{
				foreach (Variable var in variablesPart.Variables)
				{
					if (var.IsCollection)
						values.Add(new StringValue("&" + var.Name));

					IStructureItem associatedLevel = StructureHelper.GetAssociatedLevel(var);
					if (associatedLevel != null)
					{
						// This is skipped when the variable is itself a collection, because
						// "&Name" was already added above and would appear twice.
						if(!var.IsCollection && StructureHelper.IsCollection(associatedLevel))
							values.Add(new StringValue("&" + var.Name));

						Stack<IStructureItem> itemPath = new Stack<IStructureItem>();
						itemPath.Push(associatedLevel);
						AddCollectionMembers(values, var, itemPath, associatedLevel);
					}
				}
			}
		}

		private static void AddCollectionMembers(List<object> values, Variable var, Stack<IStructureItem> itemPath, IStructureItem currLevel)
		{
			IEnumerable<IStructureItem> items = StructureHelper.Items(currLevel);
			if (items == null)
				return;

			foreach (IStructureItem item in items)
			{
				// Items whose content is already on the path are skipped, so a structure that
				// refers back to itself does not recurse without end.
				if (ContainsItem(itemPath, item))
					continue;

				itemPath.Push(item);
				if (StructureHelper.IsCollection(item))
					values.Add(new StringValue(string.Format("&{0}.{1}", var.Name, StructureHelper.GetFullMemberName(itemPath))));

				AddCollectionMembers(values, var, itemPath, item);
				// Popping after the recursive call restores the path before the next sibling is
				// visited.
				itemPath.Pop();
			}
		}

		private static bool ContainsItem(Stack<IStructureItem> itemPath, IStructureItem item)
		{
			foreach (IStructureItem itemTmp in itemPath)
			{
				if (itemTmp.Content.Equals(item.Content))
					return true;
			}
			return false;
		}
		#endregion
	}
}
