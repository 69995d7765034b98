/*
 * Table object with attributes, indexes, and two foreign-key lists for superordinate and
 * subordinate tables; each instance gets a sequential id when it is constructed.
 */
namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXTable : GXObjectWAttributes
	{
		private GXIndexCollection indexes;
		private GXForeignKeyCollection superordTables;
		private GXForeignKeyCollection subordTables;

		/// <summary>
		/// Shared by every GXTable in the process: the first table gets id 1, the next gets 2, and
		/// so on, and no shown code resets it.
		/// </summary>
		private static int lastTableId = 1;

		public GXTable()
		{
			// Post-increment assigns the current value and then advances it, so ids follow
			// construction order.
			id = lastTableId++;
			indexes = new GXIndexCollection();
			superordTables =  new GXForeignKeyCollection();
			subordTables =  new GXForeignKeyCollection();
		}
		public GXIndexCollection Indexes
		{
			get
			{
				return indexes;
			}
			set 
			{
				indexes = value;
			}
		}
		public override bool IsTransaction()
		{
			return false;
		}
		public override bool IsDataView()
		{
			return false;
		}
		public override bool IsTable()
		{
			return true;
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
				return "TBL";
			}
			set  
			{
			}
		}
		/// <summary>
		/// Computed from the current list each time rather than stored; HasSuperords and HasSubords
		/// work the same way on the two foreign-key lists.
		/// </summary>
		public bool HasIndexes
		{
			get	
			{
				return indexes.Count > 0;
			}
			set
			{
			}
		}
		public bool HasSuperords
		{
			get	
			{
				return superordTables.Count > 0;
			}
			set
			{
			}
		}
		public bool HasSubords
		{
			get	
			{
				return subordTables.Count > 0;
			}
			set
			{
			}
		}
		public GXForeignKeyCollection SuperordTables
		{
			get	
			{
				return superordTables;
			}
			set
			{
			}
		}
		public GXForeignKeyCollection SubordTables
		{
			get	
			{
				return subordTables;
			}
			set
			{
			}
		}
	}
}
