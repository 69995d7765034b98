using System;
using System.Drawing;

using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;

namespace Jalnora.Common.Helpers
{
    /// <summary>
    /// GDI-oriented helper to help converting measures between Screen Pixels and Report Units.
    /// </summary>
    public class ReportUnits
    {
        /// <summary>
        /// Multiplies first, then adds half the divisor before the integer division, so
        /// non-negative results round to nearest instead of truncating: 150 px at 96 DPI gives
        /// (150*100 + 48) / 96 = 156. The product is computed in int, and a zero divisor throws
        /// DivideByZeroException.
        /// </summary>
        private static int MulRoundDiv(int n1, int n2, int n3)
        {
            return ((n1 * n2) + (n3 / 2)) / n3;
        }
        /// <summary>
        /// Read once when the type is initialized, so later changes to the screen DPI are not seen
        /// by these conversions.
        /// </summary>
        private static System.Drawing.Size DPI = Jalnora.Common.Helpers.GDI.ScreenDPI.Size;
        private static System.Drawing.Size UPI = new System.Drawing.Size(100, 100);

        #region Check for .NET 2.0 SP AN_INVALIDIDENTIFIER 

        // Optional key - presense means use .NET 3.0+ behaviour.
        const string USER_SETTINGS_GROUP = "ReportViewer";
        private static System.Drawing.Size ReportViewerPPI = new System.Drawing.Size(96, 96);

        /// <summary>
        /// The user setting is looked up only on the first access and the result is kept for the
        /// life of the process. Only the presence of the key matters; its value is ignored.
        /// </summary>
        private static bool ReportViewerFix
        {
            get
            {
                if (ReportViewerFix_check)
                {
                    string ignoreValue;

                    // .NET 3.0/SP AN_INVALIDIDENTIFIER or higher?
                    if (ConfigurationHelper.TryGetUserSetting(USER_SETTINGS_GROUP, out ignoreValue))
                    {
                        // this key exists, means .NET 3.0/SP AN_INVALIDIDENTIFIER+
                        ReportViewerFix_value = true;
                    }

                    ReportViewerFix_check = false;
                }
                return ReportViewerFix_value;
            }
        }

        private static bool ReportViewerFix_value = false;
        /// <summary>
        /// Starts as true so that the first read of ReportViewerFix performs the lookup.
        /// </summary>
        private static bool ReportViewerFix_check = true;

        #endregion

        /// <summary>
        /// Number of units per inch.
        /// </summary>
        public static Size UnitsPerInch
        {
            get { return ReportUnits.UPI; }
        }

        /// <summary>
        /// Number of screen's pixels per inch.
        /// </summary>
        public static Size DotsPerInch
        {
            get { return ReportUnits.DPI; }
        }

        /// <summary>
        /// Number of points per inch measured for the screen on which Rdl is rendered and measured in terms of .NET 2.0 SP1.
        /// </summary>
        public static Size SpecUnitsPerInch
        {
            get
            {
                // Returns 100 when the setting key is absent and 96 when it is present.
                if (!ReportViewerFix)
                    return ReportUnits.UPI;
                else
                    return ReportUnits.ReportViewerPPI;
            }
        }

        /// <summary>
        /// Converting GDI/Pixel measures to rendering units measured in term of .NET 2.0 SP1.
        /// </summary>
        /// <param name="r"></param>
        /// <returns></returns>
        public static Rectangle ToSpecUnits(Rectangle r)
        {
            if (ReportViewerFix)
            {
                // Scales from UPI (100) to ReportViewerPPI (96): a rectangle of (100,50,200,100)
                // becomes (96,48,192,96) before the size adjustment below.
                int x = MulRoundDiv(ReportUnits.ReportViewerPPI.Width, r.X, UPI.Width);
                int y = MulRoundDiv(ReportUnits.ReportViewerPPI.Height, r.Y, UPI.Height);
                int w = MulRoundDiv(ReportUnits.ReportViewerPPI.Width, r.Width, UPI.Width);
                int h = MulRoundDiv(ReportUnits.ReportViewerPPI.Height, r.Height, UPI.Height);

                // Width and height shrink by one unit, so the example above ends as 192 - 1 = 191
                // and 96 - 1 = 95. A zero or negative size is left as it is.
                if (w > 0)
                {
                    --w;
                }
                if (h > 0)
                {
                    --h;
                }

                return new Rectangle(x, y, w, h);
            }
            else
                return r;
        }

        /// <summary>
        /// Converting a Width that was measured in GDI/Pixel measure to rendering units that is measured in term of .NET 2.0 SP1.
        /// </summary>
        /// <param name="pixel"></param>
        /// <returns></returns>
        public static int PixelToReportWidth(int pixel)
        { return MulRoundDiv(pixel, ReportUnits.UnitsPerInch.Width, ReportUnits.DotsPerInch.Width); }

        /// <summary>
        /// Converting a Height that was measured in GDI/Pixel measure to rendering units that is measured in term of .NET 2.0 SP1.
        /// </summary>
        /// <param name="pixel"></param>
        /// <returns></returns>
        public static int PixelToReportHeight(int pixel)
        { return MulRoundDiv(pixel, ReportUnits.UnitsPerInch.Height, ReportUnits.DotsPerInch.Height); }

        /// <summary>
        /// Converting a Point that was measured in GDI/Pixel measure to rendering units that is measured in term of .NET 2.0 SP1.
        /// </summary>
        /// <param name="pixel"></param>
        /// <returns></returns>
        public static Point PixelToReport(Point pixel)
        { return new Point(PixelToReportWidth(pixel.X), PixelToReportHeight(pixel.Y)); }

