/*
 * Describes a query: its name, SQL text, data store, a nested connection object, parameter and
 * field collections, and an error text. Name, SQLSentence, Datastore, ConnectionInfo and ErrDsc
 * are XmlElement members. Parameters and Fields are [XmlIgnore] and travel only through ToJSON.
 * Nested members are created on first read with this object's context.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>A query: its name, SQL sentence, data store or connection, parameters and fields.</summary>
	[XmlRoot(ElementName="gxpl_QueryInfo")]
	[XmlType(TypeName="gxpl_QueryInfo", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_QueryInfo : GxUserType
	{
		public Sdtgxpl_QueryInfo( )
		{
		}

		public Sdtgxpl_QueryInfo( IGxContext context )
		{
			this.context = context;
		}

		/// <summary>
		/// Reading the getters here creates any missing ConnectionInfo, Parameters and Fields, so
		/// JSON holds empty values for them, never null.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("SQLSentence", gxTpr_Sqlsentence, false);
			AddObjectProperty("Datastore", gxTpr_Datastore, false);
			AddObjectProperty("ConnectionInfo", gxTpr_Connectioninfo, false);
			AddObjectProperty("Parameters", gxTpr_Parameters, false);
			AddObjectProperty("Fields", gxTpr_Fields, false);
			AddObjectProperty("ErrDsc", gxTpr_Errdsc, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		/// <summary>
		/// The SQL text is stored as given; nothing in this class parses, checks or runs it.
		/// </summary>
		[XmlElement(ElementName="SQLSentence")]
		public string gxTpr_Sqlsentence { get; set; } = "";

		[XmlElement(ElementName="Datastore")]
		public string gxTpr_Datastore { get; set; } = "";

		[XmlElement(ElementName="ConnectionInfo")]
		public Sdtgxpl_ConnectionInfo gxTpr_Connectioninfo
		{
			// Built with this query's context on first read; assigning null makes the next read
			// build a new default one.
			get { return gxTv_Sdtgxpl_QueryInfo_Connectioninfo ?? (gxTv_Sdtgxpl_QueryInfo_Connectioninfo = new Sdtgxpl_ConnectionInfo(context)); }
			set { gxTv_Sdtgxpl_QueryInfo_Connectioninfo = value; }
		}
		Sdtgxpl_ConnectionInfo gxTv_Sdtgxpl_QueryInfo_Connectioninfo;

		[XmlIgnore]
		public IGxCollection gxTpr_Parameters
		{
			// Uses the same item-type strings as the Parameters collection of
			// Sdtgxpl_DataproviderInfo, so both hold Sdtgxpl_Parameter items and have to change
			// together.
			get { return gxTv_Sdtgxpl_QueryInfo_Parameters ?? (gxTv_Sdtgxpl_QueryInfo_Parameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")); }
			set { gxTv_Sdtgxpl_QueryInfo_Parameters = value; }
		}
		IGxCollection gxTv_Sdtgxpl_QueryInfo_Parameters;

		[XmlIgnore]
		public IGxCollection gxTpr_Fields
		{
			get { return gxTv_Sdtgxpl_QueryInfo_Fields ?? (gxTv_Sdtgxpl_QueryInfo_Fields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")); }
			set { gxTv_Sdtgxpl_QueryInfo_Fields = value; }
		}
		IGxCollection gxTv_Sdtgxpl_QueryInfo_Fields;

		/// <summary>
		/// Empty by default; a non-empty value is the only error detail this object carries.
		/// </summary>
		[XmlElement(ElementName="ErrDsc")]
		public string gxTpr_Errdsc { get; set; } = "";
	}
}
