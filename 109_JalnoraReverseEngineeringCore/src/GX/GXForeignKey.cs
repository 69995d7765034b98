/*
 * Holds the referenced table name and an ArrayList of key attributes for one foreign key; both
 * start empty rather than null.
 */
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.GX
{
	public class GXForeignKey
	{
		private string fkTableName;
		private ArrayList fkAttributes;

		public GXForeignKey()
		{
			fkTableName = "";
			fkAttributes = new ArrayList();
		}
		/// <summary>
		/// Chains to this() first, so the attribute list exists before the name is set.
		/// </summary>
		public GXForeignKey(string tableName) : this()
		{
			fkTableName = tableName;
		}
		public string FKTableName 
		{ 
			get 
			{
				return fkTableName;
			}
			set 
			{
			} 
		}
		public ArrayList FKAttributes
		{
			get
			{
				return fkAttributes;
			}
			set 
			{
			}
		}
	}
}
