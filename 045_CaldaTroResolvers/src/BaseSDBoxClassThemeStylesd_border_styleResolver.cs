/*
 * Supplies the fixed list of choices for sd_border_style and maps between names and values using
 * the ResolverBase helpers. Only one value may be chosen at a time, and it declares no
 * dependencies.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	sealed class BaseSDBoxClassThemeStylesd_border_styleResolver : BaseSDBoxClassThemeStyleResourceResolverBase, IValuesResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			// Maps a name such as "dashed" to its value; here names and values are the same
			// string.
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

		/// <summary>
		/// Shared static table of six entries; the first, the empty string, stands for no style
		/// chosen.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("dotted", "dotted"),
			new ValuesItem("dashed", "dashed"),
			new ValuesItem("solid", "solid"),
			new ValuesItem("double", "double"),
		};
	}
}
