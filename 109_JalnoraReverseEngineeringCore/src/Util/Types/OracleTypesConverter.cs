using System;

namespace Jalnora.ReverseEngineering.Core.Util.Types
{
	/// <summary>
	/// Makes conversions (take a look at the abstract DataTypeConverter class for more details) when working with DVGs generated from
	/// an Oracle DBMS
	/// </summary>
	public class OracleTypesConverter : DataTypeConverter
	{	
		/// <summary>
		/// Keys are uppercase, matching Oracle's type names; lookup case must agree.
		/// </summary>
		protected override void LoadTypeTables()
		{
			//varchar types
			typesMap.Add("VARCHAR2", "ShortVarChar");
			typesMap.Add("NVARCHAR2", "ShortVarChar");
			typesMap.Add("VARCHAR", "ShortVarChar");

			//long types
			typesMap.Add("LONG", "VarChar");
			typesMap.Add("CLOB", "VarChar");

			//types that equals to a short var character one
			typesMap.Add("CHAR", "Character");
			typesMap.Add("NCHAR", "Character");

			//numeric types
			typesMap.Add("NUMBER", "Numeric");
			typesMap.Add("FLOAT", "Numeric");

			//date types
			typesMap.Add("DATE", "TimeDate");

			//long bit types will be handled as BLOB types 
			//since GX/DPL doesn´t have long bit types
			typesMap.Add("RAW", "BLOb");
			// The space in "LONG RAW" is part of the key, so the incoming name must keep it
			// exactly.
			typesMap.Add("LONG RAW", "BLOb");
			typesMap.Add("CBLOB", "BLOb");
			typesMap.Add("NBLOB", "BLOb");
			typesMap.Add("BLOB", "BLOb");

			//time types
			typesMap.Add("TIMESTAMP", "TimeDate");
		}

		protected override void GetLengthAndDecimals(string attType,string ddsType, ref string attLength, ref string attDecimals)
		{
		
		}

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
		/// Of the numeric types, only FLOAT is treated as decimal; NUMBER is not, even when it has
		/// a scale.
		/// </summary>
		protected override bool IsDecimalType(string attType)
		{
			if (attType.Trim().Equals("FLOAT"))
				return true;
			else
				return false;
		}

		protected override bool IsNLSType(string attType)
		{
			// NVARCHAR has no entry in typesMap but is still reported as NLS.
			if (attType.Trim().Equals("NCHAR") || attType.Trim().Equals("NVARCHAR") || attType.Trim().Equals("NVARCHAR2"))
				return true;
			else
				return false;
		}		
	}
}
