/*
 * Offers a fixed list of font weight choices: a blank entry, "normal" and "bold". Both lookup
 * directions pass this static table to the base helpers, and non-exclusive values are reported as
 * unsupported.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylesd_font_weightResolver : TextBlockSDClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		/// <summary>
		/// The blank pair of empty strings comes first, ahead of the two named weights.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("normal", "normal"),
			new ValuesItem("bold", "bold")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return TextBlockSDClassThemeStylesd_font_weightResolver.m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(TextBlockSDClassThemeStylesd_font_weightResolver.m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(TextBlockSDClassThemeStylesd_font_weightResolver.m_values, value);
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
