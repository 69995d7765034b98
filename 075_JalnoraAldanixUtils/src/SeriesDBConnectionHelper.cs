/*
 * Helper used for both iSeries DBMS codes. It registers one Toolbox driver as default and supplies
 * "Naming=System" as the default extra attributes.
 */
namespace Jalnora.Aldanix.Utils
{
    using System;
    using Jalnora.Aldanix.Utils.Resources;

    public class SeriesDBConnectionHelper : DBConnectionHelper
    {
        public SeriesDBConnectionHelper()
             : base()
        {
            // IBM Toolbox JDBC for iSeries
            m_JdbcDrivers.Add(new JdbcDriverDescriptor("com.ibm.as400.access.AS400JDBCDriver", JdbcDriversMessages.iSeries_Toolbox_Type4));           
        }

        public override JdbcDriverDescriptor DefaultJdbcDriver
        {
            get { return m_JdbcDrivers[0]; }
        }

        public override int DefaultTcpPort
        {
            // Returns -1 rather than a port number. The URL built below includes no port, so
            // ServerPort plays no part in it.
            get { return -1; }
        }

        public override String BuildJdbcUrl(DBConnectionConfig config)
        {
            // IBM Toolbox
            if (config.JdbcDriver.Equals(m_JdbcDrivers[0].Name, StringComparison.OrdinalIgnoreCase))
            {
                return String.Format("jdbc:as400://{0}",
                    config.ServerHost);
            }
            
            return base.BuildJdbcUrl(config);
        }

        public override String DefaultAdditionalConnectionAttrs
        {
            get { return "Naming=System"; }
        }
    }
}
