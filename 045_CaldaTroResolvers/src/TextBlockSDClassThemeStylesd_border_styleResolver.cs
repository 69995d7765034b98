/*
 * Offers a fixed list of border style choices. GetValues returns the shared static table, and the
 * name-to-value and value-to-name lookups both go through the base helpers over that same table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TextBlockSDClassThemeStylesd_border_styleResolver : TextBlockSDClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		/// <summary>
		/// The first entry pairs two empty strings, giving a blank choice ahead of the five named
		/// styles.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("none", "none"),
			new ValuesItem("dotted", "dotted"),
			new ValuesItem("dashed", "dashed"),
			new ValuesItem("solid", "solid"),
			new ValuesItem("double", "double")
		};

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return TextBlockSDClassThemeStylesd_border_styleResolver.m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(TextBlockSDClassThemeStylesd_border_styleResolver.m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(TextBlockSDClassThemeStylesd_border_styleResolver.m_values, value);
		}

		/// <summary>
		/// Returns false, so non-exclusive values are reported as unsupported for this list.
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
