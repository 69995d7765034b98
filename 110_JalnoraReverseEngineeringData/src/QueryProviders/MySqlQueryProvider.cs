/*
 * Builds MySQL connection strings for ADO .NET and ODBC and supplies the catalog queries the
 * loader runs. Each query keeps to DATABASE(), the schema the connection opened, and renames
 * columns to the aliases MetadataWriter reads, so changing an alias breaks that reader.
 */
namespace Jalnora.ReverseEngineering.Data.QueryProviders
{
	/// <summary>
	/// MySQL (and MariaDB) connection strings and catalog queries, read from INFORMATION_SCHEMA
	/// for the connection's current database.
	/// </summary>
	public class MySqlQueryProvider : QueryProvider
	{
		public MySqlQueryProvider(ConnectionInfo connInfo) : base(connInfo)
		{
		}

		public override string GetConnectionString(int timeout)
		{
			string conString = "";
			// JDBC, or any other type, matches no case and gives an empty string.
			switch (connInfo.ConnectionType)
			{
				case "ADO .NET":
					// Example: server db1, database shop and port 3307 give
					// "Server=db1;Database=shop;Port=3307;User Id=u;Password=p;". An empty or
					// blank port leaves Port out.
					conString = "Server=" + connInfo.Server + ";Database=" + connInfo.Database + ";";
					if (connInfo.Port.Trim().Length > 0)
						conString += "Port=" + connInfo.Port + ";";
					conString += "User Id=" + connInfo.Username + ";Password=" + connInfo.Password + ";";
					break;
				case "ODBC":
					if (connInfo.ODBCMechanism.Equals("Driver"))
					{
						conString = "Driver={" + connInfo.ODBCDriver + "};Server=" + connInfo.Server + ";Database=" + connInfo.Database + ";";
						if (connInfo.Port.Trim().Length > 0)
							conString += "Port=" + connInfo.Port + ";";
					}
					// Datasource replaces whatever was built, so only the DSN and the credentials
					// go in. A mechanism that is neither value leaves just Uid and Pwd.
					if (connInfo.ODBCMechanism.Equals("Datasource"))
						conString = "Dsn=" + connInfo.Datasource + ";";
					conString += "Uid=" + connInfo.Username + ";Pwd=" + connInfo.Password + ";";
					break;
			}
			return conString;
		}

		public override bool IsExceptionName(string objectName)
		{
			// No table or view name is skipped for MySQL.
			return false;
		}

		/// <summary>
		/// An enum('a','b') column becomes an enumerated attribute.
		/// </summary>
		public override bool IsEnumType(string dbType)
		{
			// Compares DATA_TYPE, which holds just "enum"; the value list itself comes from
			// COLUMN_TYPE through ATTCOLTYPE.
			return dbType.ToLower().Equals("enum");
		}

		public override string GetDatabasesQuery()
		{
			return "SHOW DATABASES";
		}

		public override string GetTablesQuery()
		{
			return "SELECT t.TABLE_NAME AS TBLNAME, t.TABLE_SCHEMA AS TBLSCHEMA, t.TABLE_COMMENT AS TBLDSC"
				+ " FROM INFORMATION_SCHEMA.TABLES t"
				+ " WHERE t.TABLE_SCHEMA = DATABASE() AND t.TABLE_TYPE = 'BASE TABLE'";
		}

		public override string GetViewsQuery()
		{
			return "SELECT t.TABLE_NAME AS VIEWNAME, t.TABLE_SCHEMA AS VIEWSCHEMA"
				+ " FROM INFORMATION_SCHEMA.TABLES t"
				+ " WHERE t.TABLE_SCHEMA = DATABASE() AND t.TABLE_TYPE = 'VIEW'";
		}

