/*
 * Supplies COMMENT_ON as an exclusive choice between two string entries, defaulting to "No", and
 * hides it when MAIN_DS compares equal to false. GetValues returns the static table itself, and
 * name-to-value and value-to-name conversions go through the base GetValue and GetName helpers
 * over that same table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCOMMENT_ONResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "No";
			return true;
		}
		

		/// <summary>
		/// Only a MAIN_DS that compares equal to false hides the property; every other result of
		/// the comparison leaves it visible.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
				return false;
			return true;
		}
		
		/// <summary>
		/// The default "No" matches the first field of the first entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("No", "No"), 
			new ValuesItem("Yes", "Yes")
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
