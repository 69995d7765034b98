/*
 * Holds shared 10-point Courier New fonts: plain for labels, underlined for fields.
 */
using System.Drawing;

namespace Jalnora.WinEditor.Controls.Windows
{
    public class TextControl
    {
        public static Font LABEL_FONT = new Font("Courier New", 10.0F);
        public static Font FIELD_FONT = new Font("Courier New", 10.0F, FontStyle.Underline);
    }
}
