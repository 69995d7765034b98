/*
 * Offers five choices for one property: "none", shown as "Default to color rule", plus four single
 * codes. The codes are "RI" for reverse image, "+" for high, "*" for blinking and "X" for no
 * display. The default is "none". Lookups in both directions pass this table to the base class
 * helpers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNWBATTRResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] {
													   new ValuesItem("none","Default to color rule"), 
													   new ValuesItem("RI","Reverse Image"), 
													   new ValuesItem("+","High"), 
													   new ValuesItem("*","Blinking"), 
													   new ValuesItem("X","No Display"),
													   };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the lowercase key "none", the first entry. Because keys are strings,
			// the symbol keys "+" and "*" are stored as text.
			value = "none";
			return true;
		}

		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}

		public object GetValueFromName(String name)
		{
			return base.GetValue(m_values,name);
		}

		public String GetNameFromValue(object value)
		{
			return base.GetName(m_values,value);
		}
		#endregion

		#region INonExclusiveValuesResolver Members

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IDependenciesResolver Members

		public string[] GetDependencies()
		{
			return null;
		}

		#endregion
	}
}
