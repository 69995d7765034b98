using System;
using System.Collections.Generic;
using System.Drawing;
using Jalnora.Common.Properties;
using RPT_LAYOUT = CaldaTro.Common.Properties.RPT_LAYOUT;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// The layout of a procedure's printed output: the page (paper size, orientation, margin,
	/// text or graphic mode) and its bands in print order.
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("RPT_LAYOUT", DefinitionLoader = "CaldaTro.Resolvers.RPT_LAYOUTDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportLayout : PropertiesObject
	{
		/// <summary>The size of one text cell, in pixels, when the layout is in text mode.</summary>
		public static readonly Size TextGridSize = new Size(8, 17);

		/// <summary>The font of a graphic-mode layout when the model sets none.</summary>
		public static readonly Font GraphicModeFont = new Font("Courier New", 9f);

		[NonSerialized]
		readonly LayoutPart m_Part;
		readonly List<ReportBand> m_Bands = new List<ReportBand>();

		public ReportLayout()
		{
		}

		public ReportLayout(LayoutPart part)
			: this()
		{
			m_Part = part;
		}

		public LayoutPart LayoutPart
		{
			get { return m_Part; }
		}

		public IEnumerable<IReportBand> ReportBands
		{
			get
			{
				foreach (ReportBand band in m_Bands)
					yield return band;
			}
		}

		public int BandsCount
		{
			get { return m_Bands.Count; }
		}

		public void AddBand(ReportBand band)
		{
			if (band != null && !m_Bands.Contains(band))
				m_Bands.Add(band);
		}

		public bool RemoveBand(ReportBand band)
		{
			return m_Bands.Remove(band);
		}

		public void ClearBands()
		{
			m_Bands.Clear();
		}

		public bool IsTextMode
		{
			get { return GetPropertyValue<bool>(RPT_LAYOUT.TextMode); }
			set { SetPropertyValue(RPT_LAYOUT.TextMode, value); }
		}

		public RPT_LAYOUT.PaperSize_Enum PaperSize
		{
			get { return (RPT_LAYOUT.PaperSize_Enum)GetPropertyValue<int>(RPT_LAYOUT.PaperSize); }
			set { SetPropertyValue(RPT_LAYOUT.PaperSize, (int)value); }
		}

		/// <summary>
		/// True when the layout names no paper size, so the printer's own settings are used.
		/// Not a stored property.
		/// </summary>
		public bool UsePrinterSettings
		{
			get { return GetPropertyValue<int>(RPT_LAYOUT.PaperSize) <= 0; }
		}

		public RPT_LAYOUT.PaperOrientation_Enum PaperOrientation
		{
			get { return (RPT_LAYOUT.PaperOrientation_Enum)GetPropertyValue<int>(RPT_LAYOUT.PaperOrientation); }
			set { SetPropertyValue(RPT_LAYOUT.PaperOrientation, (int)value); }
		}

		public int PaperWidth
		{
			get { return GetPropertyValue<int>(RPT_LAYOUT.PaperWidth); }
			set { SetPropertyValue(RPT_LAYOUT.PaperWidth, value); }
		}

		public int PaperHeight
		{
			get { return GetPropertyValue<int>(RPT_LAYOUT.PaperHeight); }
			set { SetPropertyValue(RPT_LAYOUT.PaperHeight, value); }
		}

		public int RightMargin
		{
			get { return GetPropertyValue<int>(RPT_LAYOUT.RightMargin); }
			set { SetPropertyValue(RPT_LAYOUT.RightMargin, value); }
		}
	}

	/// <summary>
	/// Makes report controls: by the name a layout file stores them under, or as copies of the
	/// controls of an older layout.
	/// </summary>
	public static class ReportComponentFactory
	{
		/// <summary>
		/// The control whose type has the given name (PrintBlock, ReportLabel, ReportAttribute,
		/// ReportLine, ReportRectangle, ReportImage); null for any other name.
		/// </summary>
		public static IReportComponent CreateComponent(string typeName)
		{
			switch (typeName)
			{
				case "PrintBlock":
				case "ReportBand":
					return new PrintBlock();
				case "ReportLabel":
					return new ReportLabel();
				case "ReportAttribute":
					return new ReportAttribute();
				case "ReportLine":
					return new ReportLine();
				case "ReportRectangle":
					return new ReportRectangle();
				case "ReportImage":
					return new ReportImage();
				default:
					return null;
			}
		}

		/// <summary>
		/// A copy of a control of another layout, chosen by its runtime type; null for types a
		/// report does not have.
		/// </summary>
		public static ReportElement CreateElement(IReportComponent other)
		{
			switch (other.Type)
			{
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_TEXT:
					return new ReportLabel(other);
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_EDIT:
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_ATTOVAR:
					return new ReportAttribute(other);
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_LINE:
					return new ReportLine(other);
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_RECT:
					return new ReportRectangle(other);
				case CaldaTro.Common.Types.RuntimeControlType.CTRL_IMAGE:
					return new ReportImage(other);
				default:
					return null;
			}
		}

		/// <summary>
		/// A print block copied from a band of another layout, with copies of its controls.
		/// </summary>
		public static ReportBand CreateBand(IReportBand other)
		{
			PrintBlock band = new PrintBlock(other);
			foreach (IReportComponent control in other.Controls)
			{
				ReportElement element = CreateElement(control);
				if (element != null)
					band.AddChild(element);
			}
			return band;
		}
	}
}
