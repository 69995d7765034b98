/*
 * Offers a fixed set of border style keywords and converts between names and values by handing one
 * static table to the base class GetValue and GetName. GetValues returns that table for any
 * property bag. GetNonExclusiveValuesSupported answers false and GetDependencies returns null.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
namespace CaldaTro.Resolvers
{
	internal sealed class HyperlinkClassThemeStyleborder_styleResolver : HyperlinkClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		/// <summary>
		/// Ten entries: an empty pair first, then nine keywords from "none" to "outset", each the
		/// same as name and value.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("dotted", "dotted"),
			new ValuesItem("dashed", "dashed"),
			new ValuesItem("solid", "solid"),
			new ValuesItem("double", "double"),
			new ValuesItem("groove", "groove"),
			new ValuesItem("ridge", "ridge"),
			new ValuesItem("inset", "inset"),
			new ValuesItem("outset", "outset")
		};
		/// <summary>
		/// Returns the shared static array itself, so the list and its order are the same for every
		/// caller.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return HyperlinkClassThemeStyleborder_styleResolver.m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(HyperlinkClassThemeStyleborder_styleResolver.m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(HyperlinkClassThemeStyleborder_styleResolver.m_values, value);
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
