/*
 * Offers a fixed list of border style choices and converts names and values through the base class
 * helpers over that same static array.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects.Themes.CustomTypes;

namespace CaldaTro.Resolvers
{
	internal sealed class GridSDClassThemeStylesd_border_styleResolver : GridSDClassThemeStyleResourceResolverBase, IValuesResolver
	{
		#region ValuesItems
		/// <summary>
		/// Six entries, each holding identical text twice, the first one empty; so "dashed"
		/// converts to "dashed" in both directions.
		/// </summary>
		static ValuesItem[] m_values = new ValuesItem[]{ new ValuesItem(@"", ""), new ValuesItem(@"none", "none"), new ValuesItem(@"dotted", "dotted"), new ValuesItem(@"dashed", "dashed"), new ValuesItem(@"solid", "solid"), new ValuesItem(@"double", "double")};
		#endregion
		/// <summary>
		/// Returns the same static array on every call, whatever the property bag holds.
		/// </summary>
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
