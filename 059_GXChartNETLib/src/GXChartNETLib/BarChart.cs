/*
 * Draws a horizontal bar chart. Categories are stacked upward from the bottom of the plot, and
 * within each category band every series gets its own bar of equal thickness. A bar's length is
 * its normalized value times the graph width, offset by the zero shift. Every drawn bar is
 * registered through AddRectMap with its series name, category label, value text and index. With
 * reverseOrder, values are read from the end, so the last value lands in the lowest band.
 */
using System.Drawing;

namespace GXChartNETLib
{
	public class BarChart:ChartBase
	{

        public BarChart()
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
			drawBackground();
			drawAxis(true);
			drawBorder();
			drawTittle();
			int series = this.Series.Length;
			int categories = (Categories.Length != 0) ? Categories.Length : 1;
			// hc is the band height per category, pad is a twentieth of hc, and width is each
			// bar's thickness. For example, a 300 px graph with 3 categories and 2 series gives hc
			// 100, pad 5 and width 95 / 2 - 5 = 42.
			float hc = (float)graphHeight/(float)categories;
			float pad = (float)hc/20;
			int width = (int)(((float)hc-pad)/(float)series-pad);
			
			int i = 0;
			foreach(GxChart.GXChartSerie serie in Series)
			{
				decimal value = Util.getTopScale(Mayor);				
				int ZS = (int)(((float)ZeroShift / (float)value) * graphWitdh);
				decimal[] nValue = serie.getNormalizedValues(value);
				decimal[] nActualValues = serie.getValuesAsF();
				for(int j = 0;j<nValue.Length;j++)
				{					
					int labelIdx = this.reverseOrder ? nValue.Length - j - 1 : j;
					string label = Categories.Length > labelIdx ? Categories[labelIdx] : "";
					int width2 = (int)(nValue[this.reverseOrder ? nValue.Length - j - 1 : j] * graphWitdh);
					// bottom is the bar's lower edge in pixels: bands rise by hc per category, and
					// bars within a band rise by width + pad per series.
					int bottom = (int)(this.ImgHeight - (pad + this.GraphBottomMargin + (j * hc) + (i * (width + pad))));
					int ZS2 = (ZS > 0) ? ZS : 0;
					string Txt = Util.fToString(nActualValues[(this.reverseOrder) ? nValue.Length - j - 1 : j] + ZeroShift);
					// A bar whose length is zero after the zero shift is neither drawn nor mapped,
					// but its label is still drawn.
					if (width2 + ZS != 0)
					{
						Brush b = (drawShadow) ? ChartBrushes.LINEARV(width2, bottom - width, 10, width, Color.FromArgb(alpha, colors[i]), Color.FromArgb((int)(colors[i].R * 0.5), (int)(colors[i].G * 0.5), (int)(colors[i].B * 0.5))) : ChartBrushes.SOLID(Color.FromArgb(alpha, colors[i]));
						// Negative bars run from width2 to the zero line at -ZS. Other bars start
						// at the left margin, or at -ZS when ZS is not positive, and end at
						// width2.
						if (width2 + ZS < 0)
						{
							graph.FillRectangle(b, width2 + GraphLeftMargin, bottom - width, ZS * -1 - width2, width);
							graph.DrawRectangle(new Pen(ChartBrushes.SOLID(Color.Black)), width2 + GraphLeftMargin, bottom - width, ZS * -1 - width2, width);
							AddRectMap(new Rectangle(width2 + GraphLeftMargin, bottom - width, ZS * -1 - width2, width), serie.getName(), label, Txt, j);
						}
						else
						{
							graph.FillRectangle(b, GraphLeftMargin + ZS * -1 + ZS2, bottom - width, ZS + width2 - ZS2, width);
							graph.DrawRectangle(new Pen(ChartBrushes.SOLID(Color.Black)), GraphLeftMargin + ZS * -1 + ZS2, bottom - width, ZS + width2 - ZS2, width);
							AddRectMap(new Rectangle(GraphLeftMargin + ZS * -1 + ZS2, bottom - width, ZS + width2 - ZS2, width), serie.getName(), label, Txt, j);
						}

					}
					int textsizew = (int)graph.MeasureString(Txt, CategoryFont).Width;
					int textsizeh = (int)CategoryFont.GetHeight();
					Color ttt = CategoryColor;
					// A series colour whose RGB sum is below trhColor gets white label text.
					if(colors[i].R+colors[i].G+colors[i].B < this.trhColor)
						ttt = Color.White;
					if(drawValues)
					{
						// Labels sit at the left end of negative bars and are right-aligned to the
						// end of other bars.
						if(width2+ZS<0)
						{
							graph.DrawString(Txt, CategoryFont, ChartBrushes.SOLID(ttt), (float)width2 + GraphLeftMargin, (float)bottom - width);
						}
						else
						{
							graph.DrawString(Txt, CategoryFont, ChartBrushes.SOLID(ttt),(float)width2 + GraphLeftMargin - textsizew, (float)bottom - width);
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
