/*
 * Offers a fixed five-choice list of display attributes, with "none" as the default. It maps names
 * and values through inherited base helpers over that shared list, and the property bag is
 * ignored.
 */
using System.Collections.Generic;
using Jalnora.Common.Resource;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Resolves dependencies for the WBATTR property.
    /// </summary>
    internal sealed class WKPWBATTRResolver : WKPResourceResolverBase, IDefaultResolver, IValuesResolver
    {
      /// <summary>
      /// Stored values are short codes such as "RI", "+", "*" and "X", shown with readable text.
      /// "none" defers to the color rule and is the default.
      /// </summary>
      static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem("none", "Default to color rule"),
			new ValuesItem("RI", "Reverse Image"),
			new ValuesItem("+", "High"),
			new ValuesItem("*", "Blinking"),
			new ValuesItem("X", "No Display"),
		};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
		  value = "none";
		  return true;
		}

		#endregion

		#region IValuesResolver Members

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

		#endregion
	}
}
