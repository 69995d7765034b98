/*
 * Helper for DB2 UDB. It registers three drivers with the first as default, and port 50000 as the
 * default. The URL it builds depends on which registered driver the config names.
 */
namespace Jalnora.Aldanix.Utils
{
    using System;

    public class Db2UdbDBConnectionHelper : DBConnectionHelper
    {
        public Db2UdbDBConnectionHelper()
            : base()
        {
            // IBM DB2 JDBC Universal Driver Architecture (type 4)
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.ibm.db2.jcc.DB2Driver", "IBM DB2 Driver (Type 4)"));

            // Intersolv SequeLink JDBC for DB2 (Type 3)
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("intersolv.jdbc.sequelink.SequeLinkDriver", "Merant SequeLink (Type 3)"));
            
            //DataDirect Connect for JDBC for DB2(type 4)
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.merant.datadirect.jdbc.db2.DB2Driver", "Merant JDBC Connect (Type 4)"));
        }

        public override JdbcDriverDescriptor DefaultJdbcDriver
        {
            get { return m_JdbcDrivers[0]; }
        }

        public override int DefaultTcpPort
        {
            get { return 50000; }
        }

        public override String BuildJdbcUrl(DBConnectionConfig config)
        {
            // IBM JCC
            if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
            {
                return String.Format("jdbc:db2://{0}:{1}/{2}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            // Intersolv SequeLink JDBC for DB2 (Type 3)
            else if (config.JdbcDriver.Equals(m_JdbcDrivers[1].Name, StringComparison.OrdinalIgnoreCase))
            {
                // The SequeLink form puts the fixed text "[DB2 on NT]" ahead of the database name.
                return String.Format("jdbc:sequelink://{0}:{1}/[DB2 on NT]database={2}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            // DataDirect Connect for JDBC for DB2                        
            else if (config.JdbcDriver.Equals(m_JdbcDrivers[2].Name, StringComparison.OrdinalIgnoreCase))
            {
                // Same jdbc:db2 prefix as the IBM driver, but the database goes in a
                // ";databaseName=" attribute instead of a path.
                return String.Format("jdbc:db2://{0}:{1};databaseName={2}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            return base.BuildJdbcUrl(config);
        }
    }
}
