/*
 * DbmsTypes holds the integer codes stored in DBConnectionConfig.DbmsType and matched by
 * DBConnectionHelperFactory. DbmsVersions holds string codes for DbmsVersion.
 */
namespace Jalnora.Aldanix.Utils
{
    public static class DbmsTypes
    {
        // DBMS codes used for encoding DBMS type
        public static int ISERIES_NATIVE = 4;
        public static int DB2_UDB = 5;
        public static int ORACLE = 7;
        public static int DB2_ISERIES = 9;
        public static int INFORMIX = 11;
        public static int SQL_SERVER = 12;
        public static int POSTGRESQL = 15;
        public static int MYSQL = 18;
    }

    /// <summary>
    /// Several version codes share the same text: "9" stands for SQL_SERVER_2005, ORACLE_9 and
    /// INFORMIX_9. A version code is therefore only meaningful together with the DBMS type.
    /// </summary>
    public static class DbmsVersions
    {
        // DBMS codes used for encoding DBMS version
        public static string SQL_SERVER_2000 = "8";
        public static string SQL_SERVER_2005 = "9";
        public static string ORACLE_815 = "8_15";
        public static string ORACLE_9 = "9";
        public static string DB2_UDB_7 = "7";
        public static string MYSQL_4 = "4";
        public static string MYSQL_5 = "5";
        public static string POSTGRESQL_8 = "8";
        public static string POSTGRESQL_7_1 = "7_1";
        public static string INFORMIX_7_31 = "7_31";
        public static string INFORMIX_9 = "9";
        public static string DB2_ISERIES_V5R1 = "V5R1";
        public static string DB2_ISERIES_V5R2 = "V5R2";
    }
}
