/*
 * Transaction object with attributes, a base table and nested levels; only IsTransaction returns
 * true, and its prefix is "TRN".
 */
using System.Xml.Serialization;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXTransaction : GXObjectWAttributes
	{
		private GXTable baseTable;
		private GXTransactionLevelCollection levels;

		public GXTransaction()
		{
			baseTable = null;
			levels = new GXTransactionLevelCollection();
		}
		/// <summary>
		/// XmlSerializer skips this property, so a serialized transaction does not carry its base
		/// table, and the table is null after deserialization.
		/// </summary>
		[XmlIgnore]
		public GXTable BaseTable
		{
			get
			{
				return baseTable;
			}
			set
			{
				baseTable = value;
			}
		}
		public GXTransactionLevelCollection Levels
		{
			get
			{
				return levels;
			}
			set
			{
				levels = value;
			}
		}
		/// <summary>
		/// True once Levels holds at least one GXTransactionLevel.
		/// </summary>
		public bool HasSubLevels
		{
			get	
			{
				return levels.Count > 0;
			}
			set
			{
			}
		}
		public override bool IsTransaction()
		{
			return true;
		}
		public override bool IsDataView()
		{
			return false;
		}
		public override bool IsTable()
		{
			return false;
		}
		public override bool IsSubTypeGroup()
		{
			return false;
		}
		public override bool IsReport()
		{
			return false;
		}
		public override string ObjPreffix
		{
			get	 
			{
				return "TRN";
			}
			set  
			{
			}
		}
	}
}
