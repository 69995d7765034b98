/*
 * Offers a fixed choice among "PK", "IDX" and "CNST", defaulting to "PK". The field shows only
 * when MAIN_DS does not compare equal to false. One static table serves the list and the
 * conversions in both directions.
 */
using System;
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLPRIMARY_KEY_TYPEResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static private ValuesItem[] m_values = { 
			new ValuesItem("PK", "Primary key"),
			new ValuesItem("IDX", "Index"),
			new ValuesItem("CNST", "Constraint")
		};

		static private string[] m_dependencies = 
		{ 
			"MAIN_DS"
		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "PK";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "MAIN_DS", false) == 0)
			{
				return false;
			}
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Returned unfiltered, so all three codes are available whenever the field is visible.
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
			return m_dependencies;
		}
	}
}
