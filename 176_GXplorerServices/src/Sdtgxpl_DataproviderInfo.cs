/*
 * Describes a data provider as a property bag that two serializers read differently. XmlSerializer
 * follows the attributes and writes Name, Namespace, IsCollection, OutputSDT and ErrDsc. ToJSON
 * writes all seven members, including the Parameters and Fields collections that XML skips. Nested
 * members are created on first read, using the context this object holds at that moment.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>What is known of a data provider: its name and namespace, parameters, output structure and fields.</summary>
	[XmlRoot(ElementName="gxpl_DataproviderInfo")]
	[XmlType(TypeName="gxpl_DataproviderInfo", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_DataproviderInfo : GxUserType
	{
		/// <summary>
		/// XmlSerializer needs this public parameterless constructor; it assigns no context, so
		/// members created later get whatever context the base class already holds.
		/// </summary>
		public Sdtgxpl_DataproviderInfo( )
		{
		}

		public Sdtgxpl_DataproviderInfo( IGxContext context )
		{
			this.context = context;
		}

		/// <summary>
		/// Each getter read here creates its member if it is missing, so the JSON always has
		/// Parameters, Fields and OutputSDT, never null, and they stay on the object afterwards.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Namespace", gxTpr_Namespace, false);
			AddObjectProperty("IsCollection", gxTpr_Iscollection, false);
			AddObjectProperty("Parameters", gxTpr_Parameters, false);
			AddObjectProperty("OutputSDT", gxTpr_Outputsdt, false);
			AddObjectProperty("Fields", gxTpr_Fields, false);
			AddObjectProperty("ErrDsc", gxTpr_Errdsc, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Namespace")]
		public string gxTpr_Namespace { get; set; } = "";

		[XmlElement(ElementName="IsCollection")]
		public bool gxTpr_Iscollection { get; set; } = false;

		[XmlIgnore]
		public IGxCollection gxTpr_Parameters
		{
			// A null field, including one reset by assigning null, becomes a new empty collection
			// at the next read; the strings match the XmlType and class names of
			// Sdtgxpl_Parameter.
			get { return gxTv_Sdtgxpl_DataproviderInfo_Parameters ?? (gxTv_Sdtgxpl_DataproviderInfo_Parameters = new GxObjectCollection(context, "gxpl_Parameter", "GXplorerServices", "Sdtgxpl_Parameter", "GXplorer.Services")); }
			set { gxTv_Sdtgxpl_DataproviderInfo_Parameters = value; }
		}
		IGxCollection gxTv_Sdtgxpl_DataproviderInfo_Parameters;

		[XmlElement(ElementName="OutputSDT")]
		public Sdtgxpl_SDTItem gxTpr_Outputsdt
		{
			get { return gxTv_Sdtgxpl_DataproviderInfo_Outputsdt ?? (gxTv_Sdtgxpl_DataproviderInfo_Outputsdt = new Sdtgxpl_SDTItem(context)); }
			set { gxTv_Sdtgxpl_DataproviderInfo_Outputsdt = value; }
		}
		Sdtgxpl_SDTItem gxTv_Sdtgxpl_DataproviderInfo_Outputsdt;

		[XmlIgnore]
		public IGxCollection gxTpr_Fields
		{
			get { return gxTv_Sdtgxpl_DataproviderInfo_Fields ?? (gxTv_Sdtgxpl_DataproviderInfo_Fields = new GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services")); }
			set { gxTv_Sdtgxpl_DataproviderInfo_Fields = value; }
		}
		IGxCollection gxTv_Sdtgxpl_DataproviderInfo_Fields;

		[XmlElement(ElementName="ErrDsc")]
		public string gxTpr_Errdsc { get; set; } = "";
	}
}
