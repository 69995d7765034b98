/*
 * A rectangle shape that draws both its shadow and its body with the position rounded down and the
 * size rounded up to whole units.
 */
using System;
using System.Drawing;
using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
    [Serializable]
    public class RectangleShape : GoShape
    {
        /// <summary>
        /// Ceiling shape width and height and floor location so as to look smooth when aligned
        /// </summary>
        public override void Paint(Graphics g, GoView view)
        {
            RectangleF rect = Bounds;

            if (Shadowed)
            {
                SizeF s = GetShadowOffset(view);
                // A filled shape gets its shadow drawn with the shadow brush, and an unfilled
                // shape with a pen gets a shadow outline. A shape with neither gets no shadow. For
                // example, bounds (10.4, 5.7, 20.2, 9.1) are drawn at (10, 5) with size (21, 10).
                if (Brush != null)
                {
                    Brush b = GetShadowBrush(view);
                    DrawRectangle(g, view, null, b, (float)Math.Floor(rect.X + s.Width), (float)Math.Floor(rect.Y + s.Height), (float)Math.Ceiling(rect.Width), (float)Math.Ceiling(rect.Height));
                }

                else if (Pen != null)
                {
                    Pen p = GetShadowPen(view, 1f);
                    DrawRectangle(g, view, p, null, (float)Math.Floor(rect.X + s.Width), (float)Math.Floor(rect.Y + s.Height), (float)Math.Ceiling(rect.Width), (float)Math.Ceiling(rect.Height));
                }
            }

            DrawRectangle(g, view, Pen, Brush, (float)Math.Floor(rect.X), (float)Math.Floor(rect.Y), (float)Math.Ceiling(rect.Width), (float)Math.Ceiling(rect.Height));
        }
    }
}
