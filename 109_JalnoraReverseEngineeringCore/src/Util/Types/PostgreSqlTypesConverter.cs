using System;

namespace Jalnora.ReverseEngineering.Core.Util.Types
{
	/// <summary>
	/// Makes conversions (take a look at the abstract DataTypeConverter class for more details) when working with DVGs generated from
	/// a PostgreSql DBMS
	/// </summary>
	public class PostgreSqlTypesConverter : DataTypeConverter
	{	
		protected override void LoadTypeTables()
		{
			//numeric types
			typesMap.Add("bigint", "Numeric");
			typesMap.Add("bigserial", "Numeric");

			// PostgreSQL booleans become Boolean only for VALLEVAN; otherwise they become Numeric.
			if (DVGSystemClass.Product == DVGSystemClass.Products.VALLEVAN)
			{
				typesMap.Add("bit", "Boolean");
				typesMap.Add("boolean", "Boolean");
                typesMap.Add("bool", "Boolean");
			}
			else
			{
				//GeneXus doesn´t have boolean types
				typesMap.Add("bit", "Numeric");
				typesMap.Add("boolean", "Numeric");
				typesMap.Add("bool", "Numeric");
			}

			//types that equals to a short var character one
			typesMap.Add("character", "Character");

			//types for dates
			typesMap.Add("date", "TimeDate");

			//more numeric types
			typesMap.Add("integer", "Numeric");
			typesMap.Add("money", "Numeric");
			typesMap.Add("numeric", "Numeric");
			typesMap.Add("real", "Numeric");
			typesMap.Add("smallint", "Numeric");
			typesMap.Add("serial", "Numeric");

			//long types
			typesMap.Add("text", "VarChar");

			//more time types
			typesMap.Add("time", "TimeDate");
			typesMap.Add("timestamp", "TimeDate");

			//more numeric types
			typesMap.Add("int8", "Numeric");
			typesMap.Add("serial8", "Numeric");
			typesMap.Add("varbit", "Numeric");

			//short var character types
			typesMap.Add("varchar", "ShortVarChar");
			typesMap.Add("bpchar", "Character");
			typesMap.Add("char", "Character");

			//some more numeric types
			typesMap.Add("float8", "Numeric");
			typesMap.Add("int", "Numeric");
			typesMap.Add("int4", "Numeric");
			typesMap.Add("decimal", "Numeric");
			typesMap.Add("float4", "Numeric");
			typesMap.Add("int2", "Numeric");

			//long bit types will be handled as BLOB types 
			//since GX/DPL doesn´t have long bit types
			typesMap.Add("byte", "BlOb");
			typesMap.Add("bytea", "BlOb");

			//some more numeric types
			typesMap.Add("serial4", "Numeric");

			//more time types
			typesMap.Add("timetz", "TimeDate");
			typesMap.Add("timestamptz", "TimeDate");
		}

		protected override void GetLengthAndDecimals(string attType,string ddsType, ref string attLength, ref string attDecimals)
		{
		
		}

		protected override bool IsPackedType(string attType)
		{
			if (attType.Trim().Equals("int") || attType.Trim().Equals("int2") ||  attType.Trim().Equals("int4") ||
				attType.Trim().Equals("int8") || attType.Trim().Equals("bigint") || attType.Trim().Equals("bigserial") ||
				attType.Trim().Equals("integer") || attType.Trim().Equals("smallint") )
				return true;
			else
				return false;
		}

		/// <summary>
		/// int is treated as small here, though it also counts as packed; int4 and integer are not
		/// small.
		/// </summary>
		protected override bool IsSmallType(string attType)
		{
			if (attType.Trim().Equals("smallint") || attType.Trim().Equals("int") || attType.Trim().Equals("int2"))
				return true;
			else
				return false;
		}

		protected override bool IsBigType(string attType)
		{
			if (attType.Trim().Equals("bigint") || attType.Trim().Equals("bigserial") || attType.Trim().Equals("float8") || attType.Trim().Equals("int8"))
				return true;
			else
				return false;
		}

		/// <summary>
		/// float8 is both big and decimal; money and real are decimal but not packed.
		/// </summary>
		protected override bool IsDecimalType(string attType)
		{
			if (attType.Trim().Equals("decimal") || attType.Trim().Equals("float4") || attType.Trim().Equals("float8") || 
				attType.Trim().Equals("money") || attType.Trim().Equals("real"))
				return true;
			else
				return false;
		}

		protected override bool IsNLSType(string attType)
		{
			return false;
		}					
	}
}
