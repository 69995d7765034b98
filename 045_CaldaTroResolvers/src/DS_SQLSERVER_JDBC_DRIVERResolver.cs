/*
 * Offers a choice of JDBC driver class names. It is visible only when ACCESS_TECHNO is "JDBC" and
 * defaults to "net.sourceforge.jtds.jdbc.Driver". IsValid is a deny list over the same class
 * names, and GetValues reuses it as a filter, so the offered list holds only entries that IsValid
 * accepts. Other resolvers key off two of these values, "CUSTOM" and
 * "COM.ibm.db2.jdbc.app.DB2Driver".
 */
using System;
using System.Collections.Generic;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_SQLSERVERJDBC_DRIVERResolver : DS_SQLSERVERResourceResolverBase, Jalnora.Common.Properties.IDefaultResolver, Jalnora.Common.Properties.IValidResolver, Jalnora.Common.Properties.IVisibleResolver, Jalnora.Common.Properties.IValuesResolver
	{
		/// <summary>
		/// Twenty entries, each pairing a class name as stored value with a display label. The
		/// uppercase "COM.ibm.db2..." entry and the lowercase "com.ibm.db2..." entries are distinct
		/// values.
		/// </summary>
		private static Jalnora.Common.Properties.ValuesItem[] m_values = new Jalnora.Common.Properties.ValuesItem[] { 
			new Jalnora.Common.Properties.ValuesItem("org.sqlite.JDBC", "SQLite JDBC Driver"), 
			new Jalnora.Common.Properties.ValuesItem("com.mysql.jdbc.Driver", "mySQL JDBC Driver (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("org.postgresql.Driver", "PostgreSQL JDBC Driver (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("com.microsoft.jdbc.sqlserver.SQLServerDriver", "Microsoft JDBC Driver (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("com.microsoft.sqlserver.jdbc.SQLServerDriver", "Microsoft JDBC Driver (Type 4) "), 
			new Jalnora.Common.Properties.ValuesItem("com.inet.tds.TdsDriver", "I-Net Una/Sprinta (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("com.inet.ora.OraDriver", "I-Net Auguro (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("weblogic.jdbc.mssqlserver4.Driver", "WebLogic jDriver (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("weblogic.jdbc.informix4.Driver", "WebLogic jDriver (Type 4) "), 
			new Jalnora.Common.Properties.ValuesItem("com.informix.jdbc.IfxDriver", "Informix Thin (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("oracle.jdbc.driver.OracleDriver", "Oracle Thin (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("com.ibm.as400.access.AS400JDBCDriver", "iSeries Toolbox (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("com.ibm.db2.jdbc.app.DB2Driver", "iSeries Native (Type 2)"), 
			new Jalnora.Common.Properties.ValuesItem("com.ibm.db2.jcc.DB2Driver", "IBM DB2 Driver (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("COM.ibm.db2.jdbc.app.DB2Driver", "IBM DB2 Driver (Type 2)"), 
			new Jalnora.Common.Properties.ValuesItem("intersolv.jdbc.sequelink.SequeLinkDriver", "Merant SequeLink (Type 3)"), 
			new Jalnora.Common.Properties.ValuesItem("com.merant.datadirect.jdbc.sqlserver.SQLServerDriver", "Merant JDBC Connect (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("com.merant.datadirect.jdbc.db2.DB2Driver", "Merant JDBC Connect (Type 4) "), 
			new Jalnora.Common.Properties.ValuesItem("net.sourceforge.jtds.jdbc.Driver", "jTDS Driver (Type 4)"), 
			new Jalnora.Common.Properties.ValuesItem("CUSTOM", "Custom Driver") }
		;

		/// <summary>
		/// IsValid is the only method that reads SQLSERVER_VERSION, and GetValues reaches it
		/// through IsValid.
		/// </summary>
		private static String[] m_dependencies = new string[] { "ACCESS_TECHNO", "SQLSERVER_VERSION" };

		public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag propertyBag, out object value)
		{
			value = "net.sourceforge.jtds.jdbc.Driver";
			return true;
		}

		public bool IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return false;
			}
			return true;
		}

		public bool IsValid(Jalnora.Common.Properties.IPropertyBag propertyBag, object value)
		{
			// Only the two Microsoft entries are conditional, and exactly one of them is ever
			// rejected. The "com.microsoft.jdbc.sqlserver" class is rejected when
			// SQLSERVER_VERSION is "9"; the "com.microsoft.sqlserver.jdbc" class is rejected for
			// any other version. Example: version "9" keeps
			// com.microsoft.sqlserver.jdbc.SQLServerDriver, while "8" keeps
			// com.microsoft.jdbc.sqlserver.SQLServerDriver. Values not named here, including the
			// default and "CUSTOM", pass, as does any string outside the list.
			if ((TypedCompare(propertyBag, value, "org.sqlite.JDBC") == 0) ||
				(TypedCompare(propertyBag, value, "com.mysql.jdbc.Driver") == 0) ||
				(TypedCompare(propertyBag, value, "org.postgresql.Driver") == 0) ||
				((TypedCompare(propertyBag, value, "com.microsoft.jdbc.sqlserver.SQLServerDriver") == 0) && (TypedCompare(propertyBag, "SQLSERVER_VERSION", "9") == 0)) ||
				((TypedCompare(propertyBag, value, "com.microsoft.sqlserver.jdbc.SQLServerDriver") == 0) && (TypedCompare(propertyBag, "SQLSERVER_VERSION", "9") != 0)) ||
				(TypedCompare(propertyBag, value, "weblogic.jdbc.informix4.Driver") == 0) ||
				(TypedCompare(propertyBag, value, "com.informix.jdbc.IfxDriver") == 0) ||
				(TypedCompare(propertyBag, value, "oracle.jdbc.driver.OracleDriver") == 0) ||
				(TypedCompare(propertyBag, value, "com.inet.ora.OraDriver") == 0) ||
				(TypedCompare(propertyBag, value, "com.ibm.as400.access.AS400JDBCDriver") == 0) ||
				(TypedCompare(propertyBag, value, "com.ibm.db2.jdbc.app.DB2Driver") == 0) ||
				(TypedCompare(propertyBag, value, "com.ibm.db2.jcc.DB2Driver") == 0) ||
				(TypedCompare(propertyBag, value, "COM.ibm.db2.jdbc.app.DB2Driver") == 0) ||
				(TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.db2.DB2Driver") == 0) ||
				(TypedCompare(propertyBag, value, "intersolv.jdbc.sequelink.SequeLinkDriver") == 0))
			{
				return false;
			}
			return true;
		}

		public IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// The delegate captures propertyBag, so the filter sees the current SQLSERVER_VERSION.
			// Of the 20 items, 13 are always dropped and one Microsoft entry depends on the
			// version, so 6 remain. These are one Microsoft class, com.inet.tds.TdsDriver,
			// weblogic.jdbc.mssqlserver4.Driver, the Merant SQL Server class, jTDS and "CUSTOM".
			return CaldaTro.Common.Resolvers.ResolverBase.Where<Jalnora.Common.Properties.ValuesItem>(m_values, delegate(Jalnora.Common.Properties.ValuesItem v)
			{
				return IsValid(propertyBag, v.Value);
			});
		}

		public object GetValueFromName(string name)
		{
			// GetValueFromName and GetNameFromValue search the full, unfiltered array, so they
			// also resolve entries that GetValues leaves out.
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
