/*
 * Holds one column of an index as read from the database: its position within the index, its name
 * and its sort order. All three values are set once in the constructor and can only be read
 * afterwards.
 */
namespace Jalnora.ReverseEngineering.Data
{
	/// <summary>
	/// Summary description for IndexAttributeStruct.
	/// </summary>
	public class IndexAttributeStruct
	{
		private int attributePosition;
		private string attributeName;
		private string attributeOrder;

		#region Constructors and Destructors

		public IndexAttributeStruct(int attPos, string attName, string attOrder)
		{
			attributePosition = attPos;
			attributeName = attName;
			attributeOrder = attOrder;
		}
		#endregion

		#region Properties

		public int AttributePosition		{ get { return attributePosition;}}

		public string AttributeName			{ get { return attributeName;}	}

		public string AttributeOrder		{ get { return attributeOrder;}	}
		
		#endregion

	}
}
