using System.Collections.Generic;
using System.Drawing;
using Jalnora.Common.Properties;
using RPT_LAYOUT = CaldaTro.Common.Properties.RPT_LAYOUT;

namespace CaldaTro.Common.Parts.Layout
{
	/// <summary>
	/// The layout of a procedure's output: the paper, the text mode and the bands, in print
	/// order.
	/// </summary>
	[ObjectPropertyDefinition("RPT_LAYOUT", DefinitionLoader = "CaldaTro.Resolvers.RPT_LAYOUTDefinitionLoader, CaldaTro.Resolvers")]
	public class ReportLayout : PropertiesObject, IReportLayout
	{
		/// <summary>
		/// The pixels of one text-mode cell: a column is 8 wide and a row 17 high.
		/// </summary>
		public static readonly Size TextGridSize = new Size(8, 17);

		/// <summary>
		/// The grid of a graphic-mode layout when the user has stored none (report editor settings).
		/// </summary>
		public static readonly Size DefaultGridSize = new Size(8, 8);

		/// <summary>
		/// The font of a layout that takes none from its model: the report controls' default
		/// font.
		/// </summary>
		public static readonly Font GraphicModeFont = new Font("Microsoft Sans Serif", 8);

		private readonly LayoutPart m_LayoutPart;
		private readonly List<ReportBand> m_Bands = new List<ReportBand>();

		public ReportLayout(LayoutPart part)
		{
			m_LayoutPart = part;
		}

		public LayoutPart LayoutPart
		{
			get { return m_LayoutPart; }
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

		/// <summary>
		/// The band is given the layout's object, so its properties resolve against it.
		/// </summary>
		public void AddBand(ReportBand band)
		{
			if (band == null)
				return;
			if (m_LayoutPart != null && band.KBObject == null)
				band.KBObject = m_LayoutPart.KBObject;
			m_Bands.Add(band);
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

		public bool UsePrinterSettings
		{
			get { return GetPropertyValue<bool>("RPT_USE_PRINTER_SETTINGS"); }
			set { SetPropertyValue("RPT_USE_PRINTER_SETTINGS", value); }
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

		public RPT_LAYOUT.PaperSize_Enum PaperSize
		{
			get { return (RPT_LAYOUT.PaperSize_Enum)GetPropertyValue<int>(RPT_LAYOUT.PaperSize); }
			set { SetPropertyValue(RPT_LAYOUT.PaperSize, (int)value); }
		}

		public RPT_LAYOUT.PaperOrientation_Enum PaperOrientation
		{
			get { return (RPT_LAYOUT.PaperOrientation_Enum)GetPropertyValue<int>(RPT_LAYOUT.PaperOrientation); }
			set { SetPropertyValue(RPT_LAYOUT.PaperOrientation, (int)value); }
		}
	}
}
