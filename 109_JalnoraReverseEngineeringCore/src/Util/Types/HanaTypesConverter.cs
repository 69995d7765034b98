/*
 * Gives the base DataTypeConverter a table from HANA type names to GX type names and answers its
 * per-type questions; only the decimal and NLS tests ever return true.
 */
using System;
using Jalnora.ReverseEngineering.Core;

namespace Jalnora.ReverseEngineering.Core.Util.Types
{
	public class HanaTypesConverter : DataTypeConverter
	{
		protected override void LoadTypeTables()
		{
			// Keys are upper-case names, and several keys share one GX type: "INTEGER" and
			// "DOUBLE" both give "Numeric", and "TEXT", "CLOB" and "BLOB" all give "BLOb".
			typesMap.Add("NVARCHAR", "ShortVarChar");
			typesMap.Add("VARCHAR", "ShortVarChar");
			typesMap.Add("SHORTTEXT", "ShortVarChar");
			typesMap.Add("ALPHANUM", "Character");
			typesMap.Add("STRING", "Character");
			typesMap.Add("TINYINT", "Numeric");
			typesMap.Add("SMALLINT", "Numeric");
			typesMap.Add("INTEGER", "Numeric");
			typesMap.Add("BIGINT", "Numeric");
			typesMap.Add("DECIMAL", "Numeric");
			typesMap.Add("SMALLDECIMAL", "Numeric");
			typesMap.Add("FLOAT", "Numeric");
			typesMap.Add("REAL", "Numeric");
			typesMap.Add("DOUBLE", "Numeric");
			typesMap.Add("DATE", "TimeDate");
			typesMap.Add("BOOLEAN", "Boolean");
			typesMap.Add("VARBINARY", "BLOb");
			typesMap.Add("TEXT", "BLOb");
			typesMap.Add("CLOB", "BLOb");
			typesMap.Add("NCLOB", "BLOb");
			typesMap.Add("BLOB", "BLOb");
			typesMap.Add("SECONDDATE", "TimeDate");
			typesMap.Add("TIMESTAMP", "TimeDate");
		}

		protected override void GetLengthAndDecimals(string attType, string ddsType,
			ref string attLength, ref string attDecimals)
		{
	
		}

		/// <summary>
		/// Every input is reported as not packed; the small and big tests below also return false
		/// for every input.
		/// </summary>
		protected override bool IsPackedType(string attType)
		{
			return false;
		}

		protected override bool IsSmallType(string attType)
		{
			return false;
		}

		protected override bool IsBigType(string attType)
		{
			return false;
		}

		/// <summary>
		/// Trims before comparing, so " REAL " counts, but the comparison is case-sensitive, so
		/// "real" does not; DECIMAL and SMALLDECIMAL are not included.
		/// </summary>
		protected override bool IsDecimalType(string attType)
		{
			if (attType.Trim().Equals("FLOAT") || attType.Trim().Equals("REAL") || attType.Trim().Equals("DOUBLE"))
				return true;
			return false;
		}
       
		protected override bool IsNLSType(string attType)
		{
			// "TEXT" counts as NLS here even though the map sends it to "BLOb".
			if (attType.Trim().Equals("TEXT") || attType.Trim().Equals("NVARCHAR") || attType.Trim().Equals("SHORTTEXT"))
				return true;
			return false;
		}
	}
}
