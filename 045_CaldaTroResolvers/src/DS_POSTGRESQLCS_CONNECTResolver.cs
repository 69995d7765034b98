/*
 * Offers two fixed connect-timing choices, "First" and "Startup". The default is "First" whatever
 * the other settings are. Only visibility depends on ACCESS_TECHNO, and this setting has no
 * validity rule.
 */
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLCS_CONNECTResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
	{
		static private ValuesItem[] m_values = { 
			new ValuesItem("First", "At first request"),
			new ValuesItem("Startup", "At application startup")
		};

		static private string[] m_dependencies = 
		{ 
			"ACCESS_TECHNO"
		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "First";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Hidden for AS/400 Native and for EMBEDDED_SQL. Every other ACCESS_TECHNO shows the
			// field.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") == 0)
			{
				return false;
			}
			return true;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Returns the static array itself, unfiltered, so both entries are offered in every
			// case.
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
