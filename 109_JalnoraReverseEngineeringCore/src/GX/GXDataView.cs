/*
 * Data view object: a GXObject carrying its own attributes, indexes, external name and schema,
 * datastore and record format. Of the type predicates, only IsDataView answers true, and its
 * prefix is fixed at "DV".
 */
using System;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace Jalnora.ReverseEngineering.Core.GX
{
	/// <summary>
	/// Summary description for GXDataView.
	/// </summary>
	public class GXDataView: GXObject
	{
		private GXDVAttributeCollection attributes;
		
		private string associatedTableName;
		
		private GXIndexCollection indexes;
		
		private string externalName;
		
		private string externalSchema;
		
		private string datastore;
		
		private string recordFormat;
		
		/// <summary>
		/// datastore and recordFormat start empty, while associatedTableName, externalName and
		/// externalSchema stay null until assigned.
		/// </summary>
		public GXDataView():
		base()
		{
			this.datastore = "";
			this.recordFormat = "";
			this.attributes = new GXDVAttributeCollection();
			this.indexes = new GXIndexCollection();
		}
		
		public GXDVAttributeCollection Attributes
		{
			get{ return this.attributes; }
			set{ this.attributes = value; }
		}
		
		public string AssociatedTableName
		{
			get{ return this.associatedTableName; }
			set{ this.associatedTableName = value; }
		}

		public string ExternalName
		{
			get{ return this.externalName; }
			set{ this.externalName = value; }
		}
		
		public string ExternalSchema
		{
			get{ return this.externalSchema; }
			set{ this.externalSchema = value; }
		}
		
		public string Datastore
		{
			get{ return this.datastore; }
			set{ this.datastore = value; }
		}
		
		public string RecordFormat
		{
			get{ return this.recordFormat; }
			set{ this.recordFormat = value; }
		}
		
		public GXIndexCollection Indexes
		{
			get{ return indexes; }
			set{ indexes = value; }
		}
		
		/// <summary>
		/// Linear, case-sensitive search that returns the first attribute whose Name matches, or
		/// null when none does.
		/// </summary>
		public GXDVAttribute GetAttribute(string attName)
		{
			foreach(GXDVAttribute att in this.attributes)
				if(att.Name.Equals(attName))
					return att;
			return null;
		}
		
		/// <summary>
		/// Same search over the indexes by Name, returning null when nothing matches.
		/// </summary>
		public GXIndex GetIndex(string name)
		{
			foreach(GXIndex idx in this.indexes)
				if(idx.Name.Equals(name))
					return idx;
			return null;
		}
		
		public override bool IsTransaction()
		{
			return false;
		}
	
		public override bool IsDataView()
		{
			return true;
		}

		public override bool IsTable()
		{
			return false;
		}
		
		public override bool IsSubTypeGroup()
		{
			return false;
		}

		public override bool IsReport()
		{
			return false;
		}

		/// <summary>
		/// The setter discards its value, so the prefix is always "DV".
		/// </summary>
		public override string ObjPreffix
		{
			get{ return "DV"; }
			set{}
		}

		/// <summary>
		/// Derived from the index count; the setter ignores its value.
		/// </summary>
		public bool HasIndexes
		{
			get{ return this.indexes.Count > 0; }
			set{}
		}
	}
}
