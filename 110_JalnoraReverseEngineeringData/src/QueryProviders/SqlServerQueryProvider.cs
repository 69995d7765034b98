/*
 * Builds SQL Server connection strings and the catalog queries that read tables, views, columns,
 * keys and indexes from a SQL Server database. GetConnectionString turns the inherited connection
 * details into an ADO.NET or ODBC string. The query methods return SQL text whose column aliases,
 * such as TBLNAME, ATTNAME and IDXNAME, name the result columns. GetAttributesQuery,
 * GetAttributesQuery2 and GetIndexesQuery first probe the live database through
 * HasSyspropertiesTable; the other queries are fixed strings.
 */
using System;
using System.Data;

using Jalnora.ReverseEngineering.Data.OLEDB;

namespace Jalnora.ReverseEngineering.Data.QueryProviders
{
	public class SqlServerQueryProvider : QueryProvider
    {
		public SqlServerQueryProvider(ConnectionInfo connInfo)
            : base(connInfo) {}

        /// <summary>
        /// Returns an empty string when ConnectionType is neither "ADO .NET" nor "ODBC" (exact,
        /// case-sensitive match). Example: server srv, database db, timeout 30 and a trusted
        /// connection give "Data Source=srv;Initial Catalog=db;Connection
        /// Timeout=30;Pooling=False;Integrated Security=SSPI;".
        /// </summary>
        public override string GetConnectionString(int timeout)
        {
            string conString = "";
            switch(connInfo.ConnectionType)
            {
                case "ADO .NET":
                    conString = "Data Source=" + connInfo.Server +
                            ";Initial Catalog=" + connInfo.Database +
                            ";";
                    // A timeout of zero or less leaves out both the timeout and the pooling keys,
                    // so the driver defaults apply.
                    if(timeout > 0)
                    {
                        conString = conString + 
                            "Connection Timeout=" + timeout + 
                            ";Pooling=False;";
                    }
                    if(connInfo.TrustedConnection)
                    {
                        conString = conString + "Integrated Security=SSPI;";
                    } else 
                    {
                        conString = conString + 
                            "User Id=" + connInfo.Username +
                            ";Password=" + connInfo.Password + 
                            ";";
                    }
                    break;
                case "ODBC":
                    // Only the exact values "Driver" and "Datasource" set a prefix; any other
                    // mechanism leaves it empty, so the string starts with the credential part. A
                    // null ODBCMechanism throws on Equals.
                    if(connInfo.ODBCMechanism.Equals("Driver"))
                    {
                        conString = "Driver={" + connInfo.ODBCDriver + 
                            "};Server=" + connInfo.Server + 
                            ";Database=" + connInfo.Database + 
                            ";";
                    }
                    if(connInfo.ODBCMechanism.Equals("Datasource"))
                    {
                        conString = "Dsn=" + connInfo.Datasource + ";";
                    }
                    // The credential part is appended after whichever prefix was chosen, for
                    // example "Dsn=src;Uid=u;Pwd=p;".
                    if(connInfo.TrustedConnection)
                    {
                        conString = conString + "Trusted_Connection=Yes;";
                    } else 
                    {
                        conString = conString +
                            "Uid=" + connInfo.Username + 
                            ";Pwd=" + connInfo.Password + 
                            ";";
                    }
                    break;
            }
            return conString;
        }

        public override bool IsExceptionName(string objectName)
        {
            // Comparison is case-sensitive: the first four names must match exactly, while any
            // name containing "_Sys_", such as "dbo_Sys_Log", also counts. A null objectName
            // throws.
            return objectName.Equals("sysconstraints") ||
                objectName.Equals("syssegments") ||
                objectName.Equals("sysdiagrams") ||
                objectName.Equals("dtproperties") ||
                objectName.IndexOf("_Sys_") != -1;
        }

        public override bool IsEnumType(string dbType)
        {
            // This provider treats no SQL Server column type as an enumeration.
            return false;
        }

        /*********************
        ** Query Definitions **
        **********************/

        public override string GetTablesQuery()
        {
            // Only base tables are returned; views come from GetViewsQuery.
            string sql = "SELECT t.TABLE_NAME AS TBLNAME, t.TABLE_SCHEMA AS TBLSCHEMA"
                    + " FROM INFORMATION_SCHEMA.TABLES t"
                    + " WHERE t.TABLE_TYPE = 'BASE TABLE'";

            return sql;
        }

        public override string GetViewsQuery()
        {
            string sql = "SELECT t.TABLE_NAME AS VIEWNAME, t.TABLE_SCHEMA AS VIEWSCHEMA";
            sql += " FROM INFORMATION_SCHEMA.TABLES t";
            sql += " WHERE t.TABLE_TYPE = 'VIEW'";

            return sql;
        }

