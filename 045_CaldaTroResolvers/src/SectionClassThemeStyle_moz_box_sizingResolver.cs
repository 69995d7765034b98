/*
 * Offers a fixed list of box sizing choices through the values-resolver interface. GetValues hands
 * out the static table, and the name/value conversions pass that same table to the base-class
 * helpers. No dependencies are reported, and non-exclusive values are declared unsupported.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class SectionClassThemeStyle_moz_box_sizingResolver : SectionClassThemeStyleResourceResolverBase, IValuesResolver, IResolver
	{
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return SectionClassThemeStyle_moz_box_sizingResolver.m_values;
		}

		public object GetValueFromName(string name)
		{
			return base.GetValue(SectionClassThemeStyle_moz_box_sizingResolver.m_values, name);
		}

		public string GetNameFromValue(object value)
		{
			return base.GetName(SectionClassThemeStyle_moz_box_sizingResolver.m_values, value);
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
		/// Four entries, each pairing a name with an identical value string; GetValues returns this
		/// array itself, not a copy.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("", ""),
			new ValuesItem("content-box", "content-box"),
			new ValuesItem("border-box", "border-box"),
			new ValuesItem("padding-box", "padding-box")
		};
	}
}
