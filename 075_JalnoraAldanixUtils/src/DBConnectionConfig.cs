/*
 * Holds the settings for one database connection as settable properties: DBMS type and version,
 * host, port, database, schema, credentials, and NetLog and JDBC options. UserId and UserPassword
 * read and write the stored text as it is. DecUserId and DecUserPassword encrypt on set and
 * decrypt on get through TwoFishHelper. The two Dec properties carry XmlIgnore, so XmlSerializer
 * writes only the stored forms. SetNullStringValues fills the gaps in one config from another.
 */
namespace Jalnora.Aldanix.Utils
{
    using System;
    using System.Reflection;
    using System.Xml.Serialization;
    
    public class DBConnectionConfig
     {
        public DBConnectionConfig()
        {
            ServerHost = "localhost";
            Name = "default";
        }

        /// <summary>
        /// Copies every setting except Name, which is reset to "default". UserId and UserPassword
        /// are copied in their stored form with no decrypt or re-encrypt step. config must not be
        /// null, since each line dereferences it.
        /// </summary>
        public DBConnectionConfig(DBConnectionConfig config)
        {
            Name = "default";
            DbmsType = config.DbmsType;
            DbmsVersion = config.DbmsVersion;
            ServerHost = config.ServerHost;
            ServerPort = config.ServerPort;
            DBName = config.DBName;
            DBSchema = config.DBSchema;
            InformixServerInstance = config.InformixServerInstance;
            UserId = config.UserId;
            UserPassword = config.UserPassword;
            AdditionalConnectionAttrs = config.AdditionalConnectionAttrs;
            UseCustomJdbcDriver = config.UseCustomJdbcDriver;
            NetLogLevel = config.NetLogLevel;
            NetLogOutput = config.NetLogOutput;
            NetLogFile = config.NetLogFile;
            JdbcDriver = config.JdbcDriver;
            JdbcUrl = config.JdbcUrl;
            JdbcLogDetail = config.JdbcLogDetail;
            JdbcLogEnabled = config.JdbcLogEnabled;
            JdbcLogFilePath = config.JdbcLogFilePath;
            JdbcLogUseUniqueNames = config.JdbcLogUseUniqueNames;
            JdbcLogEnableBuffering = config.JdbcLogEnableBuffering;
        }

        public string Name { get; set; }

        public int DbmsType { get; set; }

        public string DbmsVersion { get; set; }

        public string ServerHost { get; set; }

        public string ServerPort { get; set; }

        public string DBName { get; set; }

        public string DBSchema { get; set; }

        // Informix server instance
        public string InformixServerInstance { get; set; }

        /// <summary>
        /// Backing field shared by UserId and DecUserId. It holds encrypted text only when the
        /// value was assigned through DecUserId.
        /// </summary>
        private String m_UserId;
        public String UserId
        {
            get
            {
                return m_UserId;
            }
            set
            {
                m_UserId = value;
            }
        }

        /// <summary>
        /// Backing field shared by UserPassword and DecUserPassword, with the same rule as
        /// m_UserId.
        /// </summary>
        private String m_UserPassword;
        public String UserPassword
        {
            get
            {
                return m_UserPassword;
            }
            set
            {
                m_UserPassword = value;
            }
        }

        /// <summary>
        /// These properties return the decrypted values and store the given values encrypted in m_UserId and in m_UserPassword
        /// </summary>
        [XmlIgnore]
        public String DecUserId
        {
            get
            {
                return DecryptValue(m_UserId);   
            }
            set
            {
                // The plain value gets a checksum of getCheckSumLength characters appended before
                // encryption with the server key. DecryptValue strips exactly that many trailing
                // characters, so both sides must use the same length.
                m_UserId = TwoFishHelper.Encrypt64(value + TwoFishHelper.CheckSum(value, TwoFishHelper.getCheckSumLength()), TwoFishHelper.GetServerKey());
            }
        }

        [XmlIgnore]
        public String DecUserPassword
        {
            get
            {
                return DecryptValue(m_UserPassword);
            }
            set
            {
                m_UserPassword = TwoFishHelper.Encrypt64(value + TwoFishHelper.CheckSum(value, TwoFishHelper.getCheckSumLength()), TwoFishHelper.GetServerKey());                
            }
        }

        public String AdditionalConnectionAttrs { get; set; }

        // NetLog properties
        public int NetLogLevel { get; set; }

        public int NetLogOutput { get; set; }

        public String NetLogFile { get; set; }

        // JDBC properties
        public bool UseCustomJdbcDriver { get; set; }

        public String JdbcDriver { get; set; }

        public String JdbcUrl { get; set; }

        public String JdbcLogFilePath { get; set; }

        public bool JdbcLogEnabled { get; set; }

        public bool JdbcLogUseUniqueNames { get; set; }

        public bool JdbcLogEnableBuffering { get; set; }

        public int JdbcLogDetail { get; set; }

        /// <summary>
        /// Reflects over the non-public instance fields of the runtime type, such as m_UserId and
        /// m_UserPassword. Each field that is null here takes other's value, and non-null fields
        /// are kept. Value-type fields are never null, so they are never overwritten.
        /// </summary>
        public void SetNullStringValues(DBConnectionConfig other)
        {
            FieldInfo[] fields = this.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic);
            foreach (FieldInfo field in fields)
            {
                if (field.GetValue(this) == null)
                    field.SetValue(this, field.GetValue(other));
            }
        }

        /// <summary>
        /// Values that are null or shorter than the checksum length come back unchanged. Anything
        /// else is decrypted with the server key and loses its trailing checksum. For example, with
        /// a checksum length of 2, a decrypted "abcXY" yields "abc".
        /// </summary>
        private static String DecryptValue(String value)
        {
            if (value != null && value.Length >= TwoFishHelper.getCheckSumLength())
            {
                String str = TwoFishHelper.Decrypt64(value, TwoFishHelper.GetServerKey());
                return str.Substring(0, str.Length - TwoFishHelper.getCheckSumLength());
            }
            else
                return value;
        }
    }
}
