/*
 * Holds a collection of Sdtgxpl_GroupingField items and a QuantityFieldNeeded flag. The collection
 * is created empty on first read with this object's context and is [XmlIgnore], so only ToJSON
 * writes it. The flag, false by default, appears in both outputs.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>The fields that are added to a recordset: grouping fields of dates, and the quantity field.</summary>
	[XmlRoot(ElementName="gxpl_SpecialFieldsInfo")]
	[XmlType(TypeName="gxpl_SpecialFieldsInfo", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_SpecialFieldsInfo : GxUserType
	{
		public Sdtgxpl_SpecialFieldsInfo( )
		{
		}

		public Sdtgxpl_SpecialFieldsInfo( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("GroupingFields", gxTpr_Groupingfields, false);
			AddObjectProperty("QuantityFieldNeeded", gxTpr_Quantityfieldneeded, false);
		}

		[XmlIgnore]
		public IGxCollection gxTpr_Groupingfields
		{
			// The four strings name the item type gxpl_GroupingField and its class, and have to
			// stay in step with that type's declaration.
			get { return gxTv_Sdtgxpl_SpecialFieldsInfo_Groupingfields ?? (gxTv_Sdtgxpl_SpecialFieldsInfo_Groupingfields = new GxObjectCollection(context, "gxpl_GroupingField", "GXplorerServices", "Sdtgxpl_GroupingField", "GXplorer.Services")); }
			set { gxTv_Sdtgxpl_SpecialFieldsInfo_Groupingfields = value; }
		}
		IGxCollection gxTv_Sdtgxpl_SpecialFieldsInfo_Groupingfields;

		[XmlElement(ElementName="QuantityFieldNeeded")]
		public bool gxTpr_Quantityfieldneeded { get; set; } = false;
	}
}
