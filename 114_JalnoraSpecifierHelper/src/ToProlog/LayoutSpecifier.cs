/*
 * Asserts Prolog facts describing a report layout: grid size, form class, points per inch and
 * paper settings. Text mode is read from the object's LayoutPart and decides the grid, class and
 * ppi facts; with no layout part or no layout, the graphic values are used. Paper facts come from
 * the layout when it is present, and otherwise from A4 portrait defaults.
 */
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Parts;
using static CaldaTro.Common.Properties;
using CaldaTro.Common.Parts.Layout;
using Jalnora.Common.Helpers;

namespace Jalnora.Specifier.Helper.ToProlog
{
	class LayoutSpecifier
	{
		public static void AssertLayoutInfo(KBObject kbObject)
		{
			bool isTextMode = false;
		
			LayoutPart layoutPart = kbObject.Parts.Get<LayoutPart>();
			if (layoutPart != null && layoutPart.Layout != null)
			{
				ReportLayout layout = layoutPart.Layout;
				isTextMode = layout.IsTextMode;
			}

			// Text mode uses the layout's text grid size and device dots per inch. Graphic mode
			// uses a 7 by 15 grid and specification units per inch.
			if (isTextMode)
			{
				Global.Prolog.Assert(string.Format("grid_i({0},{1})", ReportLayout.TextGridSize.Width, ReportLayout.TextGridSize.Height));
				Global.Prolog.Assert(@"form_class_i(2,'Text')");
			}
			else
			{
				Global.Prolog.Assert(@"grid_i(7,15)");
				Global.Prolog.Assert(@"form_class_i(1,'Graphic')");
			}
			
			if (isTextMode)
			{
				Global.Prolog.Assert(AssertLines.ppi_i(ReportUnits.DotsPerInch.Width, ReportUnits.DotsPerInch.Height));
			}
			else
			{
				Global.Prolog.Assert(AssertLines.ppi_i(ReportUnits.SpecUnitsPerInch.Width, ReportUnits.SpecUnitsPerInch.Height));
			}
			
			AssertPaperInfo(kbObject);
		}

		private static void AssertPaperInfo(KBObject kbObject)
		{
			// The defaults describe A4 portrait in twips, with zero margins and printer settings
			// off. They are asserted unchanged when the object has no layout.
			int usePrinterSettingsAsInteger = 0;
		    int paperSizeValue = (int)RPT_LAYOUT.PaperSize_Enum.A4;
			string paperSize = RPT_LAYOUT.PaperSize_Enum.A4.ToString();
			int paperWidth = 11906; // A4 paper width
			int paperHeight = 16838; // A4 paper height
			int topMargin = 0;
			int bottomMargin = 0;
			int rightMargin = 0;
			int leftMargin = 0;
			int isPortrait = 1;

			LayoutPart layoutPart = kbObject.Parts.Get<LayoutPart>();
			if (layoutPart != null && layoutPart.Layout != null)
			{
				ReportLayout layout = layoutPart.Layout;
				
				// Reading values from the Layout
				usePrinterSettingsAsInteger = layout.UsePrinterSettings ? 1 : 0;
				paperSizeValue = (int) layout.PaperSize;
				// Once a layout exists, the paper name is asserted as an empty Prolog string.
				paperSize = string.Empty;  // Data referenced by paperSizeValue
				// Sizes and the margin are converted from report units to twips, so they are in
				// the same unit as the defaults.
				paperWidth = ReportUnits.ReportToTwips(layout.PaperWidth);
				paperHeight = ReportUnits.ReportToTwips(layout.PaperHeight);
				rightMargin = ReportUnits.ReportToTwips(layout.RightMargin);
				// The flag is 1 for portrait and 0 for any other orientation.
				isPortrait = layout.PaperOrientation == RPT_LAYOUT.PaperOrientation_Enum.Portrait ? 1 : 0;
			}

			// Output
			Global.Prolog.Assert(string.Format("paper_info_i([{0},{1},{2},{3},{4},{5},{6},{7},{8},{9}])",
				usePrinterSettingsAsInteger, paperSizeValue, PrologFormat.ToString(paperSize), paperWidth, paperHeight,
				topMargin, bottomMargin, rightMargin, leftMargin, isPortrait));
		}
	}
}
