using System.Collections.Generic;

namespace Jalnora.Gam.Common
{
	/// <summary>
	/// The database systems the GAM packager exports for: a code (the DBMS codes of the environments,
	/// as 075's DbmsTypes numbers them) and a name, which lists show.
	/// </summary>
	public class DbmsTypes
	{
		public static readonly DbmsTypes ISERIES_NATIVE = new DbmsTypes(4, "iSeries Native");
		public static readonly DbmsTypes DB2_UDB = new DbmsTypes(5, "DB2 UDB");
		public static readonly DbmsTypes ORACLE = new DbmsTypes(7, "Oracle");
		public static readonly DbmsTypes DB2_ISERIES = new DbmsTypes(9, "DB2 for iSeries");
		public static readonly DbmsTypes INFORMIX = new DbmsTypes(11, "Informix");
		public static readonly DbmsTypes SQL_SERVER = new DbmsTypes(12, "SQL Server");
		public static readonly DbmsTypes POSTGRESQL = new DbmsTypes(15, "PostgreSQL");
		public static readonly DbmsTypes MYSQL = new DbmsTypes(18, "MySQL");

		private static readonly List<DbmsTypes> All = new List<DbmsTypes> { ISERIES_NATIVE, DB2_UDB, ORACLE, DB2_ISERIES, INFORMIX, SQL_SERVER, POSTGRESQL, MYSQL };

		private DbmsTypes(int code, string name)
		{
			Code = code;
			Name = name;
		}

		public int Code { get; private set; }

		public string Name { get; private set; }

		/// <summary>
		/// Null for a code that names no database system.
		/// </summary>
		public static DbmsTypes GetByCode(int code)
		{
			return All.Find(dbms => dbms.Code == code);
		}

		public override string ToString()
		{
			return Name;
		}
	}
}
