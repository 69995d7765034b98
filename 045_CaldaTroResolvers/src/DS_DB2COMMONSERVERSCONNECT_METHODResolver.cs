/*
 * Supplies the CONNECT_METHOD choice between two options, defaulting to "OPSYS", and shows it for
 * only one access technology. Visibility reads ACCESS_TECHNO, which is why that name is its only
 * dependency.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSCONNECT_METHODResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "OPSYS";
			return true;
		}

		/// <summary>
		/// Visible only when ACCESS_TECHNO is "EMBEDDED_SQL". Any other value, including "AS/400
		/// Native", makes one of the two checks return false.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0)
				return false;
			return true;
		}

		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem((Object)"OPSYS", "Integrated to Operating System"),
			new ValuesItem((Object)"DBMS", "Database Server"),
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
		/// <summary>
		/// Names the one property that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		}
	}
}
