/*
 * Builds connection strings and catalog queries for Hana. Loaders run each query and read the
 * result columns by the aliases given here, such as TBLNAME, ATTNAME and IDXUNIQUE, so renaming an
 * alias breaks those readers. Each query has two forms. One form takes no arguments and covers
 * every schema. The other takes a schema and a table name, which are quoted as SQL literals
 * through EscapeLiteral.
 */
using System;
using Jalnora.ReverseEngineering.Data.Helpers;

using System.Windows.Forms;

namespace Jalnora.ReverseEngineering.Data.QueryProviders
{
	/// <summary>
	/// Descripción breve de HanaQueryProvider.
	/// </summary>
	public class HanaQueryProvider : QueryProvider
	{
		public HanaQueryProvider(ConnectionInfo connInfo) : base(connInfo)
		{
			
		}

		/// <summary>
		/// Builds the result from the connection type text. Any type other than "ADO .NET" or
		/// "ODBC" returns an empty string.
		/// </summary>
		public override string GetConnectionString(int timeout)
		{
			string strConn = "";

			switch(connInfo.ConnectionType) {
				case "ADO .NET":
					strConn = "Data Source=" + connInfo.Server + ";";
					// The form of the string depends on whether the assembly probe succeeds. A
					// successful probe gives Server/User ID/Password plus Pooling=false, and a
					// failed probe gives Data Source/User Id/Password.
					if (HanaDllPresent())
					{
						strConn = "Server=" + connInfo.Server + ";User ID=" + connInfo.Username + ";Password=" + connInfo.Password + ";";
						strConn += ";Pooling=false";
					}
					else
					{
						strConn = "Data Source=" + connInfo.Server + ";";
						strConn += "User Id=" + connInfo.Username + ";Password=" + connInfo.Password + ";";
					}
					break;
				// Example: with the Driver mechanism, driver X, server S, user U and password P,
				// and no trusted connection, the result is "Driver={X};Server=S;Uid=U;Pwd=P;". If
				// the mechanism is neither Driver nor Datasource, only the credential part is
				// produced.
				case "ODBC":
					if (connInfo.ODBCMechanism.Equals("Driver"))
					{
						strConn = "Driver={" + connInfo.ODBCDriver + "};Server=" + connInfo.Server + ";";
					}
						
					if (connInfo.ODBCMechanism.Equals("Datasource"))
					{
						strConn = "Dsn=" + connInfo.Datasource + ";";
					}

					if (connInfo.TrustedConnection)
					{
						strConn += "Trusted_Connection=Yes;";
					}
					else
					{
						strConn += "Uid=" + connInfo.Username + ";Pwd=" + connInfo.Password + ";";
					}
					break;
			}
			
			return strConn;
		}

		/// <summary>
		/// Tries to load the assembly named in the call. Any exception, including a missing file,
		/// yields false instead of propagating.
		/// </summary>
		private bool HanaDllPresent()
		{
			try
			{
				System.Reflection.Assembly.Load("Npgsql");
				return true;
			}
			catch { return false;}
		}

		/// <summary>
		/// Doubles each single quote so the value stays inside a quoted SQL literal: O'Hara becomes
		/// O''Hara. A null input returns null, which string concatenation turns into an empty
		/// literal ''.
		/// </summary>
		private static string EscapeLiteral(string value)
		{
			return value == null ? null : value.Replace("'", "''");
		}

		/// <summary>
		/// True when the name contains a '$' anywhere, for example "TMP$1". Callers can use this to
		/// tell such objects apart.
		/// </summary>
		public override bool IsExceptionName(string objectName) 
		{
			return (!(objectName.IndexOf("$") == -1));
		}

		public override bool IsEnumType(string dbType)
		{
			return false;
		}

