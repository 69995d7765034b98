/*
 * Offers a fixed set of font weight choices, and translates between names and values by passing
 * one static table to the base class GetValue and GetName. GetValues returns that table for any
 * property bag. GetNonExclusiveValuesSupported answers false and GetDependencies returns null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	internal sealed class HyperlinkClassThemeStylefont_weightResolver : HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		/// <summary>
		/// The numeric weights are stored as strings, so the value for the name "700" is the text
		/// "700", not an integer; an empty pair comes first.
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
		/// <summary>
		/// propertyBag is not used; the static array itself is returned.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return HyperlinkClassThemeStylefont_weightResolver.m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(HyperlinkClassThemeStylefont_weightResolver.m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(HyperlinkClassThemeStylefont_weightResolver.m_values, value);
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
