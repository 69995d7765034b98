/*
 * Maps the DBMS name held by DVGSystemClass.Instance to a numeric platform code, returned as a
 * string, and returns "0" when no name matches.
 */
using System;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public abstract class GXDVPlatform
    {
		public const int SQL_SERVER = 12;
		public const int ORACLE = 7;
		public const int ACCESS = 3;
		public const int ACCESS_DK = 14;
		public const int DB2 = 5;
		public const int DB2400 = 9;
		public const int DB2400NATIVE = 4;
		public const int POSTGRESQL = 15;
		public const int INFORMIX = 11;
		public const int MYSQL = 18;
		public const int HANA = 21;
		/// <summary>
		/// Names are tried in order with case-sensitive Equals until one matches, so "Oracle"
		/// returns "7" and "PostgreSQL" returns "15".
		/// </summary>
		public static string GetDVPlatform()
		{
			string DBMSName = DVGSystemClass.Instance.DBMS;	
			if (DBMSName.Equals("SQL Server"))
				return SQL_SERVER.ToString();
			if (DBMSName.Equals("Oracle"))
				return ORACLE.ToString();
			if (DBMSName.Equals("DB2 Universal Database"))
				return DB2.ToString();
			if (DBMSName.Equals("DB2 UDB for iSeries"))
				return DB2400.ToString();
			if (DBMSName.Equals("iSeries Native"))
				return DB2400NATIVE.ToString();
			// "Access" is split on the current product: VALLEVAN gives ACCESS_DK ("14") and any
			// other product gives ACCESS ("3"), so exactly one of the two checks fires.
			if (DBMSName.Equals("Access") && !DVGSystemClass.Product.Equals(DVGSystemClass.Products.VALLEVAN))
				return ACCESS.ToString();
			if (DBMSName.Equals("Access") && DVGSystemClass.Product.Equals(DVGSystemClass.Products.VALLEVAN))
				return ACCESS_DK.ToString();
			if (DBMSName.Equals("Informix"))
				return INFORMIX.ToString();
			if (DBMSName.Equals("MySQL"))
				return MYSQL.ToString();
			if (DBMSName.Equals("PostgreSQL"))
				return POSTGRESQL.ToString();
			if (DBMSName.Equals("SAP Hana"))
				return HANA.ToString();
			return "0";
		}
	}
}
