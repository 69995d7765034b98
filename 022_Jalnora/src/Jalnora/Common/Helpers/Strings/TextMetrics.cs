using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Common.Helpers.Strings
{
    /// <summary>
    /// Sizes of texts drawn in a font, in pixels, as the form editors lay them out: a wrapped
    /// text keeps its line breaks, a text that does not wrap is one line.
    /// </summary>
    public static class TextMetrics
    {
        public static int GetFontHeight(Font font)
        {
            return font.Height;
        }

        public static int GetTextWidth(Font font, string text)
        {
            return GetTextWidth(font, text, false);
        }

        public static int GetTextWidth(Font font, string text, bool wrap)
        {
            return TextRenderer.MeasureText(text ?? string.Empty, font, Size.Empty, Flags(wrap)).Width;
        }

        public static int GetTextHeight(Font font, string text, bool wrap)
        {
            return TextRenderer.MeasureText(text ?? string.Empty, font, Size.Empty, Flags(wrap)).Height;
        }

        /// <summary>
        /// Draws the text in the box at location, aligned across it as given.
        /// </summary>
        public static void DrawText(Graphics g, Font font, string text, Point location, Size size, bool wrap, StringAlignment alignment, Color color)
        {
            TextFormatFlags flags = Flags(wrap) | (wrap ? TextFormatFlags.WordBreak : TextFormatFlags.EndEllipsis);
            if (alignment == StringAlignment.Center)
                flags |= TextFormatFlags.HorizontalCenter;
            else if (alignment == StringAlignment.Far)
                flags |= TextFormatFlags.Right;
            TextRenderer.DrawText(g, text ?? string.Empty, font, new Rectangle(location, size), color, flags);
        }

        private static TextFormatFlags Flags(bool wrap)
        {
            return TextFormatFlags.NoPadding | (wrap ? TextFormatFlags.Default : TextFormatFlags.SingleLine);
        }
    }
}
