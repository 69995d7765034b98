/*
 * Presents the choice of JDBC driver class for the AS/400 native data source. One static table of
 * class names and display texts backs the name/value lookups. IsValid rejects a fixed set of
 * driver classes, and GetValues filters the table through IsValid, so the offered list and the
 * validity rule stay in step. The default is the iSeries Toolbox class, which is not among the
 * rejected ones. The property is visible only for the JDBC technology.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class DS_AS400NATIVEJDBC_DRIVERResolver : DS_AS400NATIVEResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// Returned whatever the bag holds; it is one of the entries that GetValues keeps.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "com.ibm.as400.access.AS400JDBCDriver";
			return true;
		}
		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, "ACCESS_TECHNO", "JDBC") != 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// This is a blocklist, not an allowlist. Seventeen table entries fail, while a class name
		/// that is not in the table, or an empty value, passes. Extending the table therefore
		/// offers the new driver unless a matching rejection is added here.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (base.TypedCompare(propertyBag, value, "org.sqlite.JDBC") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "com.mysql.jdbc.Driver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "org.postgresql.Driver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "com.inet.tds.TdsDriver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "com.microsoft.jdbc.sqlserver.SQLServerDriver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "com.microsoft.sqlserver.jdbc.SQLServerDriver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "net.sourceforge.jtds.jdbc.Driver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "weblogic.jdbc.mssqlserver4.Driver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "weblogic.jdbc.informix4.Driver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "com.informix.jdbc.IfxDriver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "oracle.jdbc.driver.OracleDriver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "com.inet.ora.OraDriver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "com.ibm.db2.jcc.DB2Driver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "COM.ibm.db2.jdbc.app.DB2Driver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.sqlserver.SQLServerDriver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "com.merant.datadirect.jdbc.db2.DB2Driver") == 0)
			{
				return false;
			}
			if (base.TypedCompare(propertyBag, value, "intersolv.jdbc.sequelink.SequeLinkDriver") == 0)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Filters the static table with IsValid on each call. Of the twenty entries this keeps
		/// AS400JDBCDriver and CUSTOM. The lowercase com.ibm.db2.jdbc.app.DB2Driver differs from
		/// the rejected COM. class only in letter case, so it is kept only if TypedCompare is
		/// case-sensitive.
		/// </summary>
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return ResolverBase.Where<ValuesItem>(m_values, (ValuesItem v) => IsValid(propertyBag, v.Value));
		}
		/// <summary>
		/// Uses the full unfiltered table, so rejected drivers still convert between name and
		/// value; a value converted this way can still fail IsValid.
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
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		/// <summary>
		/// The value is the Java driver class and the text is its label. Some labels that would
		/// otherwise be identical differ only by a trailing space. CUSTOM is the entry that the
		/// custom driver and custom URL resolvers react to.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
			new ValuesItem("org.sqlite.JDBC", "SQLite JDBC Driver"),
			new ValuesItem("com.mysql.jdbc.Driver", "mySQL JDBC Driver (Type 4)"),
			new ValuesItem("org.postgresql.Driver", "PostgreSQL JDBC Driver (Type 4)"),
			new ValuesItem("com.microsoft.jdbc.sqlserver.SQLServerDriver", "Microsoft JDBC Driver (Type 4)"),
			new ValuesItem("com.microsoft.sqlserver.jdbc.SQLServerDriver", "Microsoft JDBC Driver (Type 4) "),
			new ValuesItem("com.inet.tds.TdsDriver", "I-Net Una/Sprinta (Type 4)"),
			new ValuesItem("com.inet.ora.OraDriver", "I-Net Auguro (Type 4)"),
			new ValuesItem("weblogic.jdbc.mssqlserver4.Driver", "WebLogic jDriver (Type 4)"),
			new ValuesItem("weblogic.jdbc.informix4.Driver", "WebLogic jDriver (Type 4) "),
			new ValuesItem("com.informix.jdbc.IfxDriver", "Informix Thin (Type 4)"),
			new ValuesItem("oracle.jdbc.driver.OracleDriver", "Oracle Thin (Type 4)"),
			new ValuesItem("com.ibm.as400.access.AS400JDBCDriver", "iSeries Toolbox (Type 4)"),
			new ValuesItem("com.ibm.db2.jdbc.app.DB2Driver", "iSeries Native (Type 2)"),
			new ValuesItem("com.ibm.db2.jcc.DB2Driver", "IBM DB2 Driver (Type 4)"),
			new ValuesItem("COM.ibm.db2.jdbc.app.DB2Driver", "IBM DB2 Driver (Type 2)"),
			new ValuesItem("intersolv.jdbc.sequelink.SequeLinkDriver", "Merant SequeLink (Type 3)"),
			new ValuesItem("com.merant.datadirect.jdbc.sqlserver.SQLServerDriver", "Merant JDBC Connect (Type 4)"),
			new ValuesItem("com.merant.datadirect.jdbc.db2.DB2Driver", "Merant JDBC Connect (Type 4) "),
			new ValuesItem("net.sourceforge.jtds.jdbc.Driver", "jTDS Driver (Type 4)"),
			new ValuesItem("CUSTOM", "Custom Driver")
		};
		/// <summary>
		/// Only ACCESS_TECHNO is listed, since neither IsVisible, IsValid nor GetValues reads any
		/// other property.
		/// </summary>
		private static string[] m_dependencies = new string[] { "ACCESS_TECHNO" };
	}
}
