/*
 * Offers an exclusive list of four choices whose names equal their values: an empty entry,
 * inherit, border-box and content-box. GetValues returns the shared static array. Conversions
 * between name and value use base helpers over that array, and GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStylebox_sizingResolver : ButtonClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("", ""),
				new ValuesItem("inherit", "inherit"),
				new ValuesItem("border-box", "border-box"),
				new ValuesItem("content-box", "content-box")
			};
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		public object GetValueFromName(string name)
		{
			return base.GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return base.GetName(m_values, value);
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
