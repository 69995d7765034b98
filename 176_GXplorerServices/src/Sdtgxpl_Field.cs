/*
 * Describes one field, mostly as flat strings and bools. Five nested objects (Grouping, Axis,
 * ExpandCollapse, Order, Filter) and two style collections are created on first read with this
 * object's context. XmlSerializer writes the scalars and the nested objects but skips the
 * [XmlIgnore] collections. ToJSON writes all twenty-five members in a fixed order, so
 * ConditionalStyles and ValuesStyles travel only through JSON.
 */
using System;
using System.Xml.Serialization;
using GeneXus.Application;
using GeneXus.Utils;
namespace GXplorer.Services
{
	/// <summary>One field of a query: its data, how it is shown (axis, order, filter, grouping, styles) and aggregated.</summary>
	[XmlRoot(ElementName="gxpl_Field")]
	[XmlType(TypeName="gxpl_Field", Namespace="GXplorerServices")]
	[Serializable]
	public class Sdtgxpl_Field : GxUserType
	{
		public Sdtgxpl_Field( )
		{
		}

		/// <summary>
		/// Keeps the given context so that the nested members built lazily later share it with this
		/// field.
		/// </summary>
		public Sdtgxpl_Field( IGxContext context )
		{
			this.context = context;
		}

		/// <summary>
		/// The names passed here repeat the XmlElement names, so a renamed member has to change in
		/// both places to keep JSON and XML alike. Reading each getter also creates every missing
		/// nested member, so a fresh field serializes with empty objects and collections, never
		/// nulls.
		/// </summary>
		public override void ToJSON( bool includeState )
		{
			AddObjectProperty("Name", gxTpr_Name, false);
			AddObjectProperty("Caption", gxTpr_Caption, false);
			AddObjectProperty("DataField", gxTpr_Datafield, false);
			AddObjectProperty("GXType", gxTpr_Gxtype, false);
			AddObjectProperty("IsGroupingField", gxTpr_Isgroupingfield, false);
			AddObjectProperty("IsQuantityField", gxTpr_Isquantityfield, false);
			AddObjectProperty("Grouping", gxTpr_Grouping, false);
			AddObjectProperty("IsPercentage", gxTpr_Ispercentage, false);
			AddObjectProperty("IsTranslatable", gxTpr_Istranslatable, false);
			AddObjectProperty("IsClientSideFormula", gxTpr_Isclientsideformula, false);
			AddObjectProperty("ClientSideFormula", gxTpr_Clientsideformula, false);
			AddObjectProperty("Subtotals", gxTpr_Subtotals, false);
			AddObjectProperty("CanDragToPages", gxTpr_Candragtopages, false);
			AddObjectProperty("Style", gxTpr_Style, false);
			AddObjectProperty("ConditionalStyles", gxTpr_Conditionalstyles, false);
			AddObjectProperty("ValuesStyles", gxTpr_Valuesstyles, false);
			AddObjectProperty("Axis", gxTpr_Axis, false);
			AddObjectProperty("Aggregation", gxTpr_Aggregation, false);
			AddObjectProperty("AverageNumerator", gxTpr_Averagenumerator, false);
			AddObjectProperty("AverageDenominator", gxTpr_Averagedenominator, false);
			AddObjectProperty("Picture", gxTpr_Picture, false);
			AddObjectProperty("Color", gxTpr_Color, false);
			AddObjectProperty("ExpandCollapse", gxTpr_Expandcollapse, false);
			AddObjectProperty("Order", gxTpr_Order, false);
			AddObjectProperty("Filter", gxTpr_Filter, false);
		}

		[XmlElement(ElementName="Name")]
		public string gxTpr_Name { get; set; } = "";

		[XmlElement(ElementName="Caption")]
		public string gxTpr_Caption { get; set; } = "";

		[XmlElement(ElementName="DataField")]
		public string gxTpr_Datafield { get; set; } = "";

		[XmlElement(ElementName="GXType")]
		public string gxTpr_Gxtype { get; set; } = "";

		[XmlElement(ElementName="IsGroupingField")]
		public bool gxTpr_Isgroupingfield { get; set; } = false;

		[XmlElement(ElementName="IsQuantityField")]
		public bool gxTpr_Isquantityfield { get; set; } = false;

		[XmlElement(ElementName="Grouping")]
		public Sdtgxpl_Field_Grouping gxTpr_Grouping
		{
			// Created with this field's context on first read. Setting null only means a fresh
			// default one is built at the next read, so the getter never returns null.
			get { return gxTv_Sdtgxpl_Field_Grouping ?? (gxTv_Sdtgxpl_Field_Grouping = new Sdtgxpl_Field_Grouping(context)); }
			set { gxTv_Sdtgxpl_Field_Grouping = value; }
		}
		Sdtgxpl_Field_Grouping gxTv_Sdtgxpl_Field_Grouping;

		[XmlElement(ElementName="IsPercentage")]
		public bool gxTpr_Ispercentage { get; set; } = false;

		[XmlElement(ElementName="IsTranslatable")]
		public bool gxTpr_Istranslatable { get; set; } = false;

