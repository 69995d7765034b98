/*
 * Offers a fixed set of vertical alignment keywords and converts between names and values by
 * handing one static table to the base class GetValue and GetName. GetValues returns that table
 * for any property bag. GetNonExclusiveValuesSupported answers false and GetDependencies returns
 * null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	internal sealed class HyperlinkClassThemeStylevertical_alignResolver : HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		/// <summary>
		/// Nine entries: an empty pair first, then eight keywords such as "text-top", each the same
		/// as name and value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("baseline", "baseline"),
			new ValuesItem("sub", "sub"),
			new ValuesItem("super", "super"),
			new ValuesItem("top", "top"),
			new ValuesItem("text-top", "text-top"),
			new ValuesItem("middle", "middle"),
			new ValuesItem("bottom", "bottom"),
			new ValuesItem("text-bottom", "text-bottom")
		};
		/// <summary>
		/// propertyBag is not read; the static array itself is returned.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return HyperlinkClassThemeStylevertical_alignResolver.m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(HyperlinkClassThemeStylevertical_alignResolver.m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(HyperlinkClassThemeStylevertical_alignResolver.m_values, value);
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
