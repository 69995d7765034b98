/*
 * Offers DCL_REF_INT_DB as an exclusive choice among three entries, with "Yes" as the default, and
 * hides the property when MAIN_DS compares equal to false. The same static table feeds GetValues
 * and both name/value conversions, which go through the base GetValue and GetName helpers.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSDCL_REF_INT_DBResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Yes";
			return true;
		}
		

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
				return false;
			return true;
		}
		
		/// <summary>
		/// The default "Yes" matches the first field of the second entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("No", "No"), 
			new ValuesItem("Yes", "Yes"), 
			new ValuesItem("Remove", "Remove")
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
		
		private static readonly string[] m_dependencies = new string[] {"MAIN_DS"};
		
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
