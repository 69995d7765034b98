/*
 * Draws horizontal bars as 3D blocks, using the same band, pad and thickness layout as the flat
 * horizontal bar chart. Depth is a third of the bar thickness and is passed to the axis drawing.
 * Each block is painted back to front, and each face is filled and then outlined in black. The
 * order is a back rectangle shifted right and up by depth, the bottom face, the front rectangle,
 * the top face, and finally a solid right-end face. Value labels use dToString and are placed as
 * in the flat chart, against the front rectangle.
 */
using System.Drawing;

namespace GXChartNETLib
{
	public class BarChart3D:ChartBase
	{
        public BarChart3D()
		{
             this.alpha = 255;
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
			recalculateAreas(true);
			int series = this.Series.Length;
			int categories = (Categories.Length != 0) ? Categories.Length : 1;
			// For example, a 300 px graph height with 3 categories and 2 series gives hc 100, pad
			// 5, width 42 and depth 14.
			float hc = (float)graphHeight/(float)categories;
			float pad = (float)hc/20;
			int width = (int)(((float)hc-pad)/(float)series-pad);
			int depth =  (int)width/3;
			drawBackground();
			// depth is worked out before the axis is drawn because drawAxis takes it as an
			// argument.
			drawAxis(depth, true);
			drawBorder();
			drawTittle();
			int i = 0;
			foreach(GxChart.GXChartSerie serie in Series)
			{
				decimal value = Util.getTopScale(Mayor);
				
				// ZS converts ZeroShift into pixels along the graph width, using the same top
				// scale as the normalized values.
				int ZS = (int)(((float)ZeroShift / (float)value) * graphWitdh);
				decimal[] nValue = serie.getNormalizedValues(value);
				decimal[] nActualValues = serie.getValuesAsF();
				for(int j = 0;j<nValue.Length;j++)
				{
					int width2 = (int)(nValue[this.reverseOrder ? nValue.Length-j-1 : j] * graphWitdh);
					// bottom is the front face's lower edge: bands rise by hc per category, and
					// bars within a band rise by width + pad per series.
					int bottom = this.ImgHeight - (int)(pad + this.GraphBottomMargin + (j * hc) + (i * (width + pad)));
					int ZS2 = (ZS > 0) ? ZS : 0;
					// Blocks of zero length after the zero shift are skipped, though their labels
					// are still drawn.
					if(width2+ZS!=0)
					{
						// With drawShadow, the brush blends the series colour into a
						// half-brightness version over an area enlarged by depth to reach the
						// offset faces.
						Brush b = (drawShadow) ? ChartBrushes.LINEARV(width2, bottom - width - depth, 10 + depth, width + depth, Color.FromArgb(alpha, colors[i]), Color.FromArgb((int)(colors[i].R * 0.5), (int)(colors[i].G * 0.5), (int)(colors[i].B * 0.5))) : ChartBrushes.SOLID(Color.FromArgb(alpha, colors[i]));
						// Negative bars span from width2 to the zero line at -ZS, so their
						// right-end face sits on the zero line.
						if(width2+ZS < 0)
						{
							// The back face is shifted right and up by depth and painted first, so
							// the faces painted after it cover it.
							graph.FillRectangle(b,width2 + GraphLeftMargin + depth, bottom - width - depth, ZS * -1 - width2, width);
							graph.DrawRectangle(new Pen(ChartBrushes.SOLID(Color.Black)),width2 + GraphLeftMargin + depth, bottom - width - depth, ZS * -1 - width2, width);
							// The bottom face is the parallelogram joining the front and back
							// lower edges.
							Point[] points = new Point[]{
															 new Point(GraphLeftMargin+ZS*-1 + depth, bottom - depth),
															 new Point(GraphLeftMargin+ZS*-1, bottom),
															 new Point(GraphLeftMargin + width2, bottom), 
															 new Point(GraphLeftMargin + depth+width2,bottom - depth)
														 };
							graph.FillPolygon(b, points);
							graph.DrawPolygon(new Pen(ChartBrushes.SOLID(Color.Black)), points);
									
							graph.FillRectangle(b, width2 + GraphLeftMargin, bottom - width, ZS * -1 - width2, width);
							graph.DrawRectangle(new Pen(ChartBrushes.SOLID(Color.Black)), width2 + GraphLeftMargin, bottom - width, ZS * -1 - width2, width);
							 // The top face joins the front and back upper edges, one bar
							 // thickness above the bottom face.
							 points = new Point[]{
														new Point(GraphLeftMargin+ZS*-1 + depth, bottom - depth - width),
														 new Point(GraphLeftMargin+ZS*-1, bottom - width), 
														 new Point(width2 + GraphLeftMargin, bottom - width), 
														 new Point(width2 + GraphLeftMargin + depth, bottom - width - depth)
													 };
							graph.FillPolygon(b, points);
							graph.DrawPolygon(new Pen(ChartBrushes.SOLID(Color.Black)), points);
							
							// The end face uses a solid brush in the series colour rather than the
							// shadow gradient.
							points = new Point[]{
														new Point(GraphLeftMargin+ZS*-1, bottom - width), 
														 new Point(GraphLeftMargin+ZS*-1 + depth, bottom - width - depth),
														 new Point(GraphLeftMargin+ZS*-1 + depth, bottom - depth),
														 new Point(GraphLeftMargin+ZS*-1, bottom)
													 };
							graph.FillPolygon(ChartBrushes.SOLID(Color.FromArgb(alpha, colors[i])), points);
							graph.DrawPolygon(new Pen(ChartBrushes.SOLID(Color.Black)), points);

						}
						else
						{
							// Non-negative bars start at the left margin, or at -ZS when ZS is not
							// positive, and end at width2, where the end face is drawn.
							graph.FillRectangle(b, GraphLeftMargin + ZS * -1 + depth + ZS2, bottom - width - depth, ZS + width2 - ZS2, width);
							graph.DrawRectangle(new Pen(ChartBrushes.SOLID(Color.Black)), GraphLeftMargin + ZS * -1 + depth + ZS2, bottom - width - depth, ZS + width2 - ZS2, width);
							Point[] points = new Point[]{	
															  new Point(GraphLeftMargin+ZS*-1 + depth + ZS2, bottom - depth),
															  new Point(GraphLeftMargin+ZS*-1 + ZS2, bottom),
															  new Point(GraphLeftMargin + width2, bottom), 
															  new Point(GraphLeftMargin + depth+width2,bottom - depth)
														  };
							graph.FillPolygon(b, points);
							graph.DrawPolygon(new Pen(ChartBrushes.SOLID(Color.Black)), points);

							graph.FillRectangle(b, GraphLeftMargin + ZS * -1 + ZS2, bottom - width, ZS + width2 - ZS2, width);
							graph.DrawRectangle(new Pen(ChartBrushes.SOLID(Color.Black)), GraphLeftMargin + ZS * -1 + ZS2, bottom - width, ZS + width2 - ZS2, width);
							 points = new Point[]{
														 new Point(GraphLeftMargin+ZS*-1 + depth + ZS2, bottom - depth - width),
														 new Point(GraphLeftMargin+ZS*-1 + ZS2, bottom - width), 
														 new Point(width2 + GraphLeftMargin, bottom - width), 
														 new Point(width2 + GraphLeftMargin + depth, bottom - width - depth)
													 };
							graph.FillPolygon(b, points);
							graph.DrawPolygon(new Pen(ChartBrushes.SOLID(Color.Black)), points);
							points = new Point[]{
														 new Point(width2 + GraphLeftMargin, bottom - width), 
														 new Point(width2 + depth+GraphLeftMargin,bottom - depth - width),
														 new Point(width2 + depth + GraphLeftMargin, bottom - depth), 
														 new Point(width2 + GraphLeftMargin, bottom)
													 };
							graph.FillPolygon(ChartBrushes.SOLID(Color.FromArgb(alpha, colors[i])), points);
							graph.DrawPolygon(new Pen(ChartBrushes.SOLID(Color.Black)), points);
						}
					}
					// The label adds ZeroShift back to the raw value and is formatted with
					// dToString.
					string Txt = Util.dToString(nActualValues[this.reverseOrder ? nValue.Length-j-1 : j] + ZeroShift);
					int textsizew = (int)graph.MeasureString(Txt, CategoryFont).Width;
					int textsizeh = (int)CategoryFont.GetHeight();
					Color vv = CategoryColor;
					// A series colour whose RGB sum is below trhColor gets white label text.
					if(colors[i].R+colors[i].G+colors[i].B < this.trhColor)
						vv = Color.White;
					if(drawValues)
					{
						if(width2+ZS<0)
						{
							graph.DrawString(Txt, CategoryFont, ChartBrushes.SOLID(vv), (float)width2 + GraphLeftMargin, (float)bottom-width);
						}
						else
						{
							graph.DrawString(Txt, CategoryFont, ChartBrushes.SOLID(vv),(float)width2 + GraphLeftMargin - textsizew, (float)bottom-width);
						}
					}
				}
				i++;
			}
			this.drawLabelBox();
			return bitmap;
		}
	}
}
