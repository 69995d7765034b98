/*
 * Maps a DbmsTypes code to a new helper instance on every call. Both iSeries codes share
 * SeriesDBConnectionHelper, and any other unlisted code returns null, so callers must check the
 * result.
 */
namespace Jalnora.Aldanix.Utils
{
    using Jalnora.Aldanix.Utils;

    public static class DBConnectionHelperFactory
    { 
        public static DBConnectionHelper GetHelper(int dbmsCode)
        {
            // The codes are compared against the current values of the static DbmsTypes fields,
            // one by one in this order.
            if (dbmsCode == DbmsTypes.DB2_ISERIES || dbmsCode == DbmsTypes.ISERIES_NATIVE)
                return new SeriesDBConnectionHelper();

            if (dbmsCode == DbmsTypes.DB2_UDB)
                return new Db2UdbDBConnectionHelper(); 

            if (dbmsCode == DbmsTypes.MYSQL)
                return new MySqlDBConnectionHelper(); 

            if (dbmsCode == DbmsTypes.ORACLE)
                return new OracleDBConnectionHelper(); 

            if (dbmsCode == DbmsTypes.POSTGRESQL)
                return new PostgreSqlDBConnectionHelper(); 

            if (dbmsCode == DbmsTypes.SQL_SERVER)
                return new SqlServerDBConnectionHelper();

            if (dbmsCode == DbmsTypes.INFORMIX)
                return new InformixDBConnectionHelper();

            return null;
        }
    }
}
