/*
 * A report element of control type CTRL_RECT. Every setting is a typed wrapper over the element's
 * property bag: four border styles, one per side, and four corner radii, one per corner, each
 * stored under its own RPT_ key. The rectangle itself holds no fields, and its constructors only
 * pass on to ReportElement.
 */
using System;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// A rectangle of a report layout, with a border style and a corner radius for each side and
	/// corner.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_RECT", DefinitionLoader = "CaldaTro.Resolvers.RPT_RECTDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportRectangle : ReportElement
	{
		public ReportRectangle()
		{
		}

		/// <summary>
		/// Builds the rectangle from another report component; ReportElement decides what is
		/// copied.
		/// </summary>
		public ReportRectangle(IReportComponent other)
			: base(other)
		{
		}

		/// <summary>
		/// Deserialization constructor; the property values come back through the base class.
		/// </summary>
		public ReportRectangle(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_RECT; }
		}

		/// <summary>
		/// Side styles and corner radii are separate settings, and nothing here keeps them
		/// consistent.
		/// </summary>
		public int BorderStyleTop
		{
			get { return GetPropertyValue<int>("RPT_STYLE_TOP"); }
			set { SetPropertyValue("RPT_STYLE_TOP", value); }
		}

		public int BorderStyleRight
		{
			get { return GetPropertyValue<int>("RPT_STYLE_RIGHT"); }
			set { SetPropertyValue("RPT_STYLE_RIGHT", value); }
		}

		public int BorderStyleBottom
		{
			get { return GetPropertyValue<int>("RPT_STYLE_BOTTOM"); }
			set { SetPropertyValue("RPT_STYLE_BOTTOM", value); }
		}

		public int BorderStyleLeft
		{
			get { return GetPropertyValue<int>("RPT_STYLE_LEFT"); }
			set { SetPropertyValue("RPT_STYLE_LEFT", value); }
		}

		public int CornerRadiusTopLeft
		{
			get { return GetPropertyValue<int>("RPT_CORNER_RADIUS_TOPLEFT"); }
			set { SetPropertyValue("RPT_CORNER_RADIUS_TOPLEFT", value); }
		}

		public int CornerRadiusTopRight
		{
			get { return GetPropertyValue<int>("RPT_CORNER_RADIUS_TOPRIGHT"); }
			set { SetPropertyValue("RPT_CORNER_RADIUS_TOPRIGHT", value); }
		}

		public int CornerRadiusBottomLeft
		{
			get { return GetPropertyValue<int>("RPT_CORNER_RADIUS_BOTTOMLEFT"); }
			set { SetPropertyValue("RPT_CORNER_RADIUS_BOTTOMLEFT", value); }
		}

		public int CornerRadiusBottomRight
		{
			get { return GetPropertyValue<int>("RPT_CORNER_RADIUS_BOTTOMRIGHT"); }
			set { SetPropertyValue("RPT_CORNER_RADIUS_BOTTOMRIGHT", value); }
		}
	}
}
