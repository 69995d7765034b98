/*
 * Maps ADO type names to analysis type names, and tells DefaultConvertion in the base class which
 * types need their length and decimals adjusted.
 */
using System;
using Jalnora.ReverseEngineering.Config.Util;

namespace Jalnora.ReverseEngineering.Core.Util.Types
{
	public class AccessTypesConverter : DataTypeConverter
	{
		protected override void LoadTypeTables()
		{
			// The VALLEVAN product has native Boolean and GUID types; other products store them as
			// Numeric and Character.
			if (DVGSystemClass.Product == DVGSystemClass.Products.VALLEVAN)
			{
				typesMap.Add("adBoolean", "Boolean");
				typesMap.Add("adGUID", "GUID");
			}
			else
			{
				typesMap.Add("adBoolean", "Numeric");
				typesMap.Add("adGUID", "Character");
			}
			typesMap.Add("adDate", "TimeDate");
			typesMap.Add("adDBTimeStamp", "TimeDate");
			typesMap.Add("adInteger", "Numeric");
			typesMap.Add("adNumeric", "Numeric");
			typesMap.Add("adVarWChar", "ShortVarChar");
			typesMap.Add("adVarChar", "ShortVarChar");
			typesMap.Add("adWChar", "Character");
			typesMap.Add("adChar", "Character");
			typesMap.Add("adLongVarWChar", "VarChar");
			typesMap.Add("adLongVarChar", "VarChar");
			typesMap.Add("adDouble", "Numeric");
			typesMap.Add("adSmallInt", "Numeric");
			typesMap.Add("adBigInt", "Numeric");
			typesMap.Add("adDecimal", "Numeric");
			typesMap.Add("adUnsignedTinyInt", "Numeric");
			typesMap.Add("adSingle", "Numeric");
			typesMap.Add("adCurrency", "Numeric");
			typesMap.Add("adLongVarBinary", "BlOb");
			typesMap.Add("adVarBinary", "BlOb");
			typesMap.Add("adBinary", "BlOb");
		}

		/// <summary>
		/// Left empty because the base class calls it only for the iSeries DBMS names.
		/// </summary>
		protected override void GetLengthAndDecimals(string attType, string ddsType, ref string attLength, ref string attDecimals)
		{
		}

		/// <summary>
		/// adSmallInt and adBigInt appear here, but the base class excludes small and big types
		/// from this rule, so only the others get length*2+1; for example, adInteger of length 4
		/// becomes 9. adSingle and adCurrency are not listed, so their length is kept.
		/// </summary>
		protected override bool IsPackedType(string attType)
		{
			if (attType.Trim().Equals("adInteger") ||
				attType.Trim().Equals("adDouble") ||
				attType.Trim().Equals("adSmallInt") ||
				attType.Trim().Equals("adUnsignedTinyInt") ||
				attType.Trim().Equals("adBigInt") ||
				attType.Trim().Equals("adDecimal"))
			{
				return true;
			}
			return false;
		}

		protected override bool IsSmallType(string attType)
		{
			if (attType.Trim().Equals("adSmallInt"))
			{
				return true;
			}
			return false;
		}

		protected override bool IsBigType(string attType)
		{
			if (attType.Trim().Equals("adBigInt"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Decimals come from the adjusted length. adDouble of length 8 becomes 17 and gets 6
		/// decimals, while adSingle of length 4 stays at 4 and gets 1.
		/// </summary>
		protected override bool IsDecimalType(string attType)
		{
			if (attType.Trim().Equals("adDouble") ||
				attType.Trim().Equals("adSingle") ||
				attType.Trim().Equals("adDecimal"))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Wide-character types have their length halved by integer division.
		/// </summary>
		protected override bool IsNLSType(string attType)
		{
			if (attType.Trim().Equals("adWChar") ||
				attType.Trim().Equals("adVarWChar") ||
				attType.Trim().Equals("adLongVarWChar"))
			{
				return true;
			}
			return false;
		}
	}
} 
