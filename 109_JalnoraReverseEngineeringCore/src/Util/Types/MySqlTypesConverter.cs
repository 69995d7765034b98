using System;


namespace Jalnora.ReverseEngineering.Core.Util.Types
{
	/// <summary>
	/// Makes conversions (take a look at the abstract DataTypeConverter class for more details) when working with DVGs generated from
	/// a MySql DBMS
	/// </summary>
	public class MySqlTypesConverter : DataTypeConverter
	{	
		/// <summary>
		/// typesMap.Add presumably rejects duplicate keys, so each type name may appear only once.
		/// Lookups are case-sensitive as written, so the keys here are lowercase.
		/// </summary>
		protected override void LoadTypeTables()
		{ 
			//types that equals to a short var character one
			typesMap.Add("char", "Character");

			//date types
			typesMap.Add("date", "TimeDate");
			typesMap.Add("datetime", "TimeDate");
			typesMap.Add("smalldatetime", "TimeDate");

			//numeric types
			typesMap.Add("int", "Numeric");
			typesMap.Add("smallint", "Numeric");	
			typesMap.Add("decimal", "Numeric");

			// bit and uniqueidentifier map differently depending on the product; only VALLEVAN
			// gets Boolean and GUID.
			if (DVGSystemClass.Product == DVGSystemClass.Products.VALLEVAN)
			{
				typesMap.Add("bit", "Boolean");
				//unique identifiers!!!
				typesMap.Add("uniqueidentifier", "GUID");
			}
			else
			{
				//GeneXus doesn´t have boolean types
				typesMap.Add("bit", "Numeric");
				//it has the char type called GUID but GeneXus doesn´t have this type
				//so we have to convert them to regular char type
				typesMap.Add("uniqueidentifier", "Character");
			}

			typesMap.Add("numeric", "Numeric");
			typesMap.Add("tinyint", "Numeric");
			typesMap.Add("mediumint", "Numeric");
			typesMap.Add("bigint", "Numeric");
			typesMap.Add("money", "Numeric");
			typesMap.Add("double", "Numeric");
			typesMap.Add("smallmoney", "Numeric");
			typesMap.Add("float", "Numeric");
			typesMap.Add("real", "Numeric");

			//long bit types will be handled as BLOB types 
			//since GX/DPL doesn´t have long bit types
			typesMap.Add("image", "BLOb");
			typesMap.Add("binary", "BLOb");
			typesMap.Add("varbinary", "BLOb");
			typesMap.Add("longblob", "BLOb");

			//long types will be handled as VarChar (not being supported as such)
			typesMap.Add("mediumtext", "VarChar");
			typesMap.Add("longtext", "VarChar");
			typesMap.Add("text", "VarChar");
			typesMap.Add("ntext", "VarChar");

			//this one is for SQL Server that handle xml types as (8000) chars
			typesMap.Add("xml", "VarChar");
			
			//varchar types
			typesMap.Add("varchar", "ShortVarChar");
			typesMap.Add("nchar", "ShortVarChar");	
			typesMap.Add("nvarchar", "ShortVarChar");
		}

		/// <summary>
		/// Intentionally left empty, so length and decimals pass through unchanged for this DBMS.
		/// </summary>
		protected override void GetLengthAndDecimals(string attType,string ddsType, ref string attLength, ref string attDecimals)
		{
		
		}

		/// <summary>
		/// A name must match exactly after trimming, including case; "INT" is not packed.
		/// </summary>
		protected override bool IsPackedType(string attType)
		{
			if (attType.Trim().Equals("int") || attType.Trim().Equals("smallint") || attType.Trim().Equals("numeric") ||
				attType.Trim().Equals("tinyint") || attType.Trim().Equals("bigint") || attType.Trim().Equals("decimal") ||
				attType.Trim().Equals("float") || attType.Trim().Equals("real") || attType.Trim().Equals("double") ||
				attType.Trim().Equals("money") || attType.Trim().Equals("smallmoney"))
				return true;
			else
				return false;
		}

		protected override bool IsSmallType(string attType)
		{
			return false;
		}

		/// <summary>
		/// real counts as big here even though it is not a packed integer type.
		/// </summary>
		protected override bool IsBigType(string attType)
		{
			if (attType.Trim().Equals("real") || attType.Trim().Equals("bigint"))
				return true;
			else
				return false;
		}

		protected override bool IsDecimalType(string attType)
		{
			return false;
		}

		protected override bool IsNLSType(string attType)
		{
			if (attType.Trim().Equals("nvarchar") || attType.Trim().Equals("nchar") || attType.Trim().Equals("ntext"))
				return true;
			else
				return false;
		}
	}
}
