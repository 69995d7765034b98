/*
 * Abstract base for tables and views read from a database, holding names, schema, record format,
 * an attribute list, and the actions and warnings attached during processing. AddAttribute puts
 * each attribute both in the list and in a hashtable keyed by Name. ContainsAttribute checks that
 * hashtable, while GetAttribute scans the list by ExternalName, so the two lookups use different
 * keys. Serialize writes the object as XML under its runtime type.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Xml.Serialization;
using Jalnora.ReverseEngineering.Core.Actions;
using Jalnora.ReverseEngineering.Core.Warnings;



namespace Jalnora.ReverseEngineering.Core.DB
{
	public abstract class DBObject
	{
		#region Attributes
		protected DBAttributeCollection attributes;
		/// <summary>
		/// Filled only by AddAttribute; attributes added through Attributes directly, or a whole
		/// collection assigned to it, are not in this hashtable.
		/// </summary>
		private Hashtable attributesHash;
		private ActionCollection actions;
		private WarningCollection warnings;
		private string name;
		private string description;
		private string externalName;
		private string schema;
		private string recordFormat;
		private bool loadedFormKB;
		private bool avoidChangesInAnalysis;
		private string analysisKeyName;
		private bool hasWarnings;
		private bool hasSubtypes;
		#endregion

		//Properties
		public DBObject()
		{
			name = "";
			description = "";
			externalName = "";
			analysisKeyName = "";
			schema = "";
			recordFormat = "";
			loadedFormKB = false;
			avoidChangesInAnalysis = false;
			attributes = new DBAttributeCollection();
			attributesHash = new Hashtable();
			actions = new ActionCollection();
			warnings = new WarningCollection();			
		}

		public string Name
		{
			get {return name;}
			set {name = value;}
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

		public string Schema
		{
			get {return schema;}
			set {schema = value;}
		}

		public string RecordFormat
		{
			get {return recordFormat;}
			set {recordFormat = value;}
		}

		public DBAttributeCollection Attributes
		{
			get {return attributes;}
			set {attributes = value;}
		}

		public string AnalysisKeyName
		{
			get {return analysisKeyName;}
			set {analysisKeyName = value;}
		}

		public ActionCollection Actions
		{
			get {return actions;}
			set {actions = value;}
		}
		
		public WarningCollection Warnings
		{
			get {return warnings;}
			set {warnings = value;}
		}

		public bool LoadedFormKB
		{
			get {return loadedFormKB;}
			set {loadedFormKB = value;}
		}

		public bool AvoidChangesInAnalysis
		{
			get {return avoidChangesInAnalysis;}
			set {avoidChangesInAnalysis = value;}
		}

		public bool HasWarnings
		{
			// Computed from the warning count on every read; the value passed to the setter is
			// stored but this getter does not read it.
			get {return (Warnings.Count != 0);}
			set {hasWarnings = value;}
		}

		public bool HasSubtypes
		{
			get {return hasSubtypes;}
			set {hasSubtypes = value;}
		}

		public string DVGPath
		{			
			// Returns the running application's startup folder; assignments are ignored.
			get {return Application.StartupPath;}
			set {}
		}

		public void AddAttribute(DBAttribute attribute)
		{
			attributes.Add(attribute);
			// Hashtable.Add throws on a duplicate or null Name, and the attribute has already been
			// added to the list by then.
			attributesHash.Add(attribute.Name, attribute);
		}

		public bool ContainsAttribute(string attName)
		{
			return attributesHash.Contains(attName);
		}
		
		public DBAttribute GetAttribute(string name)
		{
			foreach (DBAttribute att in attributes)
			{
				if (att.ExternalName.Equals(name))
					return att;
			}
			return null;
		}

		#region Serialization Methods
		
		/// <summary>
		/// Serializes itself to a XML file.
		/// </summary>
		public void Serialize (string fileName)
		{
			// Uses the runtime type, so a DBTable is written with its own fields; the empty string
			// is the default XML namespace.
			XmlSerializer serializer = new XmlSerializer(this.GetType(),"");
			// StreamWriter creates the file or overwrites an existing one.
			System.IO.TextWriter writer = new System.IO.StreamWriter(fileName);
			serializer.Serialize(writer, this);
			writer.Close();
		}
		#endregion //Serialization Methods
		#region Miscelaneous Methods


        public abstract bool IsView();

		public abstract bool IsTable();

		/// <summary>
		/// Indicates wheter this object has a warning with a given message.
		/// </summary>
		/// <param name="message">Warning's message.</param>
		public bool ContainsWarning (string message)
		{
			foreach (Warning warning in warnings)
			{
				// Exact, case-sensitive message comparison; the first match ends the scan.
				if (warning.Message.Equals(message))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Indicates if this Object has at least one warning with maximum level.
		/// </summary>
		public bool HasMaxLevelWarning()
		{
			foreach (Warning warning in warnings)
			{
				if (warning.Level == 2)
				{
					return true;
				}
			}
			return false;
		}

		#endregion
	}
}