		[XmlElement(ElementName="IsClientSideFormula")]
		public bool gxTpr_Isclientsideformula { get; set; } = false;

		[XmlElement(ElementName="ClientSideFormula")]
		public string gxTpr_Clientsideformula { get; set; } = "";

		/// <summary>
		/// Subtotals, CanDragToPages, Aggregation and similar members are free text that defaults
		/// to empty; nothing in this class checks them against a set of allowed values.
		/// </summary>
		[XmlElement(ElementName="Subtotals")]
		public string gxTpr_Subtotals { get; set; } = "";

		[XmlElement(ElementName="CanDragToPages")]
		public string gxTpr_Candragtopages { get; set; } = "";

		[XmlElement(ElementName="Style")]
		public string gxTpr_Style { get; set; } = "";

		[XmlIgnore]
		public IGxCollection gxTpr_Conditionalstyles
		{
			// The four strings give the item type's XML name and namespace and its class and CLR
			// namespace; they have to stay in step with the gxpl_ConditionalStyle type's
			// declaration.
			get { return gxTv_Sdtgxpl_Field_Conditionalstyles ?? (gxTv_Sdtgxpl_Field_Conditionalstyles = new GxObjectCollection(context, "gxpl_ConditionalStyle", "GXplorerServices", "Sdtgxpl_ConditionalStyle", "GXplorer.Services")); }
			set { gxTv_Sdtgxpl_Field_Conditionalstyles = value; }
		}
		IGxCollection gxTv_Sdtgxpl_Field_Conditionalstyles;

		[XmlIgnore]
		public IGxCollection gxTpr_Valuesstyles
		{
			// Uses the same lazy pattern as ConditionalStyles, with gxpl_ValueStyle as the item
			// type; [XmlIgnore] keeps it out of XML output.
			get { return gxTv_Sdtgxpl_Field_Valuesstyles ?? (gxTv_Sdtgxpl_Field_Valuesstyles = new GxObjectCollection(context, "gxpl_ValueStyle", "GXplorerServices", "Sdtgxpl_ValueStyle", "GXplorer.Services")); }
			set { gxTv_Sdtgxpl_Field_Valuesstyles = value; }
		}
		IGxCollection gxTv_Sdtgxpl_Field_Valuesstyles;

		[XmlElement(ElementName="Axis")]
		public Sdtgxpl_Axis gxTpr_Axis
		{
			// Axis is an XmlElement, unlike the two collections above, so it is written in both
			// XML and JSON.
			get { return gxTv_Sdtgxpl_Field_Axis ?? (gxTv_Sdtgxpl_Field_Axis = new Sdtgxpl_Axis(context)); }
			set { gxTv_Sdtgxpl_Field_Axis = value; }
		}
		Sdtgxpl_Axis gxTv_Sdtgxpl_Field_Axis;

		[XmlElement(ElementName="Aggregation")]
		public string gxTpr_Aggregation { get; set; } = "";

		/// <summary>
		/// AverageNumerator and AverageDenominator are stored as text; nothing in this class
		/// computes anything from them.
		/// </summary>
		[XmlElement(ElementName="AverageNumerator")]
		public string gxTpr_Averagenumerator { get; set; } = "";

		[XmlElement(ElementName="AverageDenominator")]
		public string gxTpr_Averagedenominator { get; set; } = "";

		[XmlElement(ElementName="Picture")]
		public string gxTpr_Picture { get; set; } = "";

		[XmlElement(ElementName="Color")]
		public string gxTpr_Color { get; set; } = "";

		[XmlElement(ElementName="ExpandCollapse")]
		public Sdtgxpl_Field_ExpandCollapse gxTpr_Expandcollapse
		{
			get { return gxTv_Sdtgxpl_Field_Expandcollapse ?? (gxTv_Sdtgxpl_Field_Expandcollapse = new Sdtgxpl_Field_ExpandCollapse(context)); }
			set { gxTv_Sdtgxpl_Field_Expandcollapse = value; }
		}
		Sdtgxpl_Field_ExpandCollapse gxTv_Sdtgxpl_Field_Expandcollapse;

		[XmlElement(ElementName="Order")]
		public Sdtgxpl_Field_Order gxTpr_Order
		{
			get { return gxTv_Sdtgxpl_Field_Order ?? (gxTv_Sdtgxpl_Field_Order = new Sdtgxpl_Field_Order(context)); }
			set { gxTv_Sdtgxpl_Field_Order = value; }
		}
		Sdtgxpl_Field_Order gxTv_Sdtgxpl_Field_Order;

		[XmlElement(ElementName="Filter")]
		public Sdtgxpl_Field_Filter gxTpr_Filter
		{
			// Filter is the last member ToJSON writes. A nested member added to this class needs
			// its own AddObjectProperty call there as well; without it, JSON lacks the member
			// while XML still has it through the attribute.
			get { return gxTv_Sdtgxpl_Field_Filter ?? (gxTv_Sdtgxpl_Field_Filter = new Sdtgxpl_Field_Filter(context)); }
			set { gxTv_Sdtgxpl_Field_Filter = value; }
		}
		Sdtgxpl_Field_Filter gxTv_Sdtgxpl_Field_Filter;
	}
}
