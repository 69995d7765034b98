/*
 * Holds a single collection of Sdtgxpl_SDTItem items, created empty on first read; this closes the
 * item–struct recursion. The collection is [XmlIgnore], so XmlSerializer writes an empty element
 * for a struct and only ToJSON carries its items.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>A structure of a generic SDT: its items.</summary>
	[XmlRoot(ElementName="gxpl_SDTStruct")]
	[XmlType(TypeName="gxpl_SDTStruct", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_SDTStruct : GxUserType
	{
		public Sdtgxpl_SDTStruct( )
		{
		}

		public Sdtgxpl_SDTStruct( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Items", gxTpr_Items, false);
		}

		[XmlIgnore]
		public IGxCollection gxTpr_Items
		{
			get { return gxTv_Sdtgxpl_SDTStruct_Items ?? (gxTv_Sdtgxpl_SDTStruct_Items = new GxObjectCollection(context, "gxpl_SDTItem", "GXplorerServices", "Sdtgxpl_SDTItem", "GXplorer.Services")); }
			set { gxTv_Sdtgxpl_SDTStruct_Items = value; }
		}
		IGxCollection gxTv_Sdtgxpl_SDTStruct_Items;
	}
}
