/*
 * An attribute that also carries the foreign key links leaving it. Built from a plain DBAttribute
 * it starts with no links; built from another DBFKAttribute it gets a new list holding the same
 * DBAttributeFK objects, which are shared rather than cloned.
 */
namespace Jalnora.ReverseEngineering.Core.DB
{
	public class DBFKAttribute:DBAttribute
	{	
		private DBAttributeFKCollection foreignKeys;

		public DBFKAttribute ()
		{
			foreignKeys = new DBAttributeFKCollection();
		}

		public DBFKAttribute (DBAttribute attToCopy) : base (attToCopy)
		{
			foreignKeys = new DBAttributeFKCollection();
		}

		public DBFKAttribute (DBFKAttribute attToCopy) : base (attToCopy)
		{
			foreignKeys = new DBAttributeFKCollection();
			foreach (DBAttributeFK fk in attToCopy.foreignKeys)
			{
				foreignKeys.Add (fk);
			}
		}

		#region Properties

		public DBAttributeFKCollection ForeignKeys
		{
			get {return foreignKeys;}
			set {foreignKeys = value;}
		}
		#endregion	
	}
}
