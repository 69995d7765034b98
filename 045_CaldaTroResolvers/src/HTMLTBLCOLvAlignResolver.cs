/*
 * Supplies the column's vAlign choices from a four-entry table, with a middle default that is one
 * of those entries. No validity or visibility rules apply, so GetValues returns the whole table
 * for any property bag, and only one value can be chosen at a time.
 */
namespace CaldaTro.Resolvers
{
	using System.Collections.Generic;
	using Jalnora.Common.Properties;

    internal sealed class HTMLTBLCOLvAlignResolver : HTMLTBLCOLResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("baseline", "BaseLine"),
			new ValuesItem("bottom", "Bottom"),
			new ValuesItem("middle", "Middle"),
			new ValuesItem("top", "Top"),
		};

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "middle";
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