        /// <summary>
        /// Converting a Size that was measured in GDI/Pixel measure to rendering units that is measured in term of .NET 2.0 SP1.
        /// </summary>
        /// <param name="pixel"></param>
        /// <returns></returns>
        public static Size PixelToReport(Size pixel)
        { return new Size(PixelToReportWidth(pixel.Width), PixelToReportHeight(pixel.Height)); }

        /// <summary>
        /// Converting a Rectangle that was measured in GDI/Pixel measure to rendering units that is measured in term of .NET 2.0 SP1.
        /// </summary>
        /// <param name="pixel"></param>
        /// <returns></returns>
        public static Rectangle PixelToReport(Rectangle pixel)
        {
            // Each field is rounded on its own, so the right edge is not always the rounded pixel
            // right edge: X = 12 and Width = 12 at 96 DPI give 13 + 13 = 26, while the right edge
            // 24 alone gives 25.
            return new Rectangle(
                PixelToReportWidth(pixel.X), PixelToReportHeight(pixel.Y),
                PixelToReportWidth(pixel.Width), PixelToReportHeight(pixel.Height));
        }

        /// <summary>
        /// Converting a Width that was measured in rendering units in term of .NET 2.0 SP1 to GDI/Pixel measures.
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public static int ReportToPixelWidth(int report)
        { return MulRoundDiv(report, ReportUnits.DotsPerInch.Width, ReportUnits.UnitsPerInch.Width); }

        /// <summary>
        /// Converting a Height that was measured in rendering units in term of .NET 2.0 SP1 to GDI/Pixel measures.
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public static int ReportToPixelHeight(int report)
        { return MulRoundDiv(report, ReportUnits.DotsPerInch.Height, ReportUnits.UnitsPerInch.Height); }

        /// <summary>
        /// Converting a Point that was measured in rendering units in term of .NET 2.0 SP1 to GDI/Pixel measures.
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public static Point ReportToPixel(Point report)
        { return new Point(ReportToPixelWidth(report.X), ReportToPixelHeight(report.Y)); }

        /// <summary>
        /// Converting a Size that was measured in rendering units in term of .NET 2.0 SP1 to GDI/Pixel measures.
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public static Size ReportToPixel(Size report)
        { return new Size(ReportToPixelWidth(report.Width), ReportToPixelHeight(report.Height)); }

        /// <summary>
        /// Converting a Rectangle that was measured in rendering units in term of .NET 2.0 SP1 to GDI/Pixel measures.
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public static Rectangle ReportToPixel(Rectangle report)
        {
            // Same per-field rounding as PixelToReport, so a round trip can drift by one unit.
            return new Rectangle(
                ReportToPixelWidth(report.X), ReportToPixelHeight(report.Y),
                ReportToPixelWidth(report.Width), ReportToPixelHeight(report.Height));
        }

        /// <summary>
        /// GDI+ always extend the requested rectangle's bordre, depend on the height of the border, in each direction when rendering. 
        /// (This is far from being true, but we have to assume a logic for the fullilment of our needs.)
        /// This method purpose is to shirink a 'centered' borders rectangle to be sure that the extended border will fit to the original rectangle.
        /// </summary>
        /// <param name="rectangle">A rectangle that defines where the border will be extended.</param>
        /// <param name="borderWidth">the requested border's width.</param>
        /// <returns>A new rectangle that differ from the original one to fit all the extended border.</returns>
        public static Rectangle CenteredToInnerBorders(Rectangle rectangle, int borderWidth)
        {
            // Widths of 0, 1 and any negative value return the rectangle unchanged.
            if (borderWidth < 2)
            {
                return rectangle;
            }

            // For border 5, lt = 2 and rb = 4, so (10,10,100,50) becomes (12,12,96,46). For even
            // widths the shrink is uneven: border 4 moves the left edge by 2 but the right edge
            // only by 1.
            int lt = borderWidth / 2;
            int rb = borderWidth - 1;

            return new Rectangle(
                rectangle.X + lt,
                rectangle.Y + lt,
                rectangle.Width - rb, // indeed, if width == 0, shape will fit height ...
                rectangle.Height - rb);
        }

        /// <summary>
        /// GDI+ does not extend the bordre outside the rectangle you specified when using Pen with odd Width.
        /// The purpose of this method is to extend (always to the right and to the bottom) a borders rectangle, with top-left corner location being the same as original, to fit to a wider border.
        /// </summary>
        /// <param name="rectangle">original shape rectangle.</param>
        /// <param name="borderWidth">border's width that have to be fitted.</param>
        /// <returns>a new rectangle that contains the border perfectly well.</returns>
        public static Rectangle InnerToCenteredBorders(Rectangle rectangle, int borderWidth)
        {
            if (borderWidth < 2)
            {
                return rectangle;
            }

            // Grows by the same rb as CenteredToInnerBorders shrinks, keeping the top-left corner:
            // (10,10,100,50) with border 5 gives (10,10,104,54).
            int rb = borderWidth - 1;

            return new Rectangle(
                rectangle.X,
                rectangle.Y,
                rectangle.Width + rb, // indeed, if width == 0, shape will fit height ...
                rectangle.Height + rb);
        }

        /// <summary>
        /// Convert the inner value from rendering units to twips and round it to the nearest integer.
        /// </summary>
        /// <param name="report"></param>
        /// <returns></returns>
        public static int ReportToTwips(int report)
        { return MulRoundDiv(report, 1440, ReportUnits.UnitsPerInch.Width); }

        /// <summary>
        /// Convert the inner value from twips to rendering units and round it to the nearest integer.
        /// </summary>
        /// <param name="twips"></param>
        /// <returns></returns>
        public static int TwipsToReport(int twips)
        { return MulRoundDiv(twips, ReportUnits.UnitsPerInch.Width, 1440); }
    }
}
