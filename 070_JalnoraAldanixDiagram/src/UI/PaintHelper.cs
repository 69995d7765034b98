/*
 * Builds new GDI+ brushes and pens from an element's GraphicalProperties; each call creates a new
 * object.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using Jalnora.Common.Properties;

namespace Jalnora.Aldanix.Diagram.UI
{
	public class PaintHelper
	{
		public static Brush CreateBrush(GraphicalProperties props)
		{
			Brush brush;
			// Any FillStyle other than Solid gives a horizontal gradient from BackColor to
			// BackColor2, spanning the rectangle made from Location and Size.
			if(props.FillStyle == FillStyle.Solid)
			{
				Color color = props.BackColor;
				brush = new SolidBrush(color);
			}

			else
			{
				Color color = props.BackColor;
				Color color2 = props.BackColor2;
				brush = new LinearGradientBrush(new RectangleF(props.Location, props.Size), color, color2, LinearGradientMode.Horizontal);
			}

			return brush;
		}

		public static Pen CreatePen(GraphicalProperties props)
		{
			Pen pen = new Pen(props.BorderColor, 1.0f);
			
			pen.Width = 1.0f;
			pen.MiterLimit = 1.0f;
			pen.LineJoin = LineJoin.Miter;
			pen.DashStyle = props.BorderStyle;
			return pen;
		}

		public PaintHelper()
		{}
	}
}
