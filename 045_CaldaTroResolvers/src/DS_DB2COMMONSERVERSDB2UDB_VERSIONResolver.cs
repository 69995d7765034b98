/*
 * Offers DB2UDB_VERSION as an exclusive choice from a two-entry table, defaulting to "8", which
 * matches the first field of the second entry. It has no visibility rule, and GetDependencies
 * returns null rather than an array, since no other property is read.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSDB2UDB_VERSIONResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "8";
			return true;
		}
		
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("7", "7.x"), 
			new ValuesItem("8", "8.0 or higher")
		};
		
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return m_values;
		}
		
		public object GetValueFromName(string name)
		{
			return GetValue(m_values, name);
		}
		
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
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