        public override string GetAttributesQuery()
        {
            // Columns come from INFORMATION_SCHEMA joined to syscolumns and sysobjects. ATTDSC is
            // the extended property named MS_Description, and its source table depends on which
            // catalog exists.
            string sql = "SELECT t.TABLE_SCHEMA AS OBJSCHEMA, t.TABLE_NAME AS OBJNAME, c.COLUMN_NAME AS ATTNAME, c.IS_NULLABLE AS ATTNULL";
            sql = sql + ", c.DATA_TYPE AS ATTTYPE, sc.length AS ATTLENGTH, sps.[value] AS ATTDSC, COLUMNPROPERTY(so.id, c.COLUMN_NAME, 'IsIdentity') AS ATTAUTONUM";
            sql = sql + ", sc.prec AS ATTPREC, sc.scale AS ATTSCALE";
            sql = sql + ", (CASE WHEN COLUMNPROPERTY(so.id, c.COLUMN_NAME, 'ColumnID')=NULL THEN sc.colorder ELSE COLUMNPROPERTY(so.id, c.COLUMN_NAME, 'ColumnID') END) AS ATTPOS";
            sql = sql + " FROM INFORMATION_SCHEMA.TABLES t INNER JOIN";
            sql = sql + " INFORMATION_SCHEMA.COLUMNS c ON t.TABLE_NAME = c.TABLE_NAME AND t.TABLE_SCHEMA = c.TABLE_SCHEMA INNER JOIN";
            // This join matches by column name alone; the condition so.id = sc.id on the next join
            // narrows it to the column of the same table.
            sql = sql + " syscolumns sc ON sc.name = c.COLUMN_NAME INNER JOIN";
            sql = sql + " sysobjects so ON c.TABLE_NAME = so.name AND so.id = sc.id";

            // Each call runs a probe query against the database to choose between sysproperties
            // (keyed by smallid and id) and sys.extended_properties (keyed by minor_id and
            // major_id).
            if (HasSyspropertiesTable())
            {
                sql = sql + " LEFT OUTER JOIN sysproperties sps ON";
                sql = sql + " sps.smallid = sc.colid AND sps.id = sc.id";
            }
            else
            {
                sql = sql + " LEFT OUTER JOIN sys.extended_properties sps ON";
                sql = sql + " sps.minor_id = sc.colid AND sps.major_id = sc.id";
            }
            // This condition is part of the outer join's ON clause, so columns without a
            // description still appear, with a null ATTDSC.
            sql = sql + " AND sps.name = 'MS_Description'";
            sql = sql + " LEFT OUTER JOIN syscomments scms ON sc.cdefault = scms.id";
            return sql;
        }

        public override string GetAttributesQuery2()
        {
            // Returns the same text as GetAttributesQuery, including its database probe.
            return GetAttributesQuery();
        }

        public override string GetPrimaryKeysQuery()
        {
            // A column appears once for each primary-key constraint that uses it; tables without a
            // primary key yield no rows.
            string sql = "SELECT t.TABLE_SCHEMA AS TBLSCHEMA, t.TABLE_NAME AS TBLNAME, c.COLUMN_NAME AS ATTNAME";
            sql += " FROM INFORMATION_SCHEMA.TABLES t INNER JOIN";
            sql += " INFORMATION_SCHEMA.COLUMNS c ON t.TABLE_NAME = c.TABLE_NAME AND t.TABLE_SCHEMA = c.TABLE_SCHEMA INNER JOIN";
            sql += " INFORMATION_SCHEMA.CONSTRAINT_COLUMN_USAGE ccu ON t.TABLE_NAME = ccu.TABLE_NAME AND t.TABLE_SCHEMA = ccu.TABLE_SCHEMA AND";
            sql += " c.COLUMN_NAME = ccu.COLUMN_NAME INNER JOIN";
            sql += " INFORMATION_SCHEMA.TABLE_CONSTRAINTS tc ON t.TABLE_NAME = tc.TABLE_NAME AND t.TABLE_SCHEMA = tc.TABLE_SCHEMA AND";
            sql += " ccu.CONSTRAINT_NAME = tc.CONSTRAINT_NAME AND tc.CONSTRAINT_TYPE = 'PRIMARY KEY'";

            return sql;
        }

