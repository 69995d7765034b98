/*
 * Renders an area chart onto the shared bitmap, falling back to a 600 by 350 size when none is
 * set, after the base class draws the background, axis, border and title. The series loop runs
 * three times, so every series' translucent fill is painted before any marker and every marker
 * before any value label. Each pass builds a GraphicsPath from the left edge of the plot at the
 * baseline, through one point per value, to the right edge at the baseline; only the first pass
 * fills and strokes it. The legend and axis calls run last, and the bitmap is returned.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
namespace GXChartNETLib
{
	public class AreaChart:ChartBase
	{
        /// <summary>
        /// An alpha of 130 out of 255 makes each fill partly transparent, so areas painted later do
        /// not fully hide earlier ones.
        /// </summary>
        public AreaChart()
		{
             this.alpha = 130;
		}
		public override Bitmap getImage()
		{
            if (this.ImgHeight == 0)
            {
                this.ImgHeight = 350;
            }
            if (this.ImgWidth == 0)
            {
				this.ImgWidth = 600;
            }
			// These base drawing steps run before any series, so the areas are painted over the
			// background, axis, border and title.
			recalculateAreas();
			drawBackground();
			drawAxis();
			drawBorder();
			drawTittle();
			int n,m,i,j,x=0,y=0,R=0;			
			decimal value;
			int series = this.Series.Length;
			
			// With no categories the divisor is forced to 1 to avoid dividing by zero. cw is each
			// category's horizontal slot, and points sit at slot centres; for example, a 500 px
			// plot with 5 categories gives 100 px slots, and point 2 lands at GraphLeftMargin +
			// 250.
			int nc = (Categories.Length == 0) ? 1 : Categories.Length;
			// bw is 0, so every (bw - 6) / 2 offset below shifts x by -3, and bw / 2 adds nothing.
			int bw = 0;
			int cw = (graphWitdh)/nc;	
			Brush b = null;
            // Pass 0 fills and outlines the areas, pass 1 draws markers and pass 2 draws value
            // labels. m restarts each pass, so each series keeps the same colour index in every
            // pass.
            for (j = 0; j < 3; j++)
            {
                m = 0;
                foreach (GxChart.GXChartSerie serie in Series)
                {
                    value = Util.getTopScale(Mayor);
                    // R is the zero shift in pixels. The path ends sit at bottom + n - R, which
                    // stays on the bottom margin line when R is positive and moves down by |R|
                    // when R is negative.
                    R = (int)(((float)ZeroShift / (float)value) * graphHeight);
                    n = (R > 0) ? R : 0;
                    decimal[] normValue = serie.getNormalizedValues(value);
                    decimal[] nValue = serie.getValuesAsF();
                    x = 0;
                    y = 0;
                    using (GraphicsPath p = new GraphicsPath())
                    {
                        for (i = 0; i < normValue.Length; i++)
                        {
                            // The brush is rebuilt for every point, so the fill in pass 0 uses the
                            // brush built for the last point. With gradientFill it blends the
                            // series colour into white.
                            int height = (int)(normValue[i] * graphHeight);
                            b = gradientFill ? ChartBrushes.LINEARV((GraphLeftMargin + i * cw + cw / 2), this.ImgHeight - this.GraphBottomMargin - (int)height, GraphLeftMargin + i * cw + cw / 2 + bw / 2, (int)height, Color.FromArgb(alpha, colors[m]), Color.White) : ChartBrushes.SOLID(Color.FromArgb(alpha, colors[m]));
                            // For example, with normValue 0.5 and a 300 px graphHeight, ypos is
                            // 150, and the point is drawn 150 px above the bottom margin line.
                            int xpos = (int)(GraphLeftMargin + i * cw + cw / 2);
                            int ypos = (int)(normValue[i] * graphHeight);
                            string Txt = Util.fToString(nValue[i] + ZeroShift);
                            SizeF fmt = graph.MeasureString(Txt, CategoryFont);
                            int textsizew = (int)fmt.Width;
                            int textsizeh = (int)CategoryFont.GetHeight();
                            #region DrawValue
                            if(j == 0 || j == 1)
                            {
                                // The first point opens the path with a segment from the left edge
                                // of the plot at the baseline.
                                if (i == 0)
                                {
                                    x = xpos;
                                    y = ypos;
                                    p.AddLine(0 + GraphLeftMargin, this.ImgHeight - this.GraphBottomMargin + n - R, xpos + (bw - 6) / 2, this.ImgHeight - this.GraphBottomMargin - ypos);
                                }
                                else
                                {
                                    // For later points, pass 1 marks the previous point while pass
                                    // 0 extends the outline from it; in both passes x and y then
                                    // move on to the current point.
                                    if (j == 1)
                                    {
                                        if (drawValues)
                                        {
                                            graph.FillEllipse(ChartBrushes.SOLID(colors[m]), x + (bw - 6) / 2 - 3, this.ImgHeight - this.GraphBottomMargin - y - 3, 6, 6);
                                            graph.DrawEllipse(new Pen(ChartBrushes.SOLID(Color.Black)), x + (bw - 6) / 2 - 3, this.ImgHeight - this.GraphBottomMargin - y - 3, 6, 6);

                                        }
                                    }
                                    else
                                    {
                                        p.AddLine(x + (bw - 6) / 2, this.ImgHeight - this.GraphBottomMargin - y, xpos + (bw - 6) / 2, this.ImgHeight - this.GraphBottomMargin - ypos);
                                    }
                                    x = xpos;
                                    y = ypos;
                                }
                            }
                            // This marks every point, including the last one, which the
                            // previous-point branch never reaches.
                            if(j == 1 && drawValues)
                            {
                                graph.FillEllipse(ChartBrushes.SOLID(colors[m]), xpos + (bw - 6) / 2 - 3, this.ImgHeight - this.GraphBottomMargin - ypos - 3, 6, 6);
                                
                                graph.DrawEllipse(new Pen(ChartBrushes.SOLID(Color.Black)), xpos + (bw - 6) / 2 - 3, this.ImgHeight - this.GraphBottomMargin - ypos - 3, 6, 6);

                            }
                            #endregion
                            #region DrawValue
                            if (j == 2)
                            {
                                if (drawValues)
                                {
                                    // Labels show the raw value plus ZeroShift, centred on the
                                    // point and raised by the text height plus 5 px.
                                    graph.DrawString(Txt, CategoryFont, ChartBrushes.SOLID(this.CategoryColor),
                                        (float)xpos + bw / 2 - textsizew / 2, (float)(this.ImgHeight - this.GraphBottomMargin - ypos - textsizeh - 5));
                                }
                            }
                            #endregion
                        }
                        // The closing segment runs from the last point to the right edge of the
                        // plot at the baseline, so the polygon encloses the area under the line.
                        p.AddLine(x + (bw - 6) / 2, this.ImgHeight - this.GraphBottomMargin - y,
                            this.GraphLeftMargin + this.graphWitdh, this.ImgHeight - this.GraphBottomMargin + n - R);
                        // Only pass 0 uses the path: it fills the polygon from the path's points
                        // and strokes the outline with a 2 px pen in the series colour.
                        if (j == 0 )
                        {
                            PointF[] points = p.PathPoints;
                            graph.FillPolygon(b, points);
                            graph.DrawPath(new Pen(ChartBrushes.SOLID(colors[m]),2.0f),p);
                        }
                    }
                    m++;
                }
            }
			// The legend and axis are drawn after all passes, so they sit on top of the series.
			this.drawLabelBox();
            this.xyAx();
            return bitmap;
        }
    }
}
