/*
 * Draws report lines in the dash style and thickness set on the owning GxReportLine. Draw converts
 * the line width to document units and builds a pen, with a custom dash pattern from DashPattern
 * unless the style is Solid. It then strokes the rectangle's centre line or one of its diagonals,
 * depending on LineDirection.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraReports.UI;
using DevExpress.XtraPrinting;

namespace Jalnora.Packages.ReportEditor.Controls
{
	internal class GraphicsLineBrick : LineBrick
	{
		public GraphicsLineBrick(IBrickOwner brickOwner)
			: base(brickOwner)
		{
		}

		protected override void Draw(IGraphics gr, RectangleF rect, RectangleF parentRect)
		{
			GxReportLine grLine = BrickOwner as GxReportLine;
			// The owner is expected to be a GxReportLine; LineWidth is stored at the control's Dpi
			// and converted to document units so the pen thickness matches the layout.
			float size = GraphicsUnitConverter.Convert(LineWidth, grLine.Dpi, GraphicsDpi.Document);
			using (Pen p = new Pen(ForeColor, size))
			{
                
                if ((CaldaTro.Common.Properties.RPT_LINE.BorderStyle_Enum)grLine.BorderStyle != CaldaTro.Common.Properties.RPT_LINE.BorderStyle_Enum.Solid)
                {
                    // GDI+ measures DashPattern entries in multiples of the pen width. For
                    // example, Dotted {1, 2} on a 3-unit pen gives 3-unit dashes with 6-unit gaps.
                    p.DashStyle = System.Drawing.Drawing2D.DashStyle.Custom;
                    p.DashPattern = GraphicsLineBrick.DashPattern((int)grLine.BorderStyle);
                }
                
				if (LineDirection == LineDirection.Horizontal)
				{
					// Horizontal and vertical lines are drawn through the middle of the brick
					// rectangle, not along its edge.
					float y = rect.Y + rect.Height / 2;
					gr.DrawLine(p, rect.X, y, rect.X + rect.Width, y);
				}
				else if (LineDirection == LineDirection.Vertical)
				{
					float x = rect.X + rect.Width / 2;
					gr.DrawLine(p, x, rect.Y, x, rect.Y + rect.Height);
				}
				else
				{
					// BackSlant runs from bottom-left to top-right and Slant from top-left to
					// bottom-right; any other direction draws nothing.
					if (LineDirection == LineDirection.BackSlant)
						gr.DrawLine(p, rect.X, rect.Y + rect.Height, rect.X + rect.Width, rect.Y);
					else if (LineDirection == LineDirection.Slant)
						gr.DrawLine(p, rect.X, rect.Y, rect.X + rect.Width, rect.Y + rect.Height);

				}

			}
		}

        /// <summary>
        /// Maps a border style number to alternating dash and gap lengths; an unmatched value gets
        /// {1}, which is one unbroken dash.
        /// </summary>
        public static float[] DashPattern(int borderStyle)
        {
            switch (borderStyle)
            {
                case (int)CaldaTro.Common.Properties.RPT_LINE.BorderStyle_Enum.Dotted:
                    return new float[] { 1, 2 };
                case (int)CaldaTro.Common.Properties.RPT_LINE.BorderStyle_Enum.Dashed:
                    return new float[] { 4, 2 };
                case (int)CaldaTro.Common.Properties.RPT_LINE.BorderStyle_Enum.LongDashed:
                    return new float[] { 6, 2 };
                case (int)CaldaTro.Common.Properties.RPT_LINE.BorderStyle_Enum.LongDotDashed:
                    return new float[] { 6, 2, 1, 2 };
                default:
                    return new float[] { 1 };
            }
            
        }
	}
}
