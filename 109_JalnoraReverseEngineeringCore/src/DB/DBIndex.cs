/*
 * Describes one index: names, record format, a unique/duplicate marker, PK and FK flags, and an
 * ordered list of AttributeOrder entries pairing an attribute name with its sort order. The copy
 * constructor builds new AttributeOrder entries so copies do not share them. GetAttributeOrder
 * finds an attribute's order ignoring case.
 */
using System.Collections;
using Jalnora.ReverseEngineering.Config.Util;

namespace Jalnora.ReverseEngineering.Core.DB
{
	public class DBIndex
	{
		private string name;
		private string externalName;
		private string recordFormat;
		/// <summary>
		/// Left null by the default constructor; it has a value only once set or copied.
		/// </summary>
		private string uniqueDuplicate;
		private ArrayList attributes;
		private bool loadedFormKB;
		private bool isPKIndex;
		private bool isFKIndex;

		#region Methods
		public DBIndex()
		{
			name = "";
			externalName = "";
			recordFormat = "";
			isPKIndex = false;
			// Starts true, unlike isPKIndex, so a new index counts as an FK index until changed.
			isFKIndex = true;
			loadedFormKB = false;
			attributes = new ArrayList();
		}

		public DBIndex(DBIndex idxToCopy):this()
		{
			name = idxToCopy.name;
			externalName = idxToCopy.externalName;
			recordFormat = idxToCopy.recordFormat;
			isPKIndex = idxToCopy.isPKIndex;
			isFKIndex = idxToCopy.isFKIndex;
			loadedFormKB = idxToCopy.loadedFormKB;
			uniqueDuplicate = idxToCopy.UniqueDuplicate;
			// Each entry must be an AttributeOrder; a new one is made for each so that editing the
			// copy's entries leaves the source index alone.
			foreach (AttributeOrder att in idxToCopy.attributes)
			{
				AttributeOrder attToCopy = new AttributeOrder();
				attToCopy.attributeName = att.attributeName;
				attToCopy.order = att.order;
				attributes.Add(attToCopy);
			}
		}
		#endregion

		#region Properties
		public string Name
		{
			get {return name;}
			set {name = value;}
		}

		public string ExternalName
		{
			get {return externalName;}
			set {externalName = value;}
		}

		public string RecordFormat
		{
			get {return recordFormat;}
			set {recordFormat = value;}
		}

		public string UniqueDuplicate
		{
			get {return uniqueDuplicate;}
			set {uniqueDuplicate = value;}
		}

		public bool LoadedFormKB
		{
			get {return loadedFormKB;}
			set {loadedFormKB = value;}
		}

		public bool IsPKIndex
		{
			get {return isPKIndex;}
			set {isPKIndex = value;}
		}

		public bool IsFKIndex
		{
			get {return isFKIndex;}
			set {isFKIndex = value;}
		}

		public ArrayList Attributes
		{
			get {return attributes;}
		}

		#endregion

		public void AddAttribute (AttributeOrder attribute)
		{
			attributes.Add(attribute);
		}

		/// <summary>
		/// Returns the order of the first entry whose name matches, compared without case, or ""
		/// when the attribute is not in the index.
		/// </summary>
		public string GetAttributeOrder(string attName)
		{
			foreach (AttributeOrder att in attributes)
			{
				
				if (StringUtil.EqualsIgnoreCase(att.attributeName, attName))
					return att.order;
			}
			return "";
		}
	}
}
