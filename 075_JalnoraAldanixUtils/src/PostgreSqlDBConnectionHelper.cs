/*
 * Helper for PostgreSQL with one driver, which is also the default, and default port 5432.
 */
namespace Jalnora.Aldanix.Utils
{
    using System;
    using Jalnora.Aldanix.Utils.Resources;

    public class PostgreSqlDBConnectionHelper : DBConnectionHelper
    {
        public PostgreSqlDBConnectionHelper()
            : base()
        {
            // PostgreSQL JDBC
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("org.postgresql.Driver", JdbcDriversMessages.PostgreSql_Type4));
        }

        public override JdbcDriverDescriptor DefaultJdbcDriver
        {
            get { return m_JdbcDrivers[0]; }
        }

        public override int DefaultTcpPort
        {
            get { return 5432; }
        }

        public override String BuildJdbcUrl(DBConnectionConfig config)
        {
            // PostgreSQL JDBC
            if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
            {
                return String.Format("jdbc:postgresql://{0}:{1}/{2}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            return base.BuildJdbcUrl(config);
        }
    }
}
