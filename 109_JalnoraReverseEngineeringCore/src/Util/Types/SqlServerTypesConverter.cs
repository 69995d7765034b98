/*
 * Maps SQL Server column type names to the program's type names and answers classification
 * questions about a type name. LoadTypeTables fills the inherited typesMap once with fixed pairs,
 * except "bit", whose target depends on the current product. Each predicate trims the given name
 * and compares it exactly and case-sensitively, so "INT" or "Int" is not recognised.
 * GetLengthAndDecimals leaves both ref arguments as they were passed.
 */
using System;

namespace Jalnora.ReverseEngineering.Core.Util.Types
{
    public class SqlServerTypesConverter : DataTypeConverter
    {
        
        override protected void LoadTypeTables()
        {
            typesMap.Add("char", "Character");
            typesMap.Add("datetime", "TimeDate");
            typesMap.Add("smalldatetime", "TimeDate");            
            typesMap.Add("timestamp", "TimeDate");
            typesMap.Add("int", "Numeric");
            typesMap.Add("smallint", "Numeric");
            // "decimal" maps to Numeric, but IsPackedType and IsDecimalType below do not list it.
            typesMap.Add("decimal", "Numeric");
			// ValleVan maps bit to Boolean. The other products store it as Numeric.
			if(DVGSystemClass.Product == DVGSystemClass.Products.VALLEVAN)
			{
				typesMap.Add("bit", "Boolean");
				// "uniqueidentifier" maps to GUID in both branches. Only the "bit" target differs
				// between products.
				typesMap.Add("uniqueidentifier", "GUID");
			}
			else
			{
				typesMap.Add("bit", "Numeric");
				typesMap.Add("uniqueidentifier", "GUID");
			}
			typesMap.Add("numeric", "Numeric");
            typesMap.Add("tinyint", "Numeric");
            typesMap.Add("bigint", "Numeric");
            typesMap.Add("money", "Numeric");
            typesMap.Add("smallmoney", "Numeric");
            typesMap.Add("float", "Numeric");
            typesMap.Add("real", "Numeric");
            typesMap.Add("image", "BLOb");
            typesMap.Add("binary", "BLOb");
            typesMap.Add("varbinary", "BLOb");
            typesMap.Add("xml", "VarChar");
            typesMap.Add("text", "VarChar");
            typesMap.Add("ntext", "VarChar");
            typesMap.Add("nvarchar", "ShortVarChar");
            // Keys such as "nvarcharmax" and "varcharmax" are matched only if callers pass those
            // exact spellings.
            typesMap.Add("nvarcharmax", "VarChar");
            typesMap.Add("varcharmax", "VarChar");
            	typesMap.Add("varchar", "ShortVarChar");
            typesMap.Add("nchar", "ShortVarChar");
            typesMap.Add("date", "Date");
            typesMap.Add("datetime2", "TimeDate");
        }

        override protected void GetLengthAndDecimals(string attType, string ddsType, ref string attLength, ref string attDecimals)
        {
        }

        override protected bool IsPackedType(string attType)
        {
            // True only for the five integer-like names listed. Example: " bigint " is true after
            // trimming, "decimal" is false.
            if (attType.Trim().Equals("int") || attType.Trim().Equals("smallint") || attType.Trim().Equals("numeric") || attType.Trim().Equals("tinyint") || attType.Trim().Equals("bigint"))
                return true;
            else
                return false;
        }

        override protected bool IsSmallType(string attType)
        {
            if (attType.Trim().Equals("tinyint") || attType.Trim().Equals("smallint"))
                return true;
            else
                return false;

        }

        override protected bool IsBigType(string attType)
        {
            if (attType.Trim().Equals("bigint"))
                return true;
            else
                return false;
        }

        override protected bool IsDecimalType(string attType)
        {
            // Only "float" counts here, so "real", "decimal" and "money" all return false.
            if (attType.Trim().Equals("float"))
                return true;
            else
                return false;
        }

        override protected bool IsNLSType(string attType)
        {
            // Flags the three national character types: nvarchar, nchar and ntext. "nvarcharmax"
            // is not among them.
            if (attType.Trim().Equals("nvarchar") || attType.Trim().Equals("nchar") || attType.Trim().Equals("ntext"))
                return true;
            else
                return false;
        }

    }
}
