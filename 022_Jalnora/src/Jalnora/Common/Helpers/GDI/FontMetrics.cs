using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Common.Helpers.GDI
{
    /// <summary>
    /// Measures text as controls draw it.
    /// </summary>
    public static class FontMetrics
    {
        /// <summary>
        /// The size, in pixels, of the text drawn on one line in the font.
        /// </summary>
        public static Size MeasureString(Font font, string text)
        {
            return TextRenderer.MeasureText(text ?? string.Empty, font);
        }
    }
}
