/*
 * Provides the fixed font weight choices for a theme style property. GetValues returns the static
 * table unchanged, and GetValueFromName and GetNameFromValue pass that table to the base-class
 * lookups, so the three stay consistent. Dependencies are null, and non-exclusive values are
 * reported unsupported.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStylefont_weightResolver : SectionClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return SectionClassThemeStylefont_weightResolver.m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(SectionClassThemeStylefont_weightResolver.m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(SectionClassThemeStylefont_weightResolver.m_values, value);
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
		/// Fourteen entries: the blank entry and four keywords, then the numeric weights 100 to 900
		/// in steps of 100. Both name and value are stored as strings, not numbers.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("bold", "bold"),
			new ValuesItem("bolder", "bolder"),
			new ValuesItem("lighter", "lighter"),
			new ValuesItem("100", "100"),
			new ValuesItem("200", "200"),
			new ValuesItem("300", "300"),
			new ValuesItem("400", "400"),
			new ValuesItem("500", "500"),
			new ValuesItem("600", "600"),
			new ValuesItem("700", "700"),
			new ValuesItem("800", "800"),
			new ValuesItem("900", "900")
		};
	}
}
