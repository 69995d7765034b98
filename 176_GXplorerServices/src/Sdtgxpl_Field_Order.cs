/*
 * Pairs an order Type string with a Values collection that is created empty on first read. Type
 * goes to both XML and JSON, while Values is [XmlIgnore] and reaches only JSON.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>How the values of a field are ordered: Ascending, Descending, Custom (the given values first) or None.</summary>
	[XmlRoot(ElementName="gxpl_Field_Order")]
	[XmlType(TypeName="gxpl_Field_Order", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_Field_Order : GxUserType
	{
		public Sdtgxpl_Field_Order( )
		{
		}

		public Sdtgxpl_Field_Order( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("Values", gxTpr_Values, false);
		}

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlIgnore]
		public IGxCollection gxTpr_Values
		{
			// GxSimpleCollection takes no item-type names, unlike the object collections of the
			// other classes; assigning null resets it to a new empty one at the next read.
			get { return gxTv_Sdtgxpl_Field_Order_Values ?? (gxTv_Sdtgxpl_Field_Order_Values = new GxSimpleCollection()); }
			set { gxTv_Sdtgxpl_Field_Order_Values = value; }
		}
		IGxCollection gxTv_Sdtgxpl_Field_Order_Values;
	}
}
