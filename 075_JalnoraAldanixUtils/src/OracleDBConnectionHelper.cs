/*
 * Helper for Oracle with two drivers, the second (thin) as default, and default port 1521. It
 * overrides SupportsIntegratedSecurity to true, so GetIntegratedSecurityAttrs becomes relevant
 * here.
 */
namespace Jalnora.Aldanix.Utils
{
    using System;
    using Jalnora.Aldanix.Utils.Resources;

    public class OracleDBConnectionHelper : DBConnectionHelper
    {
        public OracleDBConnectionHelper()
            : base()
        {
            // Una JDBC
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.inet.ora.OraDriver", JdbcDriversMessages.Ora_Auguro_Type4));
            
            // Oracle thin
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("oracle.jdbc.driver.OracleDriver", JdbcDriversMessages.Ora_Thin_Type4));           
        }

        /// <summary>
        /// The default is index 1, not the first registered driver, so inserting a driver before it
        /// changes the default.
        /// </summary>
        public override JdbcDriverDescriptor DefaultJdbcDriver
        {
            get { return m_JdbcDrivers[1]; }
        }

        public override int DefaultTcpPort
        {
            get { return 1521; }
        }

        public override String BuildJdbcUrl(DBConnectionConfig config)
        {
            // Una JDBC
            if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
            {
                // Host, port and DBName are joined with colons after the "jdbc:inetora:" prefix.
                return String.Format("jdbc:inetora:{0}:{1}:{2}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            // Oracle thin
            else if (config.JdbcDriver.Equals(m_JdbcDrivers[1].Name, StringComparison.OrdinalIgnoreCase))
            {
                // DBName goes in the SID position of the thin URL. For example, "ora1", "1521",
                // "ORCL" gives "jdbc:oracle:thin:@ora1:1521:ORCL".
                return String.Format("jdbc:oracle:thin:@{0}:{1}:{2}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            return base.BuildJdbcUrl(config);
        }

        public override bool SupportsIntegratedSecurity
        {
            get { return true; }
        }
    }
}
