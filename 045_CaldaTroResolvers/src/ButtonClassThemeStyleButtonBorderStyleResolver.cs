/*
 * Offers a fixed two-entry choice list for the button border style. It maps names to values and
 * back by passing that list to the base class helpers GetValue and GetName. The list is static, so
 * every instance shares it.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	internal sealed class ButtonClassThemeStyleButtonBorderStyleResolver : ButtonClassThemeStyleResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] {
            new ValuesItem("standard", "Standard"),
            new ValuesItem("rounded", "Rounded")
		};
		
		#region IPropertyValuesResolver Members
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(string name)
		{
			return(GetValue(m_values, name));
		}

		public string GetNameFromValue(object value)
		{
			return(GetName(m_values, value));
		}

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
