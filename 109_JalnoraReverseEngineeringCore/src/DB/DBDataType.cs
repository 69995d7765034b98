/*
 * A type name with a length and a decimal count. The copy constructor copies all three values, so
 * DBAttribute can hold its own independent copies.
 */
namespace Jalnora.ReverseEngineering.Core.DB
{
	public class DBDataType
	{
		private string name;	
		private long length;
		private int decimals;

		public DBDataType()
		{
			name = "";
			length = 0;
			decimals = 0;
		}


		public DBDataType(DBDataType typeToCopy)
		{
			name = typeToCopy.name;
			length = typeToCopy.length;
			decimals = typeToCopy.decimals;
		}

		#region Properties
		public string Name
		{
			get {return name;} 
			set {name = value;}
		}

		public long Length
		{
			get {return length;}
			set {length = value;}
		}

		public int Decimals
		{
			get {return decimals;}
			set {decimals = value;}
		}
		#endregion
	}
}
