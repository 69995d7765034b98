/*
 * Returns the default column type for a GX type name under the current DBMS; only the "SQL Server"
 * and "Oracle" names have entries, and anything else returns "".
 */
using System;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXTypeToDBType
	{
		public static string GetDefaultDBType(string gxType)
		{
			string dbms = DVGSystemClass.Instance.DBMS;

			if (dbms.Equals("SQL Server"))
			{
				if (gxType.Equals("Numeric"))
					return "numeric";
				if (gxType.Equals("Character"))
					return "char";
				if (gxType.Equals("TimeDate"))
					return "datetime";
				if (gxType.Equals("Date"))
					return "date";
				// Both spellings are accepted, and the type converters produce "BLOb".
				if (gxType.Equals("Blob") || gxType.Equals("BLOb"))
					return "binary";
				if (gxType.Equals("VarChar"))
					return "text"; 
				if (gxType.Equals("ShortVarChar"))
					return "varchar"; 
			}
			// A name with no match in the first branch falls through to here, fails this test and
			// returns ""; Oracle has no "Date" entry, so that name returns "" too.
			if (dbms.Equals("Oracle"))
			{
				if (gxType.Equals("Numeric"))
					return "NUMBER";
				if (gxType.Equals("Character"))
					return "CHAR";
				if (gxType.Equals("TimeDate"))
					return "DATE";
				if (gxType.Equals("Blob") || gxType.Equals("BLOb"))
					return "BLOB";
				if (gxType.Equals("VarChar"))
					return "VARCHAR"; 
				if (gxType.Equals("ShortVarChar"))
					return "CHAR"; 
			}
			return "";
		}
	}
}
