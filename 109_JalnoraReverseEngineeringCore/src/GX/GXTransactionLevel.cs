/*
 * One level of a transaction: a base table (null until set), its own attributes, and child levels
 * of the same type, so the levels form a tree of any depth.
 */
namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXTransactionLevel
	{
		private GXTable baseTable;
		private GXAttributeCollection attributes;
		private GXTransactionLevelCollection levels;

		public GXTransactionLevel()
		{
			baseTable = null;
			attributes = new GXAttributeCollection();
			levels = new GXTransactionLevelCollection();
		}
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
		public GXAttributeCollection Attributes
		{
			get
			{
				return attributes;
			}
			set
			{
				attributes = value;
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
		/// Counts direct children only, so an empty Levels list marks a leaf level.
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

	}
}
