/*
 * Holds a collection of Sdtgxpl_SDTStruct items and an error text. The collection is [XmlIgnore],
 * so XML output carries only ErrDsc while ToJSON writes both. Reading the collection in ToJSON
 * creates an empty one if none was set, so JSON never shows it as null.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>The output of a data provider as generic SDT structures, or the error that stopped it.</summary>
	[XmlRoot(ElementName="gxpl_SDTStructCol")]
	[XmlType(TypeName="gxpl_SDTStructCol", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_SDTStructCol : GxUserType
	{
		public Sdtgxpl_SDTStructCol( )
		{
		}

		public Sdtgxpl_SDTStructCol( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("SDTStructs", gxTpr_Sdtstructs, false);
			AddObjectProperty("ErrDsc", gxTpr_Errdsc, false);
		}

		[XmlIgnore]
		public IGxCollection gxTpr_Sdtstructs
		{
			get { return gxTv_Sdtgxpl_SDTStructCol_Sdtstructs ?? (gxTv_Sdtgxpl_SDTStructCol_Sdtstructs = new GxObjectCollection(context, "gxpl_SDTStruct", "GXplorerServices", "Sdtgxpl_SDTStruct", "GXplorer.Services")); }
			set { gxTv_Sdtgxpl_SDTStructCol_Sdtstructs = value; }
		}
		IGxCollection gxTv_Sdtgxpl_SDTStructCol_Sdtstructs;

		/// <summary>
		/// Empty by default; nothing here clears SDTStructs when an error text is set, so both may
		/// hold values at once.
		/// </summary>
		[XmlElement(ElementName="ErrDsc")]
		public string gxTpr_Errdsc { get; set; } = "";
	}
}
