/*
 * Helper for SQL Server. It registers five drivers with jTDS as default, uses default port 1433,
 * and reports integrated security as supported. BuildJdbcUrl tests the drivers by index 0 to 4 in
 * registration order. Reordering the list therefore changes both the default driver and which URL
 * format each driver gets.
 */
namespace Jalnora.Aldanix.Utils
{
    using System;
    using Jalnora.Aldanix.Utils.Resources;

    public class SqlServerDBConnectionHelper : DBConnectionHelper
    {
        public SqlServerDBConnectionHelper() : base()
        {             
            // jTDS 
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("net.sourceforge.jtds.jdbc.Driver", JdbcDriversMessages.Sql_JTDS_Type4));
            
            // Una JDBC
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.inet.tds.TdsDriver", JdbcDriversMessages.Sql_Una_Type4));
            
            // MS JDBC
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.microsoft.sqlserver.jdbc.SQLServerDriver", JdbcDriversMessages.Sql_MS_Type4));

            // WebLogic
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("weblogic.jdbc.mssqlserver4.Driver", JdbcDriversMessages.Sql_Weblogic_Type4));
            
            // Merant
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.merant.datadirect.jdbc.sqlserver.SQLServerDriver", JdbcDriversMessages.Sql_Merant_Type4));           
        }                 
        
        public override JdbcDriverDescriptor DefaultJdbcDriver
        {
            get { return m_JdbcDrivers[0]; }
        }

        public override int DefaultTcpPort
        {
            get { return 1433; }
        }

        public override String BuildJdbcUrl(DBConnectionConfig config)
        {
            // jTDS
            if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
            {
                return String.Format("jdbc:jtds:sqlserver://{0}:{1}/{2}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            // Una JDBC
            else if (config.JdbcDriver.Equals(m_JdbcDrivers[1].Name, StringComparison.OrdinalIgnoreCase))
            {
                // The database is passed as a "?database=" query part after host:port.
                return String.Format("jdbc:inetdae:{0}:{1}?database={2}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            // MS JDBC
            else if (config.JdbcDriver.Equals(m_JdbcDrivers[2].Name, StringComparison.OrdinalIgnoreCase))
            {
                return String.Format("jdbc:sqlserver://{0}:{1};databaseName={2}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }
            
            // Weblogic
            else if (config.JdbcDriver.Equals(m_JdbcDrivers[3].Name, StringComparison.OrdinalIgnoreCase))
            {
                // In this format the database name comes first, then "@host:port". For example:
                // "jdbc:weblogic:mssqlserver4:sales@sql1:1433".
                return String.Format("jdbc:weblogic:mssqlserver4:{2}@{0}:{1}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            // Merant
            else if (config.JdbcDriver.Equals(m_JdbcDrivers[4].Name, StringComparison.OrdinalIgnoreCase))
            {
                // Same prefix and databaseName form as the MS driver, with ";SelectMethod=cursor"
                // appended, so the two differ only in that attribute.
                return String.Format("jdbc:sqlserver://{0}:{1};databaseName={2};SelectMethod=cursor",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            return base.BuildJdbcUrl(config);
        }

        /// <summary>
        /// Because this returns true, callers that check it can append GetIntegratedSecurityAttrs
        /// to SQL Server connection attributes.
        /// </summary>
        public override bool SupportsIntegratedSecurity
        {
            get { return true; }
        }
    }
}
