/*
 * Builds JDBC connection details for each database system. DBConnectionHelperFactory turns a DBMS
 * code into a helper, or null for codes it does not map. Each helper fills its list of known JDBC
 * drivers in its constructor. Its DefaultJdbcDriver and BuildJdbcUrl overrides pick from that list
 * by position, so the order of the constructor's Add calls is part of the contract. BuildJdbcUrl
 * reads the host, port, database name and driver class from a DBConnectionConfig and returns null
 * when the driver is not one the helper knows.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Gam.Common;

namespace Jalnora.Gam.Helpers
{
	public static class DBConnectionHelperFactory
	{
		/// <summary>
		/// The DB2 iSeries and iSeries native codes share one helper. Callers must handle a null
		/// result for any code not listed here.
		/// </summary>
		public static DBConnectionHelper GetHelper(int dbmsCode)
		{
			if (dbmsCode == DbmsTypes.DB2_ISERIES.Code || dbmsCode == DbmsTypes.ISERIES_NATIVE.Code)
				return new SeriesDBConnectionHelper();
			if (dbmsCode == DbmsTypes.DB2_UDB.Code)
				return new Db2UdbDBConnectionHelper();
			if (dbmsCode == DbmsTypes.MYSQL.Code)
				return new MySqlDBConnectionHelper();
			if (dbmsCode == DbmsTypes.ORACLE.Code)
				return new OracleDBConnectionHelper();
			if (dbmsCode == DbmsTypes.POSTGRESQL.Code)
				return new PostgreSqlDBConnectionHelper();
			if (dbmsCode == DbmsTypes.SQL_SERVER.Code)
				return new SqlServerDBConnectionHelper();
			if (dbmsCode == DbmsTypes.INFORMIX.Code)
				return new InformixDBConnectionHelper();

			return null;
		}
	}
	
	/// <summary>
	/// Pairs a JDBC driver class name with a display text. ToString returns the text, so lists that
	/// show descriptors display it directly.
	/// </summary>
	public class JdbcDriverDescriptor
	{
		public string Name = "";
		public string Description = "";

		public JdbcDriverDescriptor()
		{
		}

		public JdbcDriverDescriptor(string name, string description)
		{
			Name = name;
			Description = description;
		}

		public override string ToString()
		{
			return Description;
		}
		/// <summary>
		/// Two descriptors are equal when their names match ignoring case. An object of another
		/// type, or null, is never equal, and a null Name falls back to reference equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			JdbcDriverDescriptor other = obj as JdbcDriverDescriptor;
			if (other == null)
				return false;
			if (Name == null)
				return base.Equals(obj);
			return Name.Equals(other.Name, StringComparison.OrdinalIgnoreCase);
		}
		public override int GetHashCode()
		{
			if (Name == null)
				return base.GetHashCode();
			return Name.GetHashCode();
		}
	}

	public abstract class DBConnectionHelper
	{
		/// <summary>
		/// Known drivers in the fixed order set by each subclass constructor. DefaultJdbcDriver and
		/// BuildJdbcUrl refer to these positions by index.
		/// </summary>
		protected List<JdbcDriverDescriptor> m_JdbcDrivers;

		public DBConnectionHelper()
		{
			m_JdbcDrivers = new List<JdbcDriverDescriptor>();
		}

		public IEnumerable<JdbcDriverDescriptor> PredefinedJdbcDrivers
		{
			get
			{
				return m_JdbcDrivers;
			}
		}

		/// <summary>
		/// Matches the driver class name exactly, case-sensitively, unlike BuildJdbcUrl and Equals.
		/// Returns the first match, or null.
		/// </summary>
		public JdbcDriverDescriptor GetJdbcDriverDescriptor(string name)
		{
			return m_JdbcDrivers.FirstOrDefault(driver => driver.Name == name);
		}

		/// <summary>
		/// Port the helper suggests. BuildJdbcUrl does not read it; it uses config.ServerPort as
		/// given.
		/// </summary>
		public abstract int DefaultTcpPort { get; }

		public abstract JdbcDriverDescriptor DefaultJdbcDriver { get; }

		/// <summary>
		/// Fallback that subclasses call when the config's driver matches none of their known
		/// drivers; null means no URL could be built.
		/// </summary>
		public virtual string BuildJdbcUrl(DBConnectionConfig config)
		{
			return null;
		}

		public virtual string DefaultAdditionalConnectionAttrs
		{
			get
			{
				return "";
			}
		}

		/// <summary>
		/// Only the SQL Server and Oracle helpers return true.
		/// </summary>
		public virtual bool SupportsIntegratedSecurity
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// Returns an attribute fragment with a leading and a trailing semicolon, so it can be
		/// appended to an existing attribute string.
		/// </summary>
		public virtual string GetIntegratedSecurityAttrs(bool useIngratedSecurity)
		{
			if (!useIngratedSecurity)
				return ";Integrated Security=no;";
			return ";Integrated Security=yes;";
		}
	}

	public class SqlServerDBConnectionHelper : DBConnectionHelper
	{
		/// <summary>
		/// Order matters: index 0 is the default, and each index selects one URL format in
		/// BuildJdbcUrl.
		/// </summary>
		public SqlServerDBConnectionHelper()
		{
			// JTDS
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("net.sourceforge.jtds.jdbc.Driver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.Sql_JTDS_Type4));
			// Una
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.inet.tds.TdsDriver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.Sql_Una_Type4));
			// Microsoft JDBC Driver for SQL Server
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.microsoft.sqlserver.jdbc.SQLServerDriver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.Sql_MS_Type4));
			// WebLogic
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("weblogic.jdbc.mssqlserver4.Driver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.Sql_Weblogic_Type4));
			// DataDirect Connect for JDBC
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.merant.datadirect.jdbc.sqlserver.SQLServerDriver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.Sql_Merant_Type4));
		}

		public override JdbcDriverDescriptor DefaultJdbcDriver
		{
			get
			{
				return m_JdbcDrivers[0];
			}
		}

		public override int DefaultTcpPort
		{
			get
			{
				return 1433;
			}
		}

		public override string BuildJdbcUrl(DBConnectionConfig config)
		{
			if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:jtds:sqlserver://{0}:{1}/{2}", config.ServerHost, config.ServerPort, config.DBName);
			if (config.JdbcDriver.Equals(m_JdbcDrivers[1].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:inetdae:{0}:{1}?database={2}", config.ServerHost, config.ServerPort, config.DBName);
			if (config.JdbcDriver.Equals(m_JdbcDrivers[2].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:sqlserver://{0}:{1};databaseName={2}", config.ServerHost, config.ServerPort, config.DBName);
			// The placeholders are reordered so that DBName comes before "@host:port".
			if (config.JdbcDriver.Equals(m_JdbcDrivers[3].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:weblogic:mssqlserver4:{2}@{0}:{1}", config.ServerHost, config.ServerPort, config.DBName);
			// The last driver gets the same jdbc:sqlserver prefix as index 2, plus
			// SelectMethod=cursor.
			if (config.JdbcDriver.Equals(m_JdbcDrivers[4].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:sqlserver://{0}:{1};databaseName={2};SelectMethod=cursor", config.ServerHost, config.ServerPort, config.DBName);

			return base.BuildJdbcUrl(config);
		}

		public override bool SupportsIntegratedSecurity
		{
			get
			{
				return true;
			}
		}
	}

	public class Db2UdbDBConnectionHelper : DBConnectionHelper
	{
		public Db2UdbDBConnectionHelper()
		{
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.ibm.db2.jcc.DB2Driver", "IBM DB2 Driver (Type 4)"));
			// Merant SequeLink
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("intersolv.jdbc.sequelink.SequeLinkDriver", "Merant SequeLink (Type 3)"));
			// Merant JDBC Connect
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.merant.datadirect.jdbc.db2.DB2Driver", "Merant JDBC Connect (Type 4)"));
		}

		public override JdbcDriverDescriptor DefaultJdbcDriver
		{
			get
			{
				return m_JdbcDrivers[0];
			}
		}

		public override int DefaultTcpPort
		{
			get
			{
				return 50000;
			}
		}
		public override string BuildJdbcUrl(DBConnectionConfig config)
		{
			// Driver 1's URL holds a fixed "[DB2 on NT]" segment before the database name. Driver
			// 2 separates the database with a semicolon and databaseName rather than a slash.
			if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:db2://{0}:{1}/{2}", config.ServerHost, config.ServerPort, config.DBName);
			if (config.JdbcDriver.Equals(m_JdbcDrivers[1].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:sequelink://{0}:{1}/[DB2 on NT]database={2}", config.ServerHost, config.ServerPort, config.DBName);
			if (config.JdbcDriver.Equals(m_JdbcDrivers[2].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:db2://{0}:{1};databaseName={2}", config.ServerHost, config.ServerPort, config.DBName);			

			return base.BuildJdbcUrl(config);
		}
	}

	public class OracleDBConnectionHelper : DBConnectionHelper
	{
		public OracleDBConnectionHelper()
		{
			// iNet
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.inet.ora.OraDriver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.Ora_Auguro_Type4));
			// Oracle thin driver
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("oracle.jdbc.driver.OracleDriver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.Ora_Thin_Type4));
		}

		/// <summary>
		/// The default is the second entry, the thin driver, not the first. Reordering the
		/// constructor's list would change it.
		/// </summary>
		public override JdbcDriverDescriptor DefaultJdbcDriver
		{
			get
			{
				return m_JdbcDrivers[1];
			}
		}

		public override int DefaultTcpPort
		{
			get
			{
				return 1521;
			}
		}
		public override string BuildJdbcUrl(DBConnectionConfig config)
		{
			// Both formats separate host, port and DBName with colons. The thin form adds "@"
			// before the host, so host "db1", port "1521" and DBName "orcl" give
			// "jdbc:oracle:thin:@db1:1521:orcl".
			if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:inetora:{0}:{1}:{2}", config.ServerHost, config.ServerPort, config.DBName);
			if (config.JdbcDriver.Equals(m_JdbcDrivers[1].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:oracle:thin:@{0}:{1}:{2}", config.ServerHost, config.ServerPort, config.DBName);

			return base.BuildJdbcUrl(config);
		}

		public override bool SupportsIntegratedSecurity
		{
			get
			{
				return true;
			}
		}
	}

	public class SeriesDBConnectionHelper : DBConnectionHelper
	{
		public SeriesDBConnectionHelper()
		{
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.ibm.as400.access.AS400JDBCDriver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.iSeries_Toolbox_Type4));
		}

		public override JdbcDriverDescriptor DefaultJdbcDriver
		{
			get
			{
				return m_JdbcDrivers[0];
			}
		}

		/// <summary>
		/// Returns -1 rather than a port number; BuildJdbcUrl for this helper uses only the host.
		/// </summary>
		public override int DefaultTcpPort
		{
			get
			{
				return -1;
			}
		}
		public override string BuildJdbcUrl(DBConnectionConfig config)
		{
			if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:as400://{0}", config.ServerHost);

			return base.BuildJdbcUrl(config);
		}

		/// <summary>
		/// Only this helper supplies non-empty default attributes; the base returns an empty
		/// string.
		/// </summary>
		public override string DefaultAdditionalConnectionAttrs
		{
			get
			{
				return "Naming=System";
			}
		}
	}

	public class PostgreSqlDBConnectionHelper : DBConnectionHelper
	{
		public PostgreSqlDBConnectionHelper()
		{
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("org.postgresql.Driver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.PostgreSql_Type4));
		}

		public override JdbcDriverDescriptor DefaultJdbcDriver
		{
			get
			{
				return m_JdbcDrivers[0];
			}
		}

		public override int DefaultTcpPort
		{
			get
			{
				return 5432;
			}
		}
		public override string BuildJdbcUrl(DBConnectionConfig config)
		{
			if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:postgresql://{0}:{1}/{2}", config.ServerHost, config.ServerPort, config.DBName);

			return base.BuildJdbcUrl(config);
		}
	}

	public class MySqlDBConnectionHelper : DBConnectionHelper
	{
		public MySqlDBConnectionHelper()
		{
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.mysql.jdbc.Driver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.MySql_Type4));
		}

		public override JdbcDriverDescriptor DefaultJdbcDriver
		{
			get
			{
				return m_JdbcDrivers[0];
			}
		}

		public override int DefaultTcpPort
		{
			get
			{
				return 3306;
			}
		}
		public override string BuildJdbcUrl(DBConnectionConfig config)
		{
			if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:mysql://{0}:{1}/{2}", config.ServerHost, config.ServerPort, config.DBName);

			return base.BuildJdbcUrl(config);
		}
	}

	public class InformixDBConnectionHelper : DBConnectionHelper
	{
		public InformixDBConnectionHelper()
		{
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("weblogic.jdbc.informix4.Driver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.Informix_Weblogic_Type4));
			m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.informix.jdbc.IfxDriver", Jalnora.Gam.Helpers.Resources.JdbcDriversMessages.Informix_Thin_Type4));
		}

		public override int DefaultTcpPort
		{
			get
			{
				return 1526;
			}
		}

		public override JdbcDriverDescriptor DefaultJdbcDriver
		{
			get
			{
				// The default is the second entry, whose URL also needs InformixServerInstance.
				return m_JdbcDrivers[1];
			}
		}

		public override string BuildJdbcUrl(DBConnectionConfig config)
		{
			// Like the WebLogic SQL Server form, this puts DBName before "@host:port".
			if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:weblogic:informix4:{2}@{0}:{1}", config.ServerHost, config.ServerPort, config.DBName);
			// Adds the server instance after "informixserver=". A null InformixServerInstance is
			// formatted as empty text, so the URL then ends in "informixserver=".
			if (config.JdbcDriver.Equals(m_JdbcDrivers[1].Name, StringComparison.OrdinalIgnoreCase))
				return string.Format("jdbc:informix-sqli://{0}:{1}/{2}:informixserver={3}", config.ServerHost, config.ServerPort, config.DBName, config.InformixServerInstance);

			return base.BuildJdbcUrl(config);
		}

	}
}
