/*
 * Converts DB2 column types for reverse engineering. LoadTypeTables fills the inherited typesMap
 * from DB2 type names to generic type names. GetLengthAndDecimals adjusts the length by type. The
 * Is* predicates classify a trimmed type name with case-sensitive comparisons, so "decimal" in
 * lower case matches none of them.
 */
using System;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Config;

namespace Jalnora.ReverseEngineering.Core.Util.Types
{
	public class DB2TypesConverter : DataTypeConverter
	{
		protected override void LoadTypeTables()
		{
			
			typesMap.Add("DECIMAL", "Numeric");			
			typesMap.Add("INTEGER", "Numeric");
			typesMap.Add("BIGINT", "Numeric");
			typesMap.Add("DOUBLE", "Numeric");
			typesMap.Add("FLOAT", "Numeric");
			typesMap.Add("REAL", "Numeric");
			typesMap.Add("NUMERIC", "Numeric");
			typesMap.Add("SMALLINT", "Numeric");
			typesMap.Add("CHARACTER", "Character");
			typesMap.Add("GRAPHIC", "Character");
			typesMap.Add("CHAR", "Character");
			typesMap.Add("VARCHAR", "ShortVarChar");
			typesMap.Add("VARGRAPHIC", "ShortVarChar");
			typesMap.Add("LONG VARCHAR", "VarChar");
			typesMap.Add("LONG VARGRAPHIC", "VarChar");
			typesMap.Add("TIMESTAMP", "TimeDate");
			typesMap.Add("TIMESTMP", "TimeDate");
			typesMap.Add("TIME", "TimeDate");
			typesMap.Add("DATE", "TimeDate");			
			typesMap.Add("BLOB", "BLOb");
			typesMap.Add("CLOB", "BLOb");
			typesMap.Add("DBCLOB", "BLOb");
			typesMap.Add("DATEL", "Date");			
		}
		
		protected override void GetLengthAndDecimals(String attType, string ddsType, ref String attLength, ref String attDecimals)
		{
			// Both strings must hold integers; empty or non-numeric text throws FormatException
			// here.
			int length = Int32.Parse(attLength);
			int decimals = Int32.Parse(attDecimals);
			// Numeric types with decimals get one extra length position: DECIMAL with length 7 and
			// 2 decimals comes out as length 8. attDecimals is never rewritten.
			if(IsPackedType(attType) &&  decimals > 0)
			{
				length ++;	
				attLength = length.ToString();
			}			
			if( IsCharacter(attType) && ddsType.Equals("J"))
			{
				// Integer arithmetic with a floor of 1: length 10 gives (10 - 2) / 2 = 4, and
				// length 3 gives 0, raised to 1.
				length = (length - 2 )/2;
				if(length <= 0)
					length = 1;
				attLength = length.ToString();
			}								
		}
		
		protected override bool IsPackedType(String attType)
		{
			if (attType.Trim().Equals("DECIMAL")||
				attType.Trim().Equals("INTEGER")||
				attType.Trim().Equals("BIGINT")||
				attType.Trim().Equals("DOUBLE")||
				attType.Trim().Equals("FLOAT")||
				attType.Trim().Equals("REAL")||
				attType.Trim().Equals("NUMERIC")||
				attType.Trim().Equals("SMALLINT")) 
				return true; 
			return false;
		}
		
		protected override bool IsSmallType(String attType)
		{
			if (attType.Trim().Equals("SMALLINT"))
				return true;
			return false;
		}
		
		/// <summary>
		/// REAL counts as both big and decimal, so callers testing several predicates can see more
		/// than one true.
		/// </summary>
		protected override bool IsBigType(String attType)
		{
			if (attType.Trim().Equals("BIGINT")||
				attType.Trim().Equals("REAL"))
				return true;
			return false;
		}
		
		protected override bool IsDecimalType(String attType)
		{
			if (attType.Trim().Equals("DECIMAL")||
				attType.Trim().Equals("DOUBLE")||
				attType.Trim().Equals("FLOAT")||
				attType.Trim().Equals("REAL"))
				return true;
			return false;
		}
		
		/// <summary>
		/// This converter never reports an NLS type.
		/// </summary>
		protected override bool IsNLSType(string attType)
		{
			return false;
		}

		protected bool IsCharacter(string attType)
		{
			// Looks up attType untrimmed, unlike the predicates above; the result is true only
			// when the map yields the string "Character".
			string typeGenericName = this.typesMap[attType] as string;
			return (typeGenericName!=null && typeGenericName.Equals("Character"));
		}
	}
}
