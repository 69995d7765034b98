/*
 * Creates the data adapter for one table based on the database kind chosen at construction. Only
 * SQL Server yields an adapter.
 */
namespace Jalnora.KbConversion.BL.Data
{
    internal class GxAdapterFactory
    {
        private DBMS m_dbms;
        internal GxAdapterFactory(DBMS dbms)
        {
            m_dbms = dbms;
        }
        internal IGxDataAdapter GetAdapter(string tableName)
        {
            switch (m_dbms)
            {
                case DBMS.SqlServer: IGxDataAdapter sgda = new SqlGxDataAdapter(); sgda.TableName = tableName; return sgda;
                // MySql and any other value fall here, so callers get null and must check before
                // use.
                default: 
                    return null;
            }
        }
        internal enum DBMS
        {
            SqlServer,
            MySql
        }
    }
}
