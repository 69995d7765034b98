/*
 * Read-only link from an attribute to one foreign key: the key's identifier, the referenced table
 * and the referenced attribute name, all fixed by the constructor.
 */
namespace Jalnora.ReverseEngineering.Core.DB
{
	public class DBAttributeFK
	{
		private string id;
		private string fkTableName;
		private string fkAttributeName;

		#region Methods
		public DBAttributeFK ( string id, string fkTable, string fkAttribute )
		{
			this.id = id;
			this.fkTableName = fkTable;
			this.fkAttributeName = fkAttribute;
		}
		#endregion

		#region Properties
		public string Id
		{
			get {return id;}
		}

		public string FKTableName
		{
			get {return fkTableName;}
		}

		public string FKAttributeName
		{
			get {return fkAttributeName;}
		}
		#endregion
	}
}
