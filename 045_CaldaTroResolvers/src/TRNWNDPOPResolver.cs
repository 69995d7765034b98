/*
 * Offers three choices for one property, "NO", "CMP" and "YES", and defaults to "NO". "CMP" is
 * shown as "Yes, automatic border" and "YES" as "Yes, user defined border". Both lookup directions
 * pass the static table to the base class helpers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class TRNWNDPOPResolver : TRNResourceResolverBase, IDefaultResolver, IValuesResolver, IResolver
	{
		private static ValuesItem[] m_values = new ValuesItem[] {
													   new ValuesItem("NO","No"), 
													   new ValuesItem("CMP","Yes, automatic border"), 
													   new ValuesItem("YES","Yes, user defined border")
													   };
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is the first entry's key, "NO".
			value = "NO";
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
