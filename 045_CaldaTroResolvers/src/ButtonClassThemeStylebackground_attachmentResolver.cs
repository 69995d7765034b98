/*
 * Offers a fixed, exclusive list of three choices: an empty entry, scroll and fixed, each with the
 * same name and value. Lookups from name to value and back go through base-class helpers over the
 * same static array, and no dependencies are declared.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStylebackground_attachmentResolver : ButtonClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("", ""),
				new ValuesItem("scroll", "scroll"),
				new ValuesItem("fixed", "fixed")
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
