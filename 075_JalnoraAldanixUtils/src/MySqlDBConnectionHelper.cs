/*
 * Helper for MySQL with one driver, which is also the default, and default port 3306.
 */
namespace Jalnora.Aldanix.Utils
{
    using System;

    using Jalnora.Aldanix.Utils.Resources;

    public class MySqlDBConnectionHelper : DBConnectionHelper
    {
        public MySqlDBConnectionHelper()
            : base()
        {
            // MySQL-supplied implementation (Type 4)
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.mysql.jdbc.Driver", JdbcDriversMessages.MySql_Type4));
        }

        public override JdbcDriverDescriptor DefaultJdbcDriver
        {
            get { return m_JdbcDrivers[0]; }
        }

        public override int DefaultTcpPort
        {
            get { return 3306; }
        }

        public override String BuildJdbcUrl(DBConnectionConfig config)
        {
            // MySQL JDBC
            if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
            {
                return String.Format("jdbc:mysql://{0}:{1}/{2}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            return base.BuildJdbcUrl(config);
        }
    }
}
