using System.Collections.Generic;
using System.Text;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Parts.SDT;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Packages.Patterns.Objects;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Jalnora.Patterns.WorkWithDevices.Helpers
{
	/// <summary>
	/// What Templates/DataProvider.dkt writes into the data provider generated for a panel (List,
	/// Detail, a section) or a grid and into the structured type it returns (ObjectNames.Sdt: one
	/// item or, for a list and a grid, a collection of Item; the build process makes it the data
	/// provider's output), read from its element: the structure has an item per attribute its data
	/// items show (a panel's outside its grids and sections, a grid's in its rows), the rules are
	/// its panel's (the parm of the level's key), the source returns the structure's items (a panel
	/// that shows no attribute of its own has no structure, its data provider no source).
	/// </summary>
	public static class DataProviderTemplate
	{
		public static string Source(PatternInstance instance, PatternInstanceElement element, KBObjectPart part)
		{
			if (part is RulesPart)
				return Panel(element).Attributes.GetPropertyValueString("rules");
			if (part is SDTStructurePart)
				DefineStructure((SDTStructurePart)part, Attributes(element), IsCollection(element));
			if (part is DataProviderSourcePart && Attributes(element).Count > 0)
				return DataProviderSource(ObjectNames.Sdt(element), Attributes(element), IsCollection(element));
			return string.Empty;
		}

		/// <summary>
		/// The data provider's source: a group named by the structured type it returns with an element
		/// per attribute (named by it, given its value), inside an Item group for a collection.
		/// </summary>
		static string DataProviderSource(string sdtName, List<string> attributes, bool isCollection)
		{
			string indent = isCollection ? "\t\t" : "\t";
			StringBuilder source = new StringBuilder(sdtName + "\n{\n");
			if (isCollection)
				source.Append("\t" + ObjectNames.SdtItem(null) + "\n\t{\n");
			foreach (string name in attributes)
				source.Append(indent + name + " = " + name + "\n");
			if (isCollection)
				source.Append("\t}\n");
			return source.Append("}").ToString();
		}

		/// <summary>
		/// A list and a grid return a collection (of Item), the other panels one item.
		/// </summary>
		internal static bool IsCollection(PatternInstanceElement element)
		{
			return element.Type == "List" || element.Type == "LayoutGrid";
		}

		/// <summary>
		/// The attributes the element's data items show.
		/// </summary>
		internal static List<string> Attributes(PatternInstanceElement element)
		{
			List<string> attributes = new List<string>();
			AddDataItems(element, attributes);
			return attributes;
		}

		/// <summary>
		/// The structure the data provider returns: an item per attribute, of its type, in the root
		/// or, for a collection, in its items (Item). The knowledge manager's part import reads a
		/// structure of items of basic types by their type names, so it is made in the part given.
		/// </summary>
		static void DefineStructure(SDTStructurePart part, List<string> attributes, bool isCollection)
		{
			SDTLevel root = part.Root;
			root.Items.Clear();
			if (isCollection)
			{
				root.IsCollection = true;
				root.CollectionItemName = ObjectNames.SdtItem(null);
			}
			foreach (string name in attributes)
			{
				Attribute attribute = Attribute.Get(part.Model, name);
				if (attribute != null)
					root.AddItem(name, attribute.Type, attribute.Length, attribute.Decimals).Description = attribute.Description;
			}
		}

		/// <summary>
		/// The panel the element is or stands in (a grid's).
		/// </summary>
		static PatternInstanceElement Panel(PatternInstanceElement element)
		{
			while (element.Type != "List" && element.Type != "Detail" && element.Type != "Section")
				element = (PatternInstanceElement)element.Parent;
			return element;
		}

		/// <summary>
		/// The attributes of the data items under the element, each once; a grid under a panel and a
		/// detail's sections have their own data providers.
		/// </summary>
		static void AddDataItems(PatternInstanceElement element, List<string> attributes)
		{
			foreach (PatternInstanceElement child in element.Children)
			{
				if (child.Type == "LayoutGrid" || child.Type == "Sections")
					continue;
				if (child.Type == "LayoutDataItem")
				{
					AttributeVariableReference reference = child.Attributes.GetPropertyValue<ControlAttVarReference>("attribute");
					if (reference != null && reference.IsAttribute && !attributes.Contains(reference.Name))
						attributes.Add(reference.Name);
				}
				AddDataItems(child, attributes);
			}
		}
	}
}
