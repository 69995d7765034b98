/*
 * Offers PRIMARY_KEY_TYPE as an exclusive choice among three coded entries, defaulting to "PK",
 * and hides it when MAIN_DS compares equal to false. GetValues returns the static table itself,
 * and the name/value conversions look entries up in that same table through the base helpers.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSPRIMARY_KEY_TYPEResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "PK";
			return true;
		}
		

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
				return false;
			return true;
		}
		
		/// <summary>
		/// Each entry pairs a short code with a longer text; the default "PK" is the first field of
		/// the first entry.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]{
			new ValuesItem("PK", "Primary key"), 
			new ValuesItem("IDX", "Index"), 
			new ValuesItem("CNST", "Constraint")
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
