/*
 * Renders a stacked horizontal bar chart in which each category is a row, counted up from the
 * bottom of the plot, and each series adds a segment to the right of the previous one in that row.
 * getImage applies a default size of 600x350 and draws the frame through the ChartBase helpers. It
 * then loops over categories, and within each over series, filling and outlining each segment,
 * passing its rectangle to AddRectMap and, if enabled, printing its value. In percentage mode
 * every row is rescaled so that its segments span the full plot width.
 */
using System.Drawing;


namespace GXChartNETLib
{
	public class BarChartStack  : ChartBase
	{
		public BarChartStack()
		{
			alpha = 255;
			isStacked = true;
		}
		/// <summary>
		/// Normalized Graph
		/// </summary>
		public BarChartStack(bool is100)
		{
			// Lowers alpha to 160 so the segment fills are partly transparent, and turns on
			// percentage mode.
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
			recalculateAreas(true);
			drawBackground();			
			drawAxis(true);
			drawBorder();
			drawTittle();
			
			int serieCounter = Series.Length;

			int itemCounter = Categories.Length == 0 ? 1 : Categories.Length;
			
			// Despite the name, this is the row height. For example, a graphHeight of 300 over 3
			// categories gives a row of 100, a margin of 5 and a bar thickness of 90.
			float idealGraphWidth = (float) graphHeight / (float) itemCounter;
			
			float margin = idealGraphWidth/20;
			
			int halfImgHeight = (int) (idealGraphWidth - margin - margin );

			for (int k = 0; k < Categories.Length ; k++ ) {
				int serieCounter2 = 0;
				// With reverseOrder set, the lowest row shows the last category.
				string catName = Categories[reverseOrder ? Categories.Length - 1 - k : k];
				int left = GraphLeftMargin;
				
				foreach (GxChart.GXChartSerie serie in Series) {
					if (is100) {						
						// Percentage mode pins the scale maximum Mayor to 100 before the values
						// are normalized.
						Mayor = 100;					
					}

					decimal[] serieValues = serie.getNormalizedValues(Util.getTopScale(Mayor));
					decimal[] serieRealValues = serie.getValuesAsF();
					if (is100) {
						decimal ctotal = 0;
						foreach (GxChart.GXChartSerie lserie in Series) {
							// The total sums the same category over all series and is the divisor
							// below; a category whose values all total zero gets zero-width segments.
							ctotal += lserie.getValuesAsF()[reverseOrder? serieValues.Length -1-k : k];
						}	
						serieValues[reverseOrder? serieValues.Length -1-k : k] = ctotal == 0 ? 0 : serieValues[reverseOrder? serieValues.Length -1-k : k] * 100 / ctotal;
                  }
					int serieWidth = (int) (serieValues[reverseOrder? serieValues.Length -1-k : k] *( decimal)graphWitdh);
					// Rows are placed upward from the bottom margin, so k = 0 is the lowest row.
					int top = (int) (ImgHeight - ( margin + (GraphBottomMargin) + (k * idealGraphWidth)) - halfImgHeight);

					// The last segment of a percentage row takes whatever width remains, so
					// rounding leaves no gap. With a plot width of 500, a left margin of 40 and a
					// left edge of 537, the segment is 3 pixels wide.
					if (serieCounter2 == Series.Length - 1 && is100) {
						serieWidth = graphWitdh - left + GraphLeftMargin;
					}
												
					System.Drawing.Brush greenBrush = drawShadow ? 
						ChartBrushes.LINEARV(serieWidth, top,
						10,
						halfImgHeight, System.Drawing.Color.FromArgb(alpha, colors[serieCounter2]), System.Drawing.Color.FromArgb((int)(colors[serieCounter2].R * .5), (int)(colors[serieCounter2].G * .5), (int)(colors[serieCounter2].B * .5)))
						:
						ChartBrushes.SOLID(
						System.Drawing.Color.FromArgb(alpha, colors[serieCounter2])
						);
	

					graph.FillRectangle(greenBrush, left, top, serieWidth,halfImgHeight);
					graph.DrawRectangle(new Pen( ChartBrushes.SOLID(System.Drawing.Color.Black)), left, top, serieWidth,halfImgHeight); 
					string valString = Util.fToString(serieRealValues[reverseOrder? serieValues.Length -1-k : k]);
					AddRectMap(new Rectangle(left, top, serieWidth,halfImgHeight), serie.getName(),catName,valString,k);

					int w = (int) graph.MeasureString(valString, CategoryFont).Width;
					int h = (int) CategoryFont.GetHeight();
					Color fontColor =  CategoryColor;
					// Segments with a dark colour, meaning an RGB sum below trhColor, get white
					// value text.
					if ((colors[serieCounter2].R +colors[serieCounter2].G +colors[serieCounter2].B) < trhColor) {
						fontColor = System.Drawing.Color.White;
					}
					if(drawValues){
						graph.DrawString(valString, CategoryFont, ChartBrushes.SOLID(fontColor), left + w/2, top );
					}
					serieCounter2++;
					left += serieWidth;
					
				}
			}
			drawLabelBox();			
			return bitmap;
		}
	}
}
