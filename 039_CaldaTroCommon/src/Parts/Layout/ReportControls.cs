using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Types;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// A band of a report layout: a print block with the elements printed in it.
	/// </summary>
	[Serializable]
	public class ReportBand : ReportComponent, IReportBand
	{
		readonly List<ReportElement> m_Controls = new List<ReportElement>();

		public ReportBand()
		{
		}

		public ReportBand(IReportComponent other)
			: base(other)
		{
		}

		protected ReportBand(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_PRINTBLOCK; }
		}

		public IEnumerable<IReportComponent> Controls
		{
			get
			{
				foreach (ReportElement element in m_Controls)
					yield return element;
			}
		}

		public int ControlsCount
		{
			get { return m_Controls.Count; }
		}

		public void AddChild(ReportElement element)
		{
			if (element != null && !m_Controls.Contains(element))
				m_Controls.Add(element);
		}

		public bool RemoveChild(ReportElement element)
		{
			return m_Controls.Remove(element);
		}

		public void ClearChildren()
		{
			m_Controls.Clear();
		}
	}

	/// <summary>
	/// The print block: the band of procedure and report layouts.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_BAND", DefinitionLoader = "CaldaTro.Resolvers.RPT_BANDDefinitionLoader, CaldaTro.Resolvers")]
	public class PrintBlock : ReportBand
	{
		public PrintBlock()
		{
		}

		public PrintBlock(IReportComponent other)
			: base(other)
		{
		}

		protected PrintBlock(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}
	}

	/// <summary>
	/// A text printed as it is written.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_LABEL", DefinitionLoader = "CaldaTro.Resolvers.RPT_LABELDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportLabel : ReportElement
	{
		public ReportLabel()
		{
		}

		public ReportLabel(IReportComponent other)
			: base(other)
		{
		}

		protected ReportLabel(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_TEXT; }
		}
	}

	/// <summary>
	/// The value of an attribute or variable, printed with its picture.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_ATT", DefinitionLoader = "CaldaTro.Resolvers.RPT_ATTDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportAttribute : ReportBindableElement
	{
		public ReportAttribute()
		{
		}

		public ReportAttribute(IReportComponent other)
			: base(other)
		{
		}

		protected ReportAttribute(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_EDIT; }
		}

		/// <summary>The attribute or variable printed ("AttID").</summary>
		public AttributeVariableReference AttributeReference
		{
			get { return GetPropertyValue("AttID") as AttributeVariableReference; }
			set { SetPropertyValue("AttID", value); }
		}

		/// <summary>The item printed when the value is a structured data type ("FieldSpecifier").</summary>
		public SDTItemType SdtFieldSpecifier
		{
			get { return GetPropertyValue("FieldSpecifier") as SDTItemType; }
			set { SetPropertyValue("FieldSpecifier", value); }
		}

		/// <summary>The row index of a matrix variable ("RowIndex").</summary>
		public IndexExpression RowExpression
		{
			get { return GetPropertyValue("RowIndex") as IndexExpression; }
			set { SetPropertyValue("RowIndex", value); }
		}

		/// <summary>The column index of a matrix variable ("ColIndex").</summary>
		public IndexExpression ColExpression
		{
			get { return GetPropertyValue("ColIndex") as IndexExpression; }
			set { SetPropertyValue("ColIndex", value); }
		}
	}

	/// <summary>
	/// A line across, down or corner to corner of its box.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_LINE", DefinitionLoader = "CaldaTro.Resolvers.RPT_LINEDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportLine : ReportElement
	{
		public ReportLine()
		{
		}

		public ReportLine(IReportComponent other)
			: base(other)
		{
		}

		protected ReportLine(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_LINE; }
		}

		public Direction Direction
		{
			get { return GetPropertyValue<Direction>("RPT_LINEDIRECTION"); }
			set { SetPropertyValue("RPT_LINEDIRECTION", value); }
		}

		public int LineWidth
		{
			get { return GetPropertyValue<int>("RPT_LINEWIDTH"); }
			set { SetPropertyValue("RPT_LINEWIDTH", value); }
		}

		public int BorderStyle
		{
			get { return GetPropertyValue<int>("RPT_STYLE_LINE"); }
			set { SetPropertyValue("RPT_STYLE_LINE", value); }
		}
	}

	/// <summary>
	/// A box, with a style and a corner radius for each side and corner.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_RECT", DefinitionLoader = "CaldaTro.Resolvers.RPT_RECTDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportRectangle : ReportElement
	{
		public ReportRectangle()
		{
		}

		public ReportRectangle(IReportComponent other)
			: base(other)
		{
		}

		protected ReportRectangle(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_RECT; }
		}

		public int BorderStyleTop { get { return GetPropertyValue<int>("RPT_STYLE_TOP"); } set { SetPropertyValue("RPT_STYLE_TOP", value); } }
		public int BorderStyleRight { get { return GetPropertyValue<int>("RPT_STYLE_RIGHT"); } set { SetPropertyValue("RPT_STYLE_RIGHT", value); } }
		public int BorderStyleBottom { get { return GetPropertyValue<int>("RPT_STYLE_BOTTOM"); } set { SetPropertyValue("RPT_STYLE_BOTTOM", value); } }
		public int BorderStyleLeft { get { return GetPropertyValue<int>("RPT_STYLE_LEFT"); } set { SetPropertyValue("RPT_STYLE_LEFT", value); } }
		public int CornerRadiusTopLeft { get { return GetPropertyValue<int>("RPT_CORNER_RADIUS_TOPLEFT"); } set { SetPropertyValue("RPT_CORNER_RADIUS_TOPLEFT", value); } }
		public int CornerRadiusTopRight { get { return GetPropertyValue<int>("RPT_CORNER_RADIUS_TOPRIGHT"); } set { SetPropertyValue("RPT_CORNER_RADIUS_TOPRIGHT", value); } }
		public int CornerRadiusBottomLeft { get { return GetPropertyValue<int>("RPT_CORNER_RADIUS_BOTTOMLEFT"); } set { SetPropertyValue("RPT_CORNER_RADIUS_BOTTOMLEFT", value); } }
		public int CornerRadiusBottomRight { get { return GetPropertyValue<int>("RPT_CORNER_RADIUS_BOTTOMRIGHT"); } set { SetPropertyValue("RPT_CORNER_RADIUS_BOTTOMRIGHT", value); } }
	}

	/// <summary>
	/// An image of the KB, in the variant for the current language and theme.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_IMG", DefinitionLoader = "CaldaTro.Resolvers.RPT_IMGDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportImage : ReportElement
	{
		public ReportImage()
		{
		}

		public ReportImage(IReportComponent other)
			: base(other)
		{
		}

		protected ReportImage(SerializationInfo information, StreamingContext context)
			: base(information, context)
		{
		}

		public override RuntimeControlType Type
		{
			get { return RuntimeControlType.CTRL_IMAGE; }
		}

		public LocalizableImageReference ImageReference
		{
			get { return GetPropertyValue("imagereference") as LocalizableImageReference; }
			set { SetPropertyValue("imagereference", value); }
		}

		/// <summary>
		/// The picture of the referenced image in its default variant, or null when there is
		/// none. The caller disposes it.
		/// </summary>
		public Jalnora.Common.ImageWrapper GetImage()
		{
			LocalizableImageReference reference = ImageReference;
			if (reference == null || reference.EntityKey == null || KBObject == null)
				return null;
			CaldaTro.Common.Objects.Image image = Jalnora.Architecture.Common.Objects.KBObject.Get(KBObject.Model, reference.EntityKey) as CaldaTro.Common.Objects.Image;
			ImageItem item = image != null ? image.GetImage() : null;
			return item != null && item.Image != null ? item.Image.GetImage() : null;
		}
	}
}
