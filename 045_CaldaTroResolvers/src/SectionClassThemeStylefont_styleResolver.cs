/*
 * Supplies the fixed font style choices for a theme style property. GetValues returns the static
 * table, and both name-to-value and value-to-name conversions pass that same table to the
 * base-class helpers. Dependencies are null, and the non-exclusive flag is false.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStylefont_styleResolver : SectionClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return SectionClassThemeStylefont_styleResolver.m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(SectionClassThemeStylefont_styleResolver.m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(SectionClassThemeStylefont_styleResolver.m_values, value);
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
		/// Names and values are identical strings.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("italic", "italic"),
			new ValuesItem("oblique", "oblique")
		};
	}
}
