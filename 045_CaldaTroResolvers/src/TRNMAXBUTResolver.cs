/*
 * Offers the two choices "YES" and "NO" for one property and defaults to "YES". Lookups both ways
 * pass this table to the base class helpers. The list is the same for every property bag.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNMAXBUTResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] {
													   new ValuesItem("YES","Yes"), 
													   new ValuesItem("NO","No" ), 
													   };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default uses the uppercase key from the table, not the label "Yes".
			value = "YES";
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