		/// <summary>
		/// Shared builder for the table list. It takes the catalog view and its name and schema
		/// columns, and aliases them as TBLNAME and TBLSCHEMA.
		/// </summary>
		private string GetTablesQuery(string catalogView, string colName, string schemaCol)
		{
			string query = "SELECT t." + colName + " TBLNAME,  t." + schemaCol + " TBLSCHEMA";
			string from = " FROM " + catalogView + " t";
			return query + from;
		}

		public override string GetTablesQuery()
		{
			return GetTablesQuery("SYS.M_TABLES", "TABLE_NAME", "SCHEMA_NAME");
		}

		public override string GetViewsQuery()
		{
			string query = "SELECT t.VIEW_NAME VIEWNAME, SCHEMA_NAME VIEWSCHEMA";
			string from = " FROM SYS.VIEWS t";
			return query + from;
		}

		/// <summary>
		/// Returns one row per column of every table, with no filter. ATTPREC is taken from the
		/// SCALE column.
		/// </summary>
		public override string GetAttributesQuery()
		{
			string query = "SELECT c.SCHEMA_NAME OBJSCHEMA, c.TABLE_NAME OBJNAME, c.COLUMN_NAME ATTNAME, c.IS_NULLABLE ATTNULL";
			query += ", c.DATA_TYPE_NAME ATTTYPE, c.LENGTH ATTLENGTH, c.COMMENTS ATTDSC, c.SCALE ATTPREC";
			string from = " FROM SYS.TABLE_COLUMNS c";
			string where = "";

			return query + from + where;
		}

		/// <summary>
		/// Returns exactly the same unfiltered query as GetAttributesQuery.
		/// </summary>
		public override string GetAttributesQuery2()
		{
			return this.GetAttributesQuery();
		}

		/// <summary>
		/// Returns one row per primary key column, taken from constraints marked IS_PRIMARY_KEY =
		/// 'TRUE'.
		/// </summary>
		public override string GetPrimaryKeysQuery()
		{
			string query = "SELECT t.SCHEMA_NAME TBLSCHEMA, t.TABLE_NAME TBLNAME, t.COLUMN_NAME ATTNAME";
			string from = " FROM SYS.CONSTRAINTS t";
			string where = " WHERE t.IS_PRIMARY_KEY = 'TRUE'";
			return query + from + where;
		}

		public override string GetForeignKeysQuery()
		{
			string query = "SELECT auc.SCHEMA_NAME TBLSCHEMA, auc.TABLE_NAME TBLNAME, auc.COLUMN_NAME ATTNAME, auc.REFERENCED_SCHEMA_NAME FKTBLSCHEMA,";
			query += " auc.REFERENCED_TABLE_NAME FKTBLNAME, auc.REFERENCED_COLUMN_NAME FKATTNAME, auc.CONSTRAINT_NAME FKID";
			string from = " FROM SYS.REFERENTIAL_CONSTRAINTS auc";

			return query + from;
		}

		/// <summary>
		/// IDXUNIQUE is 1 when the index constraint is NOT NULL UNIQUE, UNIQUE or PRIMARY KEY, and
		/// 0 otherwise, including when it is NULL.
		/// </summary>
		public override string GetIndexesQuery()
		{
			string query = "SELECT i.SCHEMA_NAME TBLSCHEMA, i.TABLE_NAME TBLNAME, i.INDEX_NAME IDXNAME, ";
			query += "CASE WHEN (i.CONSTRAINT = 'NOT NULL UNIQUE' OR i.CONSTRAINT = 'UNIQUE' OR i.CONSTRAINT='PRIMARY KEY') THEN 1 ELSE 0 END AS IDXUNIQUE";
			string from = " FROM SYS.INDEXES i";

			return query + from;
		}

		/// <summary>
		/// Returns one row per indexed column. ATTPOS gives the column's position within its index,
		/// and ATTORDER comes from ASCENDING_ORDER.
		/// </summary>
		public override string GetIndexAttributesQuery()
		{
			string query = "SELECT i.SCHEMA_NAME TBLSCHEMA, i.TABLE_NAME TBLNAME, i.INDEX_NAME IDXNAME, i.COLUMN_NAME ATTNAME, i.ASCENDING_ORDER ATTORDER, i.POSITION ATTPOS";
			string from = " FROM INDEX_COLUMNS i";

			return query + from;
		}

