/*
 * Defines the CS_USETOCONNECT choice among "Datasource", "File" and "Driver", with "Driver" as the
 * default. The driver name, data source name, file data source name, database name and server
 * resolvers all read this choice. It is visible for every ACCESS_TECHNO except "AS/400 Native",
 * but IsApplicable returns true only for "ODBC". Visibility and applicability are therefore
 * answered separately.
 */
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERCS_USETOCONNECTResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IApplyResolver, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// Each item uses the same string as both its stored value and its label.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] { 
			new Jalnora.Common.Properties.ValuesItem("Datasource", "Datasource"), 
			new Jalnora.Common.Properties.ValuesItem("File", "File"), 
			new Jalnora.Common.Properties.ValuesItem("Driver", "Driver") }
		;

		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO" };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "Driver";
			return true;
		}

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// Example: ACCESS_TECHNO "JDBC" leaves the choice visible, yet this method returns false.
		/// </summary>
		public bool IsApplicable(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0)
			{
				return true;
			}
			return false;
		}

		public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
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

		public String[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
