/*
 * Offers three choices for one property, "PARM", "YES" and "NO", and defaults to "PARM", shown as
 * "Yes if parameters specified". Lookups in both directions pass this table to the base class
 * helpers. The list never varies with the property bag.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNMODALResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] {
													   new ValuesItem("PARM","Yes if parameters specified"), 
													   new ValuesItem("YES","Yes"), 
													   new ValuesItem("NO","No" ), 
													   };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the first entry, the conditional choice, rather than a plain "YES" or
			// "NO".
			value = "PARM";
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