		/// <summary>
		/// Same columns as the unfiltered attributes query, limited to one schema and table. Both
		/// values pass through EscapeLiteral before being placed inside quotes.
		/// </summary>
		public override string GetAttributesQuery(string schema, string table)
		{
			string query = "SELECT c.SCHEMA_NAME OBJSCHEMA, c.TABLE_NAME OBJNAME, c.COLUMN_NAME ATTNAME, c.IS_NULLABLE ATTNULL";
			query += ", c.DATA_TYPE_NAME ATTTYPE, c.LENGTH ATTLENGTH, c.COMMENTS ATTDSC, c.SCALE ATTPREC";
			string from = " FROM SYS.TABLE_COLUMNS c";
			string where = " WHERE c.SCHEMA_NAME = '" + EscapeLiteral(schema) + "' AND c.TABLE_NAME = '" + EscapeLiteral(table) + "'";

			return query + from + where;
		}

		public override string GetPrimaryKeysQuery(string schema, string table)
		{
			string query = "SELECT t.SCHEMA_NAME TBLSCHEMA, t.TABLE_NAME TBLNAME, t.COLUMN_NAME ATTNAME";
			string from = " FROM SYS.CONSTRAINTS t";
			string where = " WHERE t.SCHEMA_NAME = '" + EscapeLiteral(schema) + "' AND t.TABLE_NAME = '" + EscapeLiteral(table) + "'";
			where += " AND t.IS_PRIMARY_KEY = 'TRUE'";
			return query + from + where;		
		}

		public override string GetForeignKeysQuery(string schema, string table)
		{
			string query = "SELECT auc.SCHEMA_NAME TBLSCHEMA, auc.TABLE_NAME TBLNAME, auc.COLUMN_NAME ATTNAME, auc.REFERENCED_SCHEMA_NAME FKTBLSCHEMA,";
			query += " auc.REFERENCED_TABLE_NAME FKTBLNAME, auc.REFERENCED_COLUMN_NAME FKATTNAME, auc.CONSTRAINT_NAME FKID";
			string from = " FROM SYS.REFERENTIAL_CONSTRAINTS auc";
			string where = " WHERE auc.SCHEMA_NAME = '" + EscapeLiteral(schema) + "'";
			where += " AND auc.TABLE_NAME = '" + EscapeLiteral(table) + "'";

			return query + from + where;
		}

		public override string GetIndexesQuery(string schema, string table)
		{
			string query = "SELECT i.SCHEMA_NAME TBLSCHEMA, i.TABLE_NAME TBLNAME, i.INDEX_NAME IDXNAME,";
			query += " CASE WHEN (i.CONSTRAINT = 'NOT NULL UNIQUE' OR i.CONSTRAINT = 'UNIQUE' OR i.CONSTRAINT = 'PRIMARY KEY') THEN 1 ELSE 0 END AS IDXUNIQUE";
			string from = " FROM SYS.INDEXES i";
			string where = " WHERE i.SCHEMA_NAME = '" + EscapeLiteral(schema) + "' AND i.TABLE_NAME = '" + EscapeLiteral(table) + "'";

			return query + from + where;
		}

		public override string GetIndexAttributesQuery(string schema, string table)
		{
			string query = "SELECT i.SCHEMA_NAME TBLSCHEMA, i.TABLE_NAME TBLNAME, i.INDEX_NAME IDXNAME, i.COLUMN_NAME ATTNAME, i.ASCENDING_ORDER ATTORDER, i.POSITION ATTPOS";
			string from = " FROM SYS.INDEX_COLUMNS i";
			string where = " WHERE i.SCHEMA_NAME = '" + EscapeLiteral(schema) + "' AND i.TABLE_NAME = '" + EscapeLiteral(table) + "'";

			return query + from + where;
		}
	}
}
