/*
 * Draws vertical 3D columns. The graph width is split into one slot per category, and each series'
 * column is offset by one more column width inside its slot. Column depth is a quarter of the
 * width and is passed to drawAxis and drawLabelBox. For each value, the code decides whether the
 * column rises above the zero line or hangs below it. It then paints the back, bottom, front,
 * left, top and right faces, outlines them, and places the value label near the column's end.
 */
using System.Drawing;

namespace GXChartNETLib
{
	public class BarChart3DV:ChartBase
	{
        public BarChart3DV()
		{
            this.alpha = 255;
            this.isStacked = false;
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
			int series = this.Series.Length;
			int categories = (Categories.Length != 0) ? Categories.Length : 1;
			// pad is an integer twentieth of each category's share of the graph height, and width
			// divides the rest of the graph width among all series-category pairs. For example, a
			// 300 px height and 600 px width with 3 categories and 2 series give pad 5, width (600
			// - 10) / 6 = 98 and depth 24.
			int pad = (int)graphHeight/categories/20;
			int width = (int)((graphWitdh - series * pad) / (series * categories));
			int depth = (int)width / 4;
			drawBackground();
			drawAxis(depth);
			drawBorder();
			drawTittle();

			// o is the slot width per category. Continuing the example, o is 200, so series 1 of
			// category 2 starts at pad / 2 + GraphLeftMargin + 400 + 98.
			int o = (int)graphWitdh/categories; 
			int i = 0;
			foreach(GxChart.GXChartSerie serie in Series)
			{
				decimal value = Util.getTopScale(Mayor);
				decimal[] nValue = serie.getNormalizedValues(value);
				decimal[] nActualValues = serie.getValuesAsF();
				for(int j = 0; j<nValue.Length;j++)
				{
					int x = 0;
					int z = 0;										
					x = (int)pad/2 + GraphLeftMargin + j*(o) + i*width;
					z = (int)(nValue[j]*graphHeight);
					int ZS = (int)(((float)ZeroShift / (float)value) * graphHeight);
					int ZS2 = (ZS > 0) ? ZS : 0;
					int sig=0;
					int sig2=0;
					// sig and sig2 are 0/1 selectors: sig is 1 when the column ends at or above
					// the zero line, and sig2 is 1 otherwise. The expressions below multiply by
					// them to pick the top y and height for each case, and the height term works
					// out to |z + ZS| minus ZS2.
					if(z + ZS >=0)
					{
						sig = 1;
						sig2= 0; 
					}
						else
					{
						sig = 0;
						sig2= 1;
					}			
					// The shadow variant darkens the series colour by dividing each channel by
					// 1.5.
					Brush bb = (drawShadow) ? ChartBrushes.LINEARV(x, this.ImgHeight - this.GraphBottomMargin + sig2*ZS - z*sig - depth, width/2, sig2*((ZS*-1)-z)+sig*(z+ZS) + depth, Color.FromArgb(alpha, colors[i]), Color.FromArgb((int)((float)colors[i].R / 1.5), (int)((float)colors[i].G / (1.5)), (int)((float)colors[i].B / 1.5))) : ChartBrushes.SOLID(Color.FromArgb(alpha, colors[i]));
					// The back face is painted first, offset right and up by depth, so later faces
					// cover it. For example, with ZS 0, z of 100 puts its top at the bottom line -
					// 100 - depth with height 100, while z of -50 sets sig2 and gives a top at the
					// bottom line - depth with height 50.
					graph.FillRectangle(bb,x + depth,this.ImgHeight - this.GraphBottomMargin + sig2*ZS -z*sig - depth , width/2, sig2*((ZS*-1)-z)+sig*(z+ZS) - ZS2);
					graph.DrawRectangle(new Pen(ChartBrushes.SOLID(Color.Black)),x + depth,this.ImgHeight - this.GraphBottomMargin + sig2*ZS -z*sig - depth , width/2, sig2*((ZS*-1)-z)+sig*(z+ZS) - ZS2);
					Point[] points = new Point[]{
													new Point(x + depth, this.ImgHeight - this.GraphBottomMargin - z - depth), 
													new Point(x + depth, this.ImgHeight - this.GraphBottomMargin - depth + ZS - ZS2), 
													new Point(x, this.ImgHeight - this.GraphBottomMargin + ZS - ZS2), 
													new Point(x, this.ImgHeight - this.GraphBottomMargin - z)												
												 };
					graph.DrawPolygon(new Pen(ChartBrushes.SOLID(Color.Black)), points);
					// The bottom face sits at the zero line: a parallelogram joining the front and
					// back lower edges across the face width of width / 2.
					Point[] points2 = new Point[]{
													 new Point(x, this.ImgHeight - this.GraphBottomMargin + ZS - ZS2), 
													 new Point(x + depth, this.ImgHeight - this.GraphBottomMargin - depth + ZS - ZS2), 
													 new Point(x + depth + width/2, this.ImgHeight - this.GraphBottomMargin - depth + ZS - ZS2),
													 new Point(x + width/2, this.ImgHeight - this.GraphBottomMargin + ZS - ZS2)
												 };
					graph.FillPolygon(bb, points2);
					// The front face is half a column width wide; its top is the column end for
					// rising columns and the zero line for hanging ones.
					graph.FillRectangle(bb, x, (this.ImgHeight - this.GraphBottomMargin -z)*sig + sig2*(this.ImgHeight-this.GraphBottomMargin+ZS) , width/2, sig2*((ZS*-1)-z)+sig*(z+ZS) - ZS2);
					// The left side face is filled using the same corners as the outline drawn
					// above.
					Point[] points3 = new Point[]{
													 new Point(x + depth, this.ImgHeight - this.GraphBottomMargin - z - depth), 
													 new Point(x + depth, this.ImgHeight - this.GraphBottomMargin - depth + ZS - ZS2), 
													 new Point(x, this.ImgHeight - this.GraphBottomMargin + ZS - ZS2), 
													 new Point(x, this.ImgHeight - this.GraphBottomMargin - z)												
												 };
					graph.FillPolygon(bb, points3);
					// The top face lies at the column end z, joining the front and back top edges.
					Point[] points6 = new Point[]{
													 new Point(x, this.ImgHeight - this.GraphBottomMargin - z), 
													 new Point(x + depth, this.ImgHeight - this.GraphBottomMargin - z - depth), 
													 new Point(x + depth + width/2, this.ImgHeight - this.GraphBottomMargin - z - depth),
													 new Point(x + width/2, this.ImgHeight - this.GraphBottomMargin - z)
												 };
					graph.FillPolygon(bb, points6);
					// The right side face joins the front face's right edge to the back face's
					// right edge.
					Point[] points4 = new Point[]{
													 new Point(x + depth + width/2, this.ImgHeight - this.GraphBottomMargin - z - depth), 
													 new Point(x + depth + width/2, this.ImgHeight - this.GraphBottomMargin - depth + ZS - ZS2), 
													 new Point(x + width/2, this.ImgHeight - this.GraphBottomMargin + ZS - ZS2),
													 new Point(x + width/2, this.ImgHeight - this.GraphBottomMargin - z)
												 };
					graph.FillPolygon(bb, points4);
					Point[] points5 = new Point[]{
													 new Point(x, this.ImgHeight - this.GraphBottomMargin - z), 
													 new Point(x + depth, this.ImgHeight - this.GraphBottomMargin - z - depth), 
													 new Point(x + depth + width/2, this.ImgHeight - this.GraphBottomMargin - z - depth),
													 new Point(x + width/2, this.ImgHeight - this.GraphBottomMargin - z)
												 };
					// The top and right faces are outlined after all fills, so their edges stay
					// visible.
					graph.DrawPolygon(new Pen(ChartBrushes.SOLID(Color.Black)), points5);
					Point[] points7 = new Point[]{
													 new Point(x + depth + width/2, this.ImgHeight - this.GraphBottomMargin - z - depth), 
													 new Point(x + depth + width/2, this.ImgHeight - this.GraphBottomMargin - depth + ZS - ZS2), 
													 new Point(x + width/2, this.ImgHeight - this.GraphBottomMargin + ZS - ZS2),
													 new Point(x + width/2, this.ImgHeight - this.GraphBottomMargin - z)
												 };
					graph.DrawPolygon(new Pen(ChartBrushes.SOLID(Color.Black)), points7);
					graph.DrawRectangle(new Pen(ChartBrushes.SOLID(Color.Black)),x ,(this.ImgHeight - this.GraphBottomMargin -z)*sig + sig2*(this.ImgHeight-this.GraphBottomMargin+ZS - ZS2) , width/2, sig2*((ZS*-1)-z)+sig*(z+ZS) - ZS2);
					// Adding depth to z moves the label past the top face. For hanging columns,
					// textsizeh is negated, which flips the text-height offset downward.
					z=z+depth;
					string Txt = Util.dToString(nActualValues[j] + ZeroShift);
					SizeF fmt = graph.MeasureString(Txt, CategoryFont);
					int textsizew = (int)fmt.Width;
					int textsizeh = (int)CategoryFont.GetHeight();
					if(sig==0)
						textsizeh = textsizeh*-1;
					if(drawValues)
					{
						// The label is centred horizontally on x + width / 2.
						graph.DrawString(Txt, CategoryFont, ChartBrushes.SOLID(this.CategoryColor),
							(float)x + width/2 - textsizew/2, (float)(this.ImgHeight - this.GraphBottomMargin - z-textsizeh));
					}
				}
				i++;
			}
			// The legend also takes depth.
			this.drawLabelBox(depth);
			return bitmap;
		}
	}
}
