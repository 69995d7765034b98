/*
 * Renders a stacked area chart, optionally scaled so that each category's stack reaches the full
 * graph height. As in the plain area chart, the series loop runs three times: pass 0 fills bands,
 * pass 1 draws markers and pass 2 draws value labels. Stacking rests on two pieces of state. mem
 * holds each category's top y, in pixels, from the series below. p2 holds the previous series'
 * outline, which is joined to the current outline so that fills cover the band between them. Both
 * are filled in series order, so the order of Series sets the stack order from the bottom up.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using GxChart;

namespace GXChartNETLib
{
    public class AreaChartStack : ChartBase
    {
        /// <summary>
        /// The default constructor stacks plain values; the overload below can switch to percentage
        /// mode.
        /// </summary>
        public AreaChartStack()
        {
            this.alpha = 130;
            this.isStacked = true;
            this.is100 = false;
        }
        /// <summary>
        /// Passing true for is100 scales each category so the series together fill the whole graph
        /// height.
        /// </summary>
        public AreaChartStack(Boolean is100)
        {
            this.alpha = 130;
            this.is100 = is100;
            this.isStacked = true;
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
            recalculateAreas();
            drawBackground();
            drawAxis();
            drawBorder();
            drawTittle();
            int m, i, j, x = 0, y = 0;
            int series = this.Series.Length;

            int nc = (Categories.Length == 0) ? 1 : Categories.Length;
            int bw = 0;
            int cw = (graphWitdh) / nc;
            Brush b = null;
            // p2 carries the previous series' path points from one series to the next. It starts
            // empty, so the first series fills its own polygon.
            PointF[] p2 = new PointF[0];
            for (j = 0; j < 3; j++)
            {
                m = 0;
                // mem has one slot per category plus one. It is zeroed at the start of every pass,
                // so each pass stacks from the baseline again.
                int[] mem = new int[this.Categories.Length + 1];
                for (int f = 0; f < mem.Length; f++)
                {
                    mem[f] = 0;
                }

                foreach (GxChart.GXChartSerie serie in Series)
                {
                    // Percentage mode overwrites Mayor with 100 on the chart itself, so Mayor is
                    // still 100 after this call returns.
                    if(this.is100)
                    {
                        this.Mayor = 100;
                    }
                    decimal[] normValue = serie.getNormalizedValues(Util.getTopScale(Mayor));
                    decimal[] nValue = serie.getValuesAsF();
                    x = 0;
                    y = 0;

                    using (GraphicsPath p = new GraphicsPath())
                    {

                        for (i = 0; i < normValue.Length; i++)
                        {
                            // Percentage mode divides each value by its category total across all
                            // series, so every series needs at least as many values as this one.
                            // For example, with a top scale of 100, values 30 and 20 normalize to
                            // 0.30 and 0.20; with a total of 50 they become 0.6 and 0.4 of the
                            // graph height.
                            if (this.is100)
                            {
                                decimal per = 0;
                                foreach (GxChart.GXChartSerie ser in Series)
                                {
                                    // Sums this category across all series; a category whose total
                                    // is zero is drawn at zero height.
                                    per += ser.getValuesAsF()[i];
                                }
                                normValue[i] = (per == 0) ? 0 : (normValue[i] * 100 / per);
                            }
                            int xpos = (int)(GraphLeftMargin + i * cw + cw / 2);
                            // The series' own height is added to the running top of the series
                            // below. For example, on a 300 px graph, shares of 0.6 and then 0.4
                            // give tops of 180 and 300.
                            int ypos = (int)(normValue[i] * graphHeight) + mem[i];
                            // In percentage mode the last series is pinned to graphHeight, so the
                            // top of the stack always reaches the full height whatever the int
                            // casts above round to.
                            if (m == this.Series.Length - 1 && this.is100)
                            {
                                ypos = this.graphHeight;
                            }
                            b = gradientFill ? ChartBrushes.LINEARV(xpos, this.ImgHeight - this.GraphBottomMargin - (int)ypos, xpos + bw / 2, ypos, Color.FromArgb(alpha, colors[m]), Color.White) : ChartBrushes.SOLID(Color.FromArgb(alpha, colors[m]));
                            // Labels show the raw value, not the stacked or percentage height, and
                            // no ZeroShift is added.
                            string Txt = Util.fToString(nValue[i]);
                            SizeF fmt = graph.MeasureString(Txt, CategoryFont);
                            int textsizew = (int)fmt.Width;
                            int textsizeh = (int)CategoryFont.GetHeight();
                            #region DrawValue
                            if (j == 0 || j == 1)
                            {
                                if (i == 0)
                                {
                                    x = xpos;
                                    y = ypos;
                                    // Unlike the plain area chart, the path starts and ends on the
                                    // bottom margin line, with no zero-shift offset.
                                    p.AddLine(0 + GraphLeftMargin, this.ImgHeight - this.GraphBottomMargin, xpos + (bw - 6) / 2, this.ImgHeight - this.GraphBottomMargin - ypos);
                                }
                                else
                                {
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
                            if (j == 1 && drawValues)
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
                                    // The label is centred 3 px left of the point, with its top
                                    // edge at the band's top.
                                    graph.DrawString(Txt, CategoryFont, ChartBrushes.SOLID(this.CategoryColor),
                                        (float)xpos - textsizew / 2 - 3, (float)(this.ImgHeight - this.GraphBottomMargin - ypos));
                                }
                            }
                            #endregion
                            // The next series stacks on the top stored here.
                            mem[i] = ypos;
                        }
                        p.AddLine(x + (bw - 6) / 2, this.ImgHeight - this.GraphBottomMargin - y,
                            this.GraphLeftMargin + this.graphWitdh, this.ImgHeight - this.GraphBottomMargin);
                        
                        if (j == 0)
                        {
                            // The first series fills its own polygon down to the baseline.
                            if (p2.Length == 0)
                            {
                                PointF[] points = p.PathPoints;
                                graph.FillPolygon(b, points);
                                p2 = points;
                            }
                            else
                            {
                                // Each later series fills a polygon made of its own outline
                                // followed by the previous series' outline, so the fill covers the
                                // band between the two. The copy loop reads p2 at the first
                                // points.Length indices, so p2 needs at least that many points.
                                PointF[] points = p.PathPoints;
                                PointF[] temp = new PointF[points.Length + p2.Length];
                                for (int f = 0; f < points.Length; f++)
                                {
                                    temp[f] = points[f];
                                    temp[points.Length + f] = p2[f];
                                }
                                graph.FillPolygon(b, temp);
                                // This outline becomes the lower edge for the next series.
                                p2 = points;
                            }
                            graph.DrawPath(new Pen(ChartBrushes.SOLID(colors[m]), 2.0f), p);
                        }
                        m++;
                    }
                    
                    
                }
                
            }
            this.drawLabelBox();
            this.xyAx();
            return bitmap;
        }
    }
}
