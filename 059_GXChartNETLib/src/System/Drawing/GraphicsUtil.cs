/*
 * Grows a RectangleF in place, through ref parameters, just enough to contain a given point.
 * IncludePoint applies the X rule and then the Y rule.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace System.Drawing {
    public struct GraphicsUtil {

        public static void IncludePoint(ref RectangleF rect,
                                               PointF pointToInclude) {
            IncludePointX(ref rect, pointToInclude.X);
            IncludePointY(ref rect, pointToInclude.Y);
        }

        public static void IncludePointX(ref RectangleF rect,
                                            float xToInclude) {
            // Width is computed from the old Right before X moves, so the right edge stays put.
            // For example, X 10 and width 20 with x = 5 gives X 5 and width 25, while x = 40 gives
            // width 30. A point already inside changes nothing.
            if (xToInclude < rect.X) {
                rect.Width = rect.Right - xToInclude;
                rect.X = xToInclude;
            } else if (xToInclude > rect.Right) {
                rect.Width = xToInclude - rect.X;
            }
        }

        public static void IncludePointY(ref RectangleF rect,
                                             float yToInclude) {
            // Applies the same rule to the top and bottom edges, keeping the old Bottom in place
            // when Y moves up.
            if (yToInclude < rect.Y) {
                rect.Height = rect.Bottom - yToInclude;
                rect.Y = yToInclude;
            } else if (yToInclude > rect.Bottom) {
                rect.Height = yToInclude - rect.Y;
            }
        }
    }

}
