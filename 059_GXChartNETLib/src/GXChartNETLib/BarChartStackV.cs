/*
 * Renders a stacked vertical bar chart in which each category gets a column and each series stacks
 * a segment on top of the ones beneath it, tracked by the running bottom offset. getImage draws
 * the frame first and then makes two full passes over categories and series. The first pass fills
 * the segments and the second writes the value labels, so no label is painted over by a later
 * segment. In percentage mode each column is rescaled to the full plot height.
 */
using System.Drawing;


namespace GXChartNETLib
{
	public class BarChartStackV :  ChartBase
	{
		public BarChartStackV()
		{
			alpha = 255;
			isStacked = true;
		}

		/// <summary>
		/// Normalized Graph
		/// </summary>
		public BarChartStackV(bool is100)
		{
			// Lowers alpha to 160 for partly transparent fills and turns on percentage mode.
			alpha = 160;
			isStacked = true;
			this.is100 = true;
		}

		public override Bitmap getImage()
		{
			if (ImgHeight == 0) {
				ImgHeight = 350;
			}
			if (ImgWidth == 0) {
				ImgWidth = 600;
			}
			recalculateAreas();
			drawBackground();			
			drawAxis();
			drawBorder();
			drawTittle();


			int serieCounter = Series.Length;
			int itemCounter = Categories.Length == 0 ? 1 : Categories.Length;
			
			// This is the column width in pixels. A plot width of 500 with 4 categories gives 125,
			// a margin of 6 and a bar width (halfImgHeight) of 113.
			int idealGraphWidth = graphWitdh/ itemCounter;
			
			int margin = idealGraphWidth/20;
			
			int halfImgHeight = idealGraphWidth - margin - margin ;

			for(int j = 0 ; j < 2 ; j++){
				for (int k = 0; k < Categories.Length ; k++ ) {
					int serieCounter2 = 0;
					int bottom = 0;
					string catName = Categories.Length > k ? Categories[k] : "";

					foreach (GxChart.GXChartSerie serie in Series) {
						if (is100) {						
							Mayor = 100;					
						}

						decimal[] serieValues = serie.getNormalizedValues(Util.getTopScale(Mayor));
						decimal[] serieRealValues = serie.getValuesAsF();
						if (is100) {
							decimal ctotal = 0;
							foreach (GxChart.GXChartSerie lserie in Series) {
								// This sum is the divisor below; a category whose values total
								// zero gets a zero share.
								ctotal += lserie.getValuesAsF()[k];
							}	
							// The share is recomputed in both passes because the label pass needs
							// the same segment heights to place its text.
							serieValues[k] = ctotal == 0 ? 0 : serieValues[k] * 100 / ctotal;
						}
						int left = margin + GraphLeftMargin + (k * idealGraphWidth);
						int serieHeigth = (int) (serieValues[k] *( decimal)graphHeight);

						if (serieCounter2 == Series.Length - 1 && is100) {
							// The top segment takes the rest of the plot height, so rounding
							// leaves no gap at the top of the column.
							serieHeigth = graphHeight - bottom;
						}
						

						string valString = Util.fToString(serieRealValues[k]);
						// Zero-height segments are neither filled nor mapped, but the second pass
						// still places their label.
						if (serieHeigth > 0 && j == 0) { 					
							System.Drawing.Brush greenBrush = drawShadow ? 
								ChartBrushes.LINEARH(left ,serieHeigth,
								halfImgHeight,
								serieHeigth, System.Drawing.Color.FromArgb(alpha, colors[serieCounter2]), System.Drawing.Color.FromArgb((int)(colors[serieCounter2].R * .5), (int)(colors[serieCounter2].G * .5), (int)(colors[serieCounter2].B * .5)))
								:
								ChartBrushes.SOLID(
								System.Drawing.Color.FromArgb(alpha, colors[serieCounter2])
								);
				
							
							graph.FillRectangle(greenBrush, left,ImgHeight - GraphBottomMargin - serieHeigth - bottom,halfImgHeight,serieHeigth);

							graph.DrawRectangle(new Pen( ChartBrushes.SOLID(System.Drawing.Color.Black)), left,ImgHeight - GraphBottomMargin - serieHeigth - bottom,halfImgHeight,serieHeigth);
							
							
							AddRectMap(new Rectangle(left,ImgHeight - GraphBottomMargin - serieHeigth - bottom,halfImgHeight,serieHeigth), serie.getName(),catName,valString,k);							

						}
						int w = (int) graph.MeasureString(valString, CategoryFont).Width;
						int h = (int) CategoryFont.GetHeight();
						if (drawValues && j == 1) {
							// Each label is centred on its segment both horizontally and
							// vertically.
							graph.DrawString(valString, CategoryFont, ChartBrushes.SOLID(CategoryColor), left + (halfImgHeight /2 ) - (w/2), ImgHeight - GraphBottomMargin - (serieHeigth/2)  - bottom - (h/2) );
						}

						serieCounter2++;
						bottom += serieHeigth;

					}
				}
			}
			drawLabelBox();
			return bitmap;
		}
	}
}
