/*
 * Offers three exclusive levels for a property, stored as "SecurityNone", "SecurityLow" and
 * "SecurityHigh", with the texts None, Authentication and Authorization. Conversions between
 * stored values and entries use the shared base lookups over the same array. No default is
 * supplied here.
 */
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class WBPIntegratedSecurityLevelResolver : WBPResourceResolverBase, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("SecurityNone", "None"),
			new ValuesItem("SecurityLow","Authentication"),
			new ValuesItem("SecurityHigh","Authorization")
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