        public override string GetForeignKeysQuery()
        {
            // Pairs the referencing and referenced columns of user tables ('U') by their column
            // order positions fr.fkey and fr.rkey. FKID carries the constraint id, so rows that
            // share it belong to one multi-column key.
            string sql = "SELECT cl1.TABLE_SCHEMA AS TBLSCHEMA, f.name AS TBLNAME, cf.name AS ATTNAME, cl2.TABLE_SCHEMA AS FKTBLSCHEMA, r.name AS FKTBLNAME, cr.name AS FKATTNAME, fr.constid AS FKID";
            sql += " FROM sysobjects f, sysobjects r, sysforeignkeys fr, syscolumns cf, syscolumns cr, INFORMATION_SCHEMA.COLUMNS cl1, INFORMATION_SCHEMA.COLUMNS cl2";
            sql += " WHERE fr.fkeyid = f.id AND fr.rkeyid = r.id AND";
            sql += " f.xtype = 'U' AND r.xtype = 'U' AND f.id = cf.id AND";
            sql += " r.id = cr.id AND cf.colorder = fr.fkey AND cr.colorder = fr.rkey AND";
            // Schema names come from INFORMATION_SCHEMA.COLUMNS, matched by table and column name.
            sql += " f.name = cl1.TABLE_NAME AND cf.name = cl1.COLUMN_NAME AND";
            sql += " r.name = cl2.TABLE_NAME AND cr.name = cl2.COLUMN_NAME";

            return sql;
        }

        public override string GetIndexesQuery()
        {
            string sql;
            if (HasSyspropertiesTable())
            {
                // Bit 2 of status marks a unique index: status 3 gives (3 & 2)/2 = 1, and status 1
                // gives (1 & 2)/2 = 0. EXISTS drops sysindexes rows that have no key columns.
                sql = "SELECT user_name(t.uid) AS TBLSCHEMA, t.name AS TBLNAME, i.name AS IDXNAME, IDXUNIQUE = convert(bit, (i.status & 2)/2)";
                sql += " FROM sysobjects t, sysindexes i";
                sql += " WHERE t.xtype = 'U' and t.id = i.id";
                sql += " AND EXISTS ";
                sql += " (SELECT 1 FROM sysindexkeys si WHERE si.indid = i.indid AND si.id = t.id)";
            }
            else
            {
                // The catalog-view branch excludes index type 3 and, through EXISTS, any index
                // with no rows in sys.index_columns.
                sql = "SELECT s.name AS TBLSCHEMA, t.name AS TBLNAME, i.name AS IDXNAME, i.is_unique AS IDXUNIQUE";
                sql += " FROM sys.objects t, sys.indexes i, sys.schemas s";
                sql += " WHERE t.type = 'U' AND t.object_id = i.object_id";
                sql += " AND t.schema_id = s.schema_id AND i.type <> 3 AND EXISTS ";
                sql += " (SELECT 1 FROM sys.index_columns si WHERE si.index_id = i.index_id AND si.object_id = t.object_id)";

            }
            return sql;
        }

        public override string GetIndexAttributesQuery()
        {
            // ATTORDER reads each key column's sort direction through indexkey_property:
            // 'Descending' when IsDescending is 1, otherwise 'Ascending'. ATTPOS is the key
            // position keyno.
            string sql = "SELECT cl.TABLE_SCHEMA AS TBLSCHEMA, t.name AS TBLNAME, i.name AS IDXNAME, c.name AS ATTNAME, ATTORDER = convert(char, case when indexkey_property(t.id, i.indid, ci.keyno, 'IsDescending')=1 then 'Descending' else 'Ascending' end), ci.keyno AS ATTPOS";
            sql += " FROM sysindexes i, sysobjects t, sysindexkeys ci, syscolumns c, INFORMATION_SCHEMA.COLUMNS cl";
            sql += " WHERE t.xtype = 'U' AND t.id = i.id AND";
            sql += " ci.id = t.id AND ci.indid = i.indid AND";
            sql += " t.id = c.id AND ci.colid = c.colid AND";
            sql += " t.name = cl.TABLE_NAME AND c.name = cl.COLUMN_NAME";

            return sql;
        }

        /// <summary>
        /// It evaluates if the sysproperties table (SS2000) exists or the sys.extended_properties (SS2005).
        /// </summary>
        internal bool HasSyspropertiesTable()
        {
            // Connect to the DB
            IDbConnection dBConnection = base.GetDbConnection();
            // Any failure is swallowed and reported as false, whether it comes from opening the
            // connection or from a missing sysproperties table. An unreachable server therefore
            // also selects the sys.extended_properties branch.
            try
            {
                // TOP 1 limits the probe to at most one row; only whether the statement succeeds
                // matters.
                string cmdText = "SELECT TOP 1 * FROM sysproperties";
                IDbCommand dBCommand = base.GetDbCommand(cmdText, dBConnection);
                dBConnection.Open();
                // The rows are never read; the call succeeds only when the table can be queried.
                dBCommand.ExecuteNonQuery();
                dBConnection.Close();

                return true;
            }
            catch { }
            finally
            {
                // Runs on both paths, so the connection is closed after the early return and after
                // a caught failure.
                dBConnection.Close();
            }

            // Reached only when the try block threw.
            return false;
        }
    }
}
