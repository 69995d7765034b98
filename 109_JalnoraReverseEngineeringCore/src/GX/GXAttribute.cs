/*
 * Plain data holder for one attribute: its names, descriptions, data type, key and autonumber
 * flags, enumerated values, value range, nullability, position and signedness. A typed list of
 * such attributes is built on CollectionBase. Nothing here validates values or keeps the flags
 * consistent with each other.
 */
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.GX
{
	/// <summary>
	/// Summary description for GXAttribute.
	/// </summary>
	public class GXAttribute
	{
		private string name;
		
		private string externalName;
		
		private string columnHeading;
		
		private string columnText;
		
		private string description ;
		
		private string localDescription ;
		
		private GXDataType dataType;
		
		private bool isPrimaryKey;
		
		private bool isForeignKey;
		
		private bool autonumber;
		
		private bool enumerated;
		
		private ArrayList enumValues;
		
		private string valueRange ;
		
		private bool allowNulls;
		
		private bool loadedFormKB;
		
		private int position;
		
		private bool isSigned;
		
		private string ddsType;


		/// <summary>
		/// name, both descriptions and valueRange start empty, while externalName, columnHeading,
		/// columnText and ddsType stay null until assigned. Flags start false, position starts at
		/// 0, and dataType is a new GXDataType.
		/// </summary>
		public GXAttribute()
		{
			this.name = "";
			this.description = "";
			this.localDescription = "";
			this.valueRange = "";
			this.loadedFormKB = false;
			this.enumValues = new ArrayList();
			this.dataType = new GXDataType();
		}

		public string Name
		{
			get{ return this.name; }
			set{ this.name = value; }
		}


		public string ExternalName
		{
			get{ return this.externalName; }
			set{ this.externalName = value; }
		}

		public string ColumnHeading
		{
			get{ return this.columnHeading; }
			set{ this.columnHeading = value; }
		}

		public string ColumnText
		{
			get{ return this.columnText; }
			set{ this.columnText = value; }
		}


		public string Description
		{
			get{ return this.description; }
			set{ this.description = value; }
		}
		
		public string LocalDescription
		{
			get{ return this.localDescription; }
			set{ this.localDescription = value; }
		}
		
		public GXDataType DataType
		{ 
			get{ return this.dataType; }
			set{ this.dataType = value; }
		}
	
		public bool IsPrimaryKey
		{
			get{ return this.isPrimaryKey; }
			set{ this.isPrimaryKey = value; }
		}
		
		public bool IsForeignKey
		{
			get{ return this.isForeignKey; }
			set{ this.isForeignKey = value; }
		}
		
		public bool Autonumber
		{
			get{return this.autonumber; }
			set{this.autonumber = value;}
		}
		
		public bool Enumerated
		{
			get{return this.enumerated; }
			set{this.enumerated = value;}
		}
		
		/// <summary>
		/// The getter returns the stored list itself, so callers add enumeration values directly;
		/// the setter replaces it with whatever list is passed.
		/// </summary>
		public ArrayList EnumValues
		{
			get{return this.enumValues; }
			set
			{
				this.enumValues = value;
			}
		}
		
		public string ValueRange
		{
			get{return valueRange; }
			set{valueRange = value;}
		}
		
		public bool AllowNulls
		{
			get{return allowNulls; }
			set{allowNulls = value;}
		}
		
		public bool LoadedFormKB
		{
			get{return loadedFormKB;}
			set{loadedFormKB = value;}
		}

		public int Position
		{
			get{return position;}
			set{position = value;}
		}

		public bool IsSigned
		{
			get { return isSigned; }
			set { isSigned = value; }
		}

		public string DdsType
		{
			get { return ddsType; }
			set { ddsType = value; }
		}
	}
	
	/// <summary>
	/// Typed wrapper over CollectionBase: items live in the inherited List, and the indexer casts
	/// them back to GXAttribute on read.
	/// </summary>
	public class GXAttributeCollection : System.Collections.CollectionBase
	{
		// default ctor
		public GXAttributeCollection()
		{
		}

		public void Add(GXAttribute attribute)
		{
			List.Add(attribute);
		}

		/// <summary>
		/// Appends the argument's items in order. The same GXAttribute objects then belong to both
		/// collections, so editing one shows in the other.
		/// </summary>
		public void AddRange(GXAttributeCollection attributes)
		{
			foreach(GXAttribute att in attributes)
				this.List.Add(att);
		}
		
		public void Insert(int index, GXAttribute attribute)
		{
			List.Insert(index, attribute);
		}

		public GXAttribute this[int index]
		{
			get { return (GXAttribute) List[index];}
			set { List[index] = value; }
		}
	}
}
