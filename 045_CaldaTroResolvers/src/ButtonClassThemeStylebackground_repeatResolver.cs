/*
 * Offers an exclusive list of five choices whose names equal their values: an empty entry, repeat,
 * repeat-x, repeat-y and no-repeat. GetValues returns the shared static array itself. Lookups from
 * name to value and from value to name use base helpers over that array.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStylebackground_repeatResolver : ButtonClassThemeStyleResourceResolverBase, IValuesResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[]
			{
				new ValuesItem("", ""),
				new ValuesItem("repeat", "repeat"),
				new ValuesItem("repeat-x", "repeat-x"),
				new ValuesItem("repeat-y", "repeat-y"),
				new ValuesItem("no-repeat", "no-repeat")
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
