/*
 * Holds the numeric codes and column names used to read the Object, TrnStructure and Attribute
 * tables, plus static builders for the SELECT text that reads them.
 */
namespace Jalnora.ReverseEngineering.Core.GX
{
	public abstract class GXPublicHelper
	{
		public enum TransactionItemTypes
		{
			Level = 0,
			Attribute = 1,
		}
		public enum TransactionTypes
		{
			Measure = 2,
			Dimension = 4
		}
		public enum ObjectTypes
		{
			Transaction = 0,
			DataView = 6,
			Table = 7,
			Folder = 8
		}
		public enum AttributeDataTypes
		{
			Numeric = 4,
			Character = 5,
			Date = 6,
			LongVarChar = 8,
			DateTime = 12,
			VarChar = 13
		}
		public enum AttributeTypes
		{
			Primary = 1,
			Secondary = 2,
			Inferred = 3,
			VerticalFormula = 4,
			HorizontalFormula = 5
		}
		/// <summary>
		/// The Object values are 1-based positions that match the column order of the SELECT list
		/// in SelectObjectsQuery (ObjCls=1 through ObjTblAssc=7), so the two must change together.
		/// The Attribute and TrnStructure positions go with SELECT *, so they follow each table's
		/// own column order.
		/// </summary>
		public struct TableColumnIndex
		{
			public enum Attribute
			{
				AttId= 1,
				AttNam = 2,	
				AttDsc = 3, 
				AttTyp = 4,
				AttCls = 5,
				AttLen = 6,
				AttDec = 7,
				AttIdSup = 8
			}
			public enum Object
			{
				ObjCls = 1,
				ObjId = 2,
				ObjNam = 3,
				ObjOwner = 4,
				ObjDsc = 5,
				ObjTyp = 6,
				ObjTblAssc = 7
			}
			public enum TrnStructure
			{
				TrnId = 1,
				TrnLvlId = 2, 
				TrnItmTyp = 3, 
				TrnItmId = 4, 
				TrnItmIskey = 5
			}
		}
		public struct TableColumnName
		{
			public struct Object
			{
				public const string ObjCls = "ObjCls";
				public const string ObjId = "ObjId";
				public const string ObjNam = "ObjNam";
				public const string ObjOwner = "ObjOwner";
				public const string ObjDsc = "ObjDsc";
				public const string ObjTyp = "ObjTyp";
				public const string ObjTblAssc = "ObjTblAssc";
			}
		}
		/// <summary>
		/// Builds the filter from ObjectTypes casts, giving "... WHERE ObjCls=0 OR ObjCls=7 OR
		/// ObjCls=6 OR ObjCls=8", so only transactions, tables, data views and folders are
		/// returned.
		/// </summary>
		public static string SelectObjectsQuery()
		{
			string query = "SELECT ObjCls, ObjId, ObjNam, ObjOwner, ObjDsc, ObjTyp, ObjTblAssc";
			query += " FROM Object WHERE ObjCls=" + (int) ObjectTypes.Transaction;
			query += " OR ObjCls=" + (int) ObjectTypes.Table;
			query += " OR ObjCls=" + (int) ObjectTypes.DataView;
			query += " OR ObjCls=" + (int) ObjectTypes.Folder;
			return query;
		}
		/// <summary>
		/// Appends the integer to the text, so trnId 12 gives "SELECT * FROM TrnStructure WHERE
		/// TrnId=12"; SelectAttributeQuery follows the same pattern for AttId.
		/// </summary>
		public static string SelectTRNStructureQuery(int trnId)
		{
			string query = "SELECT * FROM TrnStructure WHERE TrnId=" + trnId;
			return query;
		}
		public static string SelectAttributeQuery(int attId)
		{
			string query = "SELECT * FROM Attribute WHERE AttId=" + attId;
			return query;
		}
		protected GXPublicHelper()
		{
		}
	}
}
