/*
 * Lists the white-space handling choices for a theme style property. GetValues returns the static
 * four-entry table, and the two conversion methods hand that table to the base-class helpers. The
 * resolver reports no dependencies (null) and a false non-exclusive flag.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStylewhite_spaceResolver : SectionClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return SectionClassThemeStylewhite_spaceResolver.m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(SectionClassThemeStylewhite_spaceResolver.m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(SectionClassThemeStylewhite_spaceResolver.m_values, value);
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
		/// Each name equals its value string, and the property bag never filters this list.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("pre", "pre"),
			new ValuesItem("nowrap", "nowrap")
		};
	}
}
