/*
 * Supplies the CS_USETOCONNECT mode with three exclusive options, defaulting to "Driver". The
 * CS_DRVNAME and CS_DSNAME resolvers read this value to decide whether their field is shown and
 * required.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCS_USETOCONNECTResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "Driver";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			return true;
		}

		/// <summary>
		/// Applicable only under ODBC, while IsVisible hides the field only for "AS/400 Native".
		/// With JDBC, for example, the field is visible but reports itself not applicable.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "ODBC") == 0) 
				return true;
			return false;
		}

		/// <summary>
		/// "Driver" and "Datasource" are the values the dependent resolvers compare against. "File"
		/// matches neither, so choosing it hides both the driver-name and data-source fields.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem((Object)"Datasource", "Datasource"),
			new ValuesItem((Object)"File", "File"),
			new ValuesItem((Object)"Driver", "Driver"),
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
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		}
	}
}
