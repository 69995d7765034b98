/*
 * Supplies the JDBC_DRIVER choice from a fixed table of driver class names with display labels,
 * defaulting to one of them. IsValid rejects a fixed set of those class names. GetValues reuses
 * IsValid as a filter, so the offered list and the accepted values stay in step. Visibility
 * depends only on ACCESS_TECHNO being JDBC. The "CUSTOM" entry is what the JDBC_CUSTOM_DRIVER and
 * JDBC_CUSTOM_URL resolvers test for.
 */
using System;
using System.Collections.Generic;
using System.Resources;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_DB2COMMONSERVERSJDBC_DRIVERResolver : DS_DB2COMMONSERVERSResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver {
		/// <summary>
		/// The default is not among the rejected names, so it passes IsValid and stays in the
		/// filtered list.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "com.ibm.db2.jcc.DB2Driver";
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
				return false;
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
				return false;
			return true;
		}

		/// <summary>
		/// Each check rejects one exact class name. Any value left unmatched passes, including
		/// "CUSTOM", the default and names that are not in the table at all.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "org.sqlite.JDBC") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "com.mysql.jdbc.Driver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "org.postgresql.Driver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "com.inet.tds.TdsDriver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "com.microsoft.jdbc.sqlserver.SQLServerDriver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "com.microsoft.sqlserver.jdbc.SQLServerDriver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "net.sourceforge.jtds.jdbc.Driver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "weblogic.jdbc.mssqlserver4.Driver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "weblogic.jdbc.informix4.Driver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "com.informix.jdbc.IfxDriver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "oracle.jdbc.driver.OracleDriver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "com.inet.ora.OraDriver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "com.ibm.as400.access.AS400JDBCDriver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "com.ibm.db2.jdbc.app.DB2Driver") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver") == 0)
				return false;
			return true;
		}

 		/// <summary>
 		/// Each entry holds the stored class name followed by its display label. Some labels carry
 		/// a trailing space, so no two labels are the same string even when they read alike.
 		/// Fifteen of these class names are rejected by IsValid.
 		/// </summary>
 		private static ValuesItem[] m_values = new ValuesItem[] 
		{
			new ValuesItem((Object)"org.sqlite.JDBC", "SQLite JDBC Driver"),
			new ValuesItem((Object)"com.mysql.jdbc.Driver", "mySQL JDBC Driver (Type 4)"),
			new ValuesItem((Object)"org.postgresql.Driver", "PostgreSQL JDBC Driver (Type 4)"),
			new ValuesItem((Object)"com.microsoft.jdbc.sqlserver.SQLServerDriver", "Microsoft JDBC Driver (Type 4)"),
			new ValuesItem((Object)"com.microsoft.sqlserver.jdbc.SQLServerDriver", "Microsoft JDBC Driver (Type 4) "),
			new ValuesItem((Object)"com.inet.tds.TdsDriver", "I-Net Una/Sprinta (Type 4)"),
			new ValuesItem((Object)"com.inet.ora.OraDriver", "I-Net Auguro (Type 4)"),
			new ValuesItem((Object)"weblogic.jdbc.mssqlserver4.Driver", "WebLogic jDriver (Type 4)"),
			new ValuesItem((Object)"weblogic.jdbc.informix4.Driver", "WebLogic jDriver (Type 4) "),
			new ValuesItem((Object)"com.informix.jdbc.IfxDriver", "Informix Thin (Type 4)"),
			new ValuesItem((Object)"oracle.jdbc.driver.OracleDriver", "Oracle Thin (Type 4)"),
			new ValuesItem((Object)"com.ibm.as400.access.AS400JDBCDriver", "iSeries Toolbox (Type 4)"),
			new ValuesItem((Object)"com.ibm.db2.jdbc.app.DB2Driver", "iSeries Native (Type 2)"),
			new ValuesItem((Object)"com.ibm.db2.jcc.DB2Driver", "IBM DB2 Driver (Type 4)"),
			new ValuesItem((Object)"COM.ibm.db2.jdbc.app.DB2Driver", "IBM DB2 Driver (Type 2)"),
			new ValuesItem((Object)"intersolv.jdbc.sequelink.SequeLinkDriver", "Merant SequeLink (Type 3)"),
			new ValuesItem((Object)"com.merant.datadirect.jdbc.sqlserver.SQLServerDriver", "Merant JDBC Connect (Type 4)"),
			new ValuesItem((Object)"com.merant.datadirect.jdbc.db2.DB2Driver", "Merant JDBC Connect (Type 4) "),
			new ValuesItem((Object)"net.sourceforge.jtds.jdbc.Driver", "jTDS Driver (Type 4)"),
			new ValuesItem((Object)"CUSTOM", "Custom Driver"),
		};
		
		/// <summary>
		/// Filters the table through IsValid on each call, with the delegate capturing propertyBag.
		/// For example, "org.sqlite.JDBC" is dropped, while "CUSTOM" and the default are kept.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return this.IsValid(propertyBag, v.Value); } );
		}

		/// <summary>
		/// Uses the full, unfiltered table, so a rejected class name still maps to and from its
		/// label.
		/// </summary>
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
		/// Only ACCESS_TECHNO is listed, matching what IsVisible reads. IsValid compares only the
		/// value itself against constants.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
		public string[] GetDependencies() 
		{ 
			return m_dependencies; 
		}
	}
}
