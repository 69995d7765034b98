namespace Jalnora.Aldanix.Utils
{
    using System;

    using Jalnora.Aldanix.Utils.Resources;

    public class InformixDBConnectionHelper : DBConnectionHelper
    {        
        /// <summary>
        /// Index 0 is WebLogic and index 1 is IBM; the IBM driver is the default.
        /// </summary>
        public InformixDBConnectionHelper()
            : base()
        {
            // Weblogic DbKona/Jdbc Driver for Informix Dynamic Server (Type 4)
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("weblogic.jdbc.informix4.Driver", JdbcDriversMessages.Informix_Weblogic_Type4));

            // IBM Informix JDBC Driver for Informix Dynamic Server (IDS) (Type 4)
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.informix.jdbc.IfxDriver", JdbcDriversMessages.Informix_Thin_Type4));
        }

        public override int DefaultTcpPort
        {
            get { return 1526; }
        }

        public override JdbcDriverDescriptor DefaultJdbcDriver
        {
            get { return m_JdbcDrivers[1]; }
        }

        /// <summary>
        /// config.JdbcDriver must not be null. Unlisted drivers get null.
        /// </summary>
        public override String BuildJdbcUrl(DBConnectionConfig config)
        {
            // DbKona/Jdbc Driver for Informix Dynamic Server
            if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
            {
                 // Database first: "jdbc:weblogic:informix4:gx@db1:1526".
                 return String.Format("jdbc:weblogic:informix4:{2}@{0}:{1}",
                    config.ServerHost, config.ServerPort, config.DBName);
            }

            // IBM Informix JDBC Driver for Informix Dynamic Server (IDS)
            else if (config.JdbcDriver.Equals(m_JdbcDrivers[1].Name, StringComparison.OrdinalIgnoreCase))
            {
                 // Only this format uses InformixServerInstance; a null instance leaves
                 // "informixserver=" empty.
                 return String.Format("jdbc:informix-sqli://{0}:{1}/{2}:informixserver={3}",
                    config.ServerHost, config.ServerPort, config.DBName, config.InformixServerInstance);
            }

            return base.BuildJdbcUrl(config);
        }
    }
}
