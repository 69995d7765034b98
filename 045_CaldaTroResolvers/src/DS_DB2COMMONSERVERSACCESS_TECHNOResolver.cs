/*
 * Supplies the ACCESS_TECHNO property as a fixed list of six access technologies, with one
 * exclusive choice and a default of "ADONET". Most other resolvers compare against this property,
 * so their literals must match the stored values in this list, not the display text.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSACCESS_TECHNOResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IValuesResolver {
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "ADONET";
			return true;
		}

		/// <summary>
		/// Each item pairs a stored value with its display text. Three of them differ
		/// ("EMBEDDED_SQL", "ADONET", "AS/400 Native"), so GetValue and GetName must be given the
		/// correct side.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem((Object)"ODBC", "ODBC"),
			new ValuesItem((Object)"JDBC", "JDBC"),
			new ValuesItem((Object)"EMBEDDED_SQL", "Embedded SQL"),
			new ValuesItem((Object)"ADONET", "ADO.NET"),
			new ValuesItem((Object)"Ruby", "Ruby"),
			new ValuesItem((Object)"AS/400 Native", "iSeries Native"),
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
		public string[] GetDependencies() { return null; }
	}
}