		public override string GetAttributesQuery()
		{
			// Length falls back from character length to numeric precision to 0, so varchar(40)
			// gives 40 and a number type gives its precision. auto_increment in EXTRA gives
			// ATTAUTONUM 1, and ORDINAL_POSITION starts at 1.
			return "SELECT c.TABLE_SCHEMA AS OBJSCHEMA, c.TABLE_NAME AS OBJNAME, c.COLUMN_NAME AS ATTNAME, c.IS_NULLABLE AS ATTNULL,"
				+ " c.DATA_TYPE AS ATTTYPE, COALESCE(c.CHARACTER_MAXIMUM_LENGTH, c.NUMERIC_PRECISION, 0) AS ATTLENGTH, c.COLUMN_COMMENT AS ATTDSC,"
				+ " CASE WHEN c.EXTRA LIKE '%auto_increment%' THEN 1 ELSE 0 END AS ATTAUTONUM,"
				+ " c.NUMERIC_PRECISION AS ATTPREC, c.NUMERIC_SCALE AS ATTSCALE, c.ORDINAL_POSITION AS ATTPOS, c.COLUMN_TYPE AS ATTCOLTYPE"
				+ " FROM INFORMATION_SCHEMA.COLUMNS c"
				+ " WHERE c.TABLE_SCHEMA = DATABASE()"
				+ " ORDER BY c.TABLE_NAME, c.ORDINAL_POSITION";
		}

		public override string GetAttributesQuery2()
		{
			// The same query serves both attribute queries.
			return GetAttributesQuery();
		}

		public override string GetPrimaryKeysQuery()
		{
			// Every primary key constraint is named PRIMARY, so this picks only primary key
			// columns.
			return "SELECT k.TABLE_SCHEMA AS TBLSCHEMA, k.TABLE_NAME AS TBLNAME, k.COLUMN_NAME AS ATTNAME"
				+ " FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE k"
				+ " WHERE k.TABLE_SCHEMA = DATABASE() AND k.CONSTRAINT_NAME = 'PRIMARY'"
				+ " ORDER BY k.TABLE_NAME, k.ORDINAL_POSITION";
		}

		public override string GetForeignKeysQuery()
		{
			// Only rows with a referenced table are foreign keys. CONSTRAINT_NAME becomes FKID,
			// which groups the rows of a multi-column key, and the ordering lists each key's
			// columns by position.
			return "SELECT k.TABLE_SCHEMA AS TBLSCHEMA, k.TABLE_NAME AS TBLNAME, k.COLUMN_NAME AS ATTNAME, k.REFERENCED_TABLE_SCHEMA AS FKTBLSCHEMA,"
				+ " k.REFERENCED_TABLE_NAME AS FKTBLNAME, k.REFERENCED_COLUMN_NAME AS FKATTNAME, k.CONSTRAINT_NAME AS FKID"
				+ " FROM INFORMATION_SCHEMA.KEY_COLUMN_USAGE k"
				+ " WHERE k.TABLE_SCHEMA = DATABASE() AND k.REFERENCED_TABLE_NAME IS NOT NULL"
				+ " ORDER BY k.TABLE_NAME, k.CONSTRAINT_NAME, k.ORDINAL_POSITION";
		}

		public override string GetIndexesQuery()
		{
			// STATISTICS has one row per index column, so DISTINCT collapses them to one row per
			// index, and NON_UNIQUE 0 becomes IDXUNIQUE 1. A primary key also appears here as an
			// index named PRIMARY.
			return "SELECT DISTINCT s.TABLE_SCHEMA AS TBLSCHEMA, s.TABLE_NAME AS TBLNAME, s.INDEX_NAME AS IDXNAME,"
				+ " CASE WHEN s.NON_UNIQUE = 0 THEN 1 ELSE 0 END AS IDXUNIQUE"
				+ " FROM INFORMATION_SCHEMA.STATISTICS s"
				+ " WHERE s.TABLE_SCHEMA = DATABASE()";
		}

		public override string GetIndexAttributesQuery()
		{
			// SEQ_IN_INDEX, starting at 1, is the slot that WriteIndexes fills. COLLATION 'D'
			// gives Descending, and anything else, including NULL, gives Ascending.
			return "SELECT s.TABLE_SCHEMA AS TBLSCHEMA, s.TABLE_NAME AS TBLNAME, s.INDEX_NAME AS IDXNAME, s.COLUMN_NAME AS ATTNAME,"
				+ " CASE WHEN s.COLLATION = 'D' THEN 'Descending' ELSE 'Ascending' END AS ATTORDER, s.SEQ_IN_INDEX AS ATTPOS"
				+ " FROM INFORMATION_SCHEMA.STATISTICS s"
				+ " WHERE s.TABLE_SCHEMA = DATABASE()";
		}
	}
}
