/*
 * Offers a fixed set of text alignment keywords and converts between names and values by handing
 * one static table to the base class GetValue and GetName. GetNonExclusiveValuesSupported answers
 * false and GetDependencies returns null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	internal sealed class HyperlinkClassThemeStyletext_alignResolver : HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		/// <summary>
		/// An empty pair first, then four keywords, each stored as both its name and its value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("left", "left"),
			new ValuesItem("right", "right"),
			new ValuesItem("center", "center"),
			new ValuesItem("justify", "justify")
		};
		/// <summary>
		/// Returns the shared static array regardless of propertyBag.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return HyperlinkClassThemeStyletext_alignResolver.m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(HyperlinkClassThemeStyletext_alignResolver.m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(HyperlinkClassThemeStyletext_alignResolver.m_values, value);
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
