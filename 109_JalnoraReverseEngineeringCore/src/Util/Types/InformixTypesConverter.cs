/*
 * Gives DataTypeConverter a map from Informix type names to GX type names and classifies those
 * names as packed, small, big, decimal or NLS, with each name trimmed and compared
 * case-sensitively.
 */
using System;
using Jalnora.ReverseEngineering.Core;

namespace Jalnora.ReverseEngineering.Core.Util.Types
{
	public class InformixTypesConverter : DataTypeConverter
	{
		protected override void LoadTypeTables()
		{
			typesMap.Add("CHAR", "Character");
			typesMap.Add("SMALLINT", "Numeric");
			typesMap.Add("INTEGER", "Numeric");
			typesMap.Add("FLOAT", "Numeric");
			typesMap.Add("SMALLFLOAT", "Numeric");
			typesMap.Add("DECIMAL", "Numeric");
			typesMap.Add("SERIAL", "Numeric");
			typesMap.Add("DATE", "TimeDate");
			typesMap.Add("MONEY", "Numeric");
			typesMap.Add("DATETIME", "TimeDate");
			typesMap.Add("BYTE", "BLOb");
			// "TEXT" maps to "VarChar", while "VARCHAR" and "NVARCHAR" map to "ShortVarChar";
			// "DATE" and "DATETIME" both give "TimeDate".
			typesMap.Add("TEXT", "VarChar");
			typesMap.Add("VARCHAR", "ShortVarChar");
			typesMap.Add("NCHAR", "Character");
			typesMap.Add("NVARCHAR", "ShortVarChar");
			typesMap.Add("INT8", "Numeric");
			typesMap.Add("SERIAL8", "Numeric");
		}

		protected override void GetLengthAndDecimals(string attType, string ddsType,
			ref string attLength, ref string attDecimals)
		{
	
		}

		protected override bool IsPackedType(string attType)
		{
			// The packed set covers every integer, float, decimal and serial name in the map, but
			// not "MONEY", even though "MONEY" maps to "Numeric".
			if (attType.Trim().Equals("SMALLINT") || attType.Trim().Equals("SMALLFLOAT") || attType.Trim().Equals("INTEGER")
				|| attType.Trim().Equals("FLOAT") || attType.Trim().Equals("DECIMAL") || attType.Trim().Equals("SERIAL") 
				|| attType.Trim().Equals("INT8") || attType.Trim().Equals("SERIAL8"))
				return true;
			return false;
		}

		protected override bool IsSmallType(string attType)
		{
			// Both small names are also packed, and neither one is big.
			if (attType.Trim().Equals("SMALLINT") || attType.Trim().Equals("SMALLFLOAT"))
				return true;
			return false;
		}

		protected override bool IsBigType(string attType)
		{
			// The two 8-byte names; both are also packed, so a packed type can be small, big or
			// neither, as with "INTEGER".
			if (attType.Trim().Equals("INT8") || attType.Trim().Equals("SERIAL8"))
				return true;
			return false;
		}

		protected override bool IsDecimalType(string attType)
		{
			// "MONEY" counts as decimal although it is not packed, and "SMALLFLOAT" is packed and
			// small but not decimal.
			if (attType.Trim().Equals("MONEY") || attType.Trim().Equals("FLOAT") || attType.Trim().Equals("DECIMAL"))
				return true;
			return false;
		}
       
		protected override bool IsNLSType(string attType)
		{
			// Only the N-prefixed character names count as NLS; "CHAR" and "VARCHAR" do not.
			if (attType.Trim().Equals("NCHAR") || attType.Trim().Equals("NVARCHAR"))
				return true;
			return false;
		}
	}
}
