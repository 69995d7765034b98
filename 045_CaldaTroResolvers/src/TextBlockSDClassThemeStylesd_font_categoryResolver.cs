/*
 * Offers a fixed list of font category choices. GetValues returns the shared static table, and
 * both conversion directions pass that same table to the base GetValue and GetName helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylesd_font_categoryResolver : TextBlockSDClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		/// <summary>
		/// The list starts with a blank entry. In every other entry the two strings differ only by
		/// case, for example "caption1" and "Caption1".
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("headline", "Headline"),
			new ValuesItem("subheadline", "Subheadline"),
			new ValuesItem("body", "Body"),
			new ValuesItem("footnote", "Footnote"),
			new ValuesItem("caption1", "Caption1"),
			new ValuesItem("caption2", "Caption2")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return TextBlockSDClassThemeStylesd_font_categoryResolver.m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(TextBlockSDClassThemeStylesd_font_categoryResolver.m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(TextBlockSDClassThemeStylesd_font_categoryResolver.m_values, value);
		}

		/// <summary>
		/// Returns false, so non-exclusive values are reported as unsupported for the category
		/// list.
		/// </summary>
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
