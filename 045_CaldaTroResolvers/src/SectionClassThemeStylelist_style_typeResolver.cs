/*
 * Gives a theme style property its fixed list of list-marker types. GetValues ignores the property
 * bag and returns the static table. The two conversion methods hand that same table to the
 * base-class GetValue and GetName. No dependencies are reported (null), and the non-exclusive flag
 * is false.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStylelist_style_typeResolver : SectionClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return SectionClassThemeStylelist_style_typeResolver.m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(SectionClassThemeStylelist_style_typeResolver.m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(SectionClassThemeStylelist_style_typeResolver.m_values, value);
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
		/// Nine entries, each name identical to its value; text outside this table is not offered
		/// by GetValues.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("disc", "disc"),
			new ValuesItem("circle", "circle"),
			new ValuesItem("square", "square"),
			new ValuesItem("decimal", "decimal"),
			new ValuesItem("lower-roman", "lower-roman"),
			new ValuesItem("upper-roman", "upper-roman"),
			new ValuesItem("lower-alpha", "lower-alpha")
		};
	}
}
