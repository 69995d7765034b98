/*
 * Button that draws its normal face, then three 2x2 squares centred along the bottom edge, in
 * control-text colour when enabled and grey-text colour when disabled.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Jalnora.Packages.FullTextSearch
{
    internal class SelectButton : Button
    {
        protected override void OnPaint(PaintEventArgs pe)
        {
            Graphics g = pe.Graphics;
            Rectangle r = this.ClientRectangle;

            base.OnPaint(pe);

            // draw drop down symbol in the center of the bottom.
            int x = r.X + r.Width / 2 - 5;
            int y = r.Bottom - 5;
            Brush b = new SolidBrush(Enabled ? SystemColors.ControlText : SystemColors.GrayText);
            g.FillRectangle(b, x, y, 2, 2);
            g.FillRectangle(b, x + 4, y, 2, 2);
            g.FillRectangle(b, x + 8, y, 2, 2);
            b.Dispose();
        }
    }
}
