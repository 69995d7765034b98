/*
 * A rounded rectangle whose outline path uses the floored position and ceiled size of Bounds.
 * MakePath builds the path, and Paint draws whatever GetPath returns with the current pen and
 * brush. The corner size is clamped to half the rectangle so that opposite arcs cannot overlap.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
    [Serializable]
    public class RoundedRectangleShape : GoRoundedRectangle
    {
        /// <summary>
        /// Ceiling shape width and height and floor location so as to look smooth when aligned
        /// </summary>
        public override GraphicsPath MakePath()
        {
            GraphicsPath path = new GraphicsPath(FillMode.Winding);
            RectangleF rect = Bounds;
            SizeF corner = Corner;
            MakeRoundedRectangularPath(path, 0, 0, new RectangleF((float)Math.Floor(rect.X), (float)Math.Floor(rect.Y), (float)Math.Ceiling(rect.Width), (float)Math.Ceiling(rect.Height)), corner);

            return path;
        }

        public override void Paint(Graphics g, GoView view)
        {
            GraphicsPath p = GetPath();
            DrawPath(g, view, Pen, Brush, p);
        }

        private static void MakeRoundedRectangularPath(GraphicsPath path, float offx, float offy, RectangleF rect, SizeF corner)
        {
            // Corner is used as the arc radius and is clamped to half the width and height. For
            // example, a 20x10 rectangle with corner 8x8 becomes 8x5.
            if (corner.Width > rect.Width / 2)
                corner.Width = rect.Width / 2;
            if (corner.Height > rect.Height / 2)
                corner.Height = rect.Height / 2;
            float diam_x = corner.Width * 2, diam_y = corner.Height * 2;

            // A near-zero corner diameter falls back to a plain rectangle.
            if (diam_x < 0.01f || diam_y < 0.01f)
            {
                path.AddRectangle(rect);
            }

            else
            {
                rect.X += offx;
                rect.Y += offy;
                float rx = rect.X, ry = rect.Y;
                float rw = rect.Width, rh = rect.Height;
                float l1 = rx + diam_x;
                float t1 = ry + diam_y;
                float r1 = rx + rw - diam_x;
                float b1 = ry + rh - diam_y;
                float r2 = rx + rw;
                float b2 = ry + rh;

                // The outline is traced clockwise, starting with the top-right arc at 270 degrees.
                // Straight edges are added only where space is left between arcs, so a fully
                // rounded side gets no zero-length line.
                path.AddArc(r1, ry, diam_x, diam_y, 270, 90);
                if (t1 < b1)
                    path.AddLine(r2, t1, r2, b1);
                path.AddArc(r1, b1, diam_x, diam_y, 0, 90);
                if (l1 < r1)
                    path.AddLine(r1, b2, l1, b2);
                path.AddArc(rx, b1, diam_x, diam_y, 90, 90);
                if (t1 < b1)
                    path.AddLine(rx, b1, rx, t1);
                path.AddArc(rx, ry, diam_x, diam_y, 180, 90);
            }
            // Closing the figure joins the last arc to the first, which forms the top edge.
            path.CloseAllFigures();
        }
    }
}
