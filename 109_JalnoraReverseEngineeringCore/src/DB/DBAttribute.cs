/*
 * Holds one database column as read during reverse engineering: its names and headings, current
 * and original data types, key and null flags, enumerated values, and flags set later by rules or
 * by the user. The default constructor starts every string empty, both types as fresh DBDataType
 * objects and the value list empty, so callers can read them without null checks. The copy
 * constructor produces an independent copy: it refills a new list with the enumerated values and
 * clones both types, so changing the copy's list or types leaves the source untouched.
 */
using System;
using System.Collections;

namespace Jalnora.ReverseEngineering.Core.DB
{
	public class DBAttribute
	{
		#region Attributes
		/// <summary>
		/// Only the copy constructor assigns id, taking it from the source, because ID has no
		/// setter; a default-built attribute keeps -1.
		/// </summary>
		private int id;
		/// <summary>
		/// Starts at -1 like id, so a value of -1 means no position has been set yet.
		/// </summary>
		private int position;
		private string name; 
		private string columnHeading;
		private string columnText;
		private string description;
		private string externalName;
		private string analysisKeyName = "";
		private bool analysisIsSubtype;
		/// <summary>
		/// Current type, which may be changed after loading; the type read from the database stays
		/// in originalType for comparison.
		/// </summary>
		private DBDataType type;
		private DBDataType originalType;	//tipo que se obtuvo desde la BD
		private bool isPrimaryKey;
		private bool allowNulls;
		private bool autonumber;
		private bool enumerated;
		private ArrayList enumValues;
		private string valueRange;
		private bool isForeignKey;
		private bool loadedFormKB;
		private bool typeChangedByRule;	//indica si el tipo fue cambiado por una regla de generacion de tipos
		private bool forcedPrimaryKey; 	//clave primaria forzada por interfaz
		private bool isSigned;			//indica si es S9-SIGN S-PIC
		/// <summary>
		/// Initialized inline, so the default constructor does not need to reset it.
		/// </summary>
		private string ddsType = "";			//tipo de atributo

		#endregion

		//Properties
		public DBAttribute()
		{
			id = -1;
			position = -1;
			name = "";
			columnHeading = "";
			columnText = "";
			description = "";
			externalName = "";
			isPrimaryKey = false;
			allowNulls = false;
			autonumber = false;	
			enumerated = false;
			enumValues = new ArrayList();
			valueRange = "";
			type = new DBDataType();
			originalType = new DBDataType();
			isForeignKey = false;
			loadedFormKB = false;
			typeChangedByRule = false;
			forcedPrimaryKey = false;
		}

		/// <summary>
		/// Chaining to this() first creates the empty enumValues list that the loop below fills.
		/// </summary>
		public DBAttribute (DBAttribute attToCopy) : this()
		{
			id = attToCopy.id;
			position = attToCopy.position;
			name = attToCopy.name;
			columnHeading = attToCopy.columnHeading;
			columnText = attToCopy.columnText;
			description = attToCopy.description;
			externalName = attToCopy.externalName;
			analysisKeyName = attToCopy.analysisKeyName;
			analysisIsSubtype = attToCopy.analysisIsSubtype;
			isPrimaryKey = attToCopy.isPrimaryKey;
			allowNulls = attToCopy.allowNulls;
			autonumber = attToCopy.autonumber;	
			enumerated = attToCopy.enumerated;
			// Each entry is cast to string, so a non-string value in the source list throws
			// InvalidCastException here.
			foreach (string val in attToCopy.enumValues)
			{
				enumValues.Add(val);	
			}
			valueRange = attToCopy.valueRange;
			isForeignKey = attToCopy.isForeignKey;
			loadedFormKB = attToCopy.loadedFormKB;
			// Clones rather than shares the type, so renaming or resizing the copy's type does not
			// alter the source attribute.
			type = new DBDataType (attToCopy.type);
			originalType = new DBDataType(attToCopy.originalType);
			typeChangedByRule = attToCopy.typeChangedByRule;	
			forcedPrimaryKey = attToCopy.forcedPrimaryKey;
			isSigned = attToCopy.isSigned;
			ddsType = attToCopy.ddsType;
		}

		public int ID
		{
			get {return id;}
		}

		public int Position
		{
			get {return position;}
			set {position = value;}
		}

		public string Name
		{
			get {return name;}
			set {name = value;}
		}

		public string ColumnHeading
		{
			get {return columnHeading;}
			set {columnHeading = value;}
		}

		public string ColumnText
		{
			get {return columnText;}
			set {columnText = value;}
		}

		public string Description
		{
			get {return description;}
			set {description = value;}
		}

		public string ExternalName
		{
			get {return externalName;}
			set {externalName = value;}
		}

		public string AnalysisKeyName
		{
			get {return analysisKeyName;}
			set {analysisKeyName = value;}
		}

		public bool AnalysisIsSubtype
		{
			get {return analysisIsSubtype;}
			set {analysisIsSubtype = value;}
		}

		public DBDataType Type
		{
			get {return type;}
			set {type = value;}
		}		

		/// <summary>
		/// Internal, so only code in this assembly can read or replace the type obtained from the
		/// database.
		/// </summary>
		internal DBDataType OriginalType
		{
			get {return originalType;}
			set {originalType = value;}
		}	

		public bool IsPrimaryKey
		{
			get {return isPrimaryKey;}
			set {isPrimaryKey = value;}
		}

		public bool AllowNulls
		{
			get {return allowNulls;}
			set {allowNulls = value;}
		}

		public bool Autonumber
		{
			get {return autonumber;}
			set {autonumber = value;}
		}

		public bool Enumerated
		{
			get {return enumerated;}
			set {enumerated = value;}
		}

		/// <summary>
		/// Read-only reference to the live list; callers add or remove values in place rather than
		/// assigning a new list.
		/// </summary>
		public ArrayList EnumValues
		{
			get {return enumValues;}
		}

		public string ValueRange
		{
			get {return valueRange;}
			set {valueRange = value;}
		}

		public bool IsForeignKey
		{
			get {return isForeignKey;}
			set {isForeignKey = value;}
		}

		public bool LoadedFormKB
		{
			get {return loadedFormKB;}
			set {loadedFormKB = value;}
		}

		public bool TypeChangedByRule
		{
			get {return typeChangedByRule;}
			set {typeChangedByRule = value;}
		}

		public bool ForcedPrimaryKey
		{
			get {return forcedPrimaryKey;}
			set {forcedPrimaryKey = value;}
		}

		public bool IsSigned
		{
			get {return  isSigned;}
			set {isSigned = value;}
		}

		public string DdsType
		{
			get {return  ddsType;}
			set {ddsType = value;}
		}
	}
}
