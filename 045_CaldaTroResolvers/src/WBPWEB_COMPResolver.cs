/*
 * Offers three exclusive choices stored as "Yes", "No" and "Master", the same strings the WEB_COMP
 * checks in other resolvers compare against. Their texts read Component, Web Page and Master Page,
 * and new objects start at "No".
 */
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;


namespace CaldaTro.Resolvers
{
	internal sealed class WBPWEB_COMPResolver : WBPResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		static ValuesItem[] m_values = new ValuesItem[] { 
			new ValuesItem("Yes", "Component"),
            new ValuesItem("No", "Web Page"),
            new ValuesItem("Master", "Master Page")
        };

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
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
