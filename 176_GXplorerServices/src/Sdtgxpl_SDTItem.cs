/*
 * Describes one item of a generic structure: flags saying whether it is simple and whether it is a
 * collection, a simple-value collection, and a collection of Sdtgxpl_SDTStruct. Sdtgxpl_SDTStruct
 * in turn holds Sdtgxpl_SDTItem items, so the two types form a tree of any depth. Both collections
 * are [XmlIgnore], so XML output keeps only the scalar members and only JSON carries nested
 * content.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>One item of a generic SDT: a simple value (or collection of them) or a structure (or collection of them).</summary>
	[XmlRoot(ElementName="gxpl_SDTItem")]
	[XmlType(TypeName="gxpl_SDTItem", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_SDTItem : GxUserType
	{
		public Sdtgxpl_SDTItem( )
		{
		}

		public Sdtgxpl_SDTItem( IGxContext context )
		{
			this.context = context;
		}

		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Type", gxTpr_Type, false);
			AddObjectProperty("Description", gxTpr_Description, false);
			AddObjectProperty("IsSimpleItem", gxTpr_Issimpleitem, false);
			AddObjectProperty("IsCollection", gxTpr_Iscollection, false);
			AddObjectProperty("SimpleCol", gxTpr_Simplecol, false);
			AddObjectProperty("StructCol", gxTpr_Structcol, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Type")]
		public string gxTpr_Type { get; set; } = "";

		[XmlElement(ElementName="Description")]
		public string gxTpr_Description { get; set; } = "";

		/// <summary>
		/// IsSimpleItem and IsCollection are independent flags; nothing here keeps them consistent
		/// with which collection actually holds values.
		/// </summary>
		[XmlElement(ElementName="IsSimpleItem")]
		public bool gxTpr_Issimpleitem { get; set; } = false;

		[XmlElement(ElementName="IsCollection")]
		public bool gxTpr_Iscollection { get; set; } = false;

		[XmlIgnore]
		public IGxCollection gxTpr_Simplecol
		{
			// Created on first read, so ToJSON writes both collections, and an unused one appears
			// as empty.
			get { return gxTv_Sdtgxpl_SDTItem_Simplecol ?? (gxTv_Sdtgxpl_SDTItem_Simplecol = new GxSimpleCollection()); }
			set { gxTv_Sdtgxpl_SDTItem_Simplecol = value; }
		}
		IGxCollection gxTv_Sdtgxpl_SDTItem_Simplecol;

		[XmlIgnore]
		public IGxCollection gxTpr_Structcol
		{
			// Like Simplecol, this is built only on first read, so an item deep in the tree gets
			// no collection until something reads it.
			get { return gxTv_Sdtgxpl_SDTItem_Structcol ?? (gxTv_Sdtgxpl_SDTItem_Structcol = new GxObjectCollection(context, "gxpl_SDTStruct", "GXplorerServices", "Sdtgxpl_SDTStruct", "GXplorer.Services")); }
			set { gxTv_Sdtgxpl_SDTItem_Structcol = value; }
		}
		IGxCollection gxTv_Sdtgxpl_SDTItem_Structcol;
	}
}
