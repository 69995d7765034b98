/*
 * Supplies the choice list, default, visibility, applicability and validity for a setting stored
 * as the code "1", "2" or "3", all driven by ACCESS_TECHNO. GetValues passes each entry through
 * IsValid, so under JDBC the list drops "1" and offers only "3" and "2", which agrees with the
 * JDBC default of "2".
 */
using System.Collections.Generic;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_POSTGRESQLCS_CNTDLGResolver : DS_POSTGRESQLResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
	{
		/// <summary>
		/// Each entry pairs a stored code, which the default and IsValid compare against, with its
		/// label.
		/// </summary>
		static private ValuesItem[] m_values = { 
			new ValuesItem("3", "Always"),
			new ValuesItem("2", "Never"),
			new ValuesItem("1", "Automatic")
		};

		static private string[] m_dependencies = 
		{ 
			"ACCESS_TECHNO"
		};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Any ACCESS_TECHNO other than JDBC defaults to "1". JDBC defaults to "2", because "1"
			// is invalid there.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				value = "1";
				return true;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
			{
				value = "2";
				return true;
			}
			value = null;
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only the combination of "1" and JDBC fails. For example, "1" under ODBC passes, and
			// "3" under JDBC passes.
			if (TypedCompare(propertyBag, value, "1") == 0 && TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0)
			{
				return false;
			}
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Applies only when ACCESS_TECHNO is JDBC or ODBC.
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") == 0 || TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return true;
			}
			return false;
		}

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// The filter calls IsValid with the caller's bag, so the offered list follows the
			// current ACCESS_TECHNO.
			IEnumerable<ValuesItem> filteredValues = DS_POSTGRESQLCS_CNTDLGResolver.Where
			(
				m_values, 
				
				delegate(ValuesItem v)
				{
					return IsValid(propertyBag, v.Value);
				}
			);
			
			return filteredValues;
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
