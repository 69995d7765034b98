/*
 * Renders a combined chart in which every series except the last is drawn as grouped vertical bars
 * and the last is drawn as a line across the category centres. The bars handle the zero line the
 * same way as the plain vertical bar chart. The line series makes three passes over its points:
 * the first builds the line path, the second draws round markers and the third writes value
 * labels, so markers cover the line and labels cover the markers. The bar width is computed once,
 * before the series loop.
 */
using System.Drawing;
using System.Drawing.Drawing2D;


namespace GXChartNETLib
{
	public class BarLineChart : ChartBase
	{
		/// <summary>
		/// When set, a spline is drawn through the points instead of straight segments.
		/// </summary>
		bool isSmoth = false;
		public BarLineChart()
		{
			alpha = 255;
		}
		/// <summary>
		/// si es soothed o no
		/// </summary>
		public BarLineChart(bool smoth)
		{
			this.isSmoth = smoth;
			alpha = 255;
		}
		
		public override Bitmap getImage() {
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

			// One less than the series count, because the last series is the line; with only one
			// series the divisor below falls back to one.
			int serieCounter = Series.Length - 1;
			int itemCounter = Categories.Length == 0 ? 1 : Categories.Length;
			int idealGraphWidth = graphWitdh / itemCounter;

			int margin = idealGraphWidth / 10;
			// Bars use a margin of one tenth of the column. A column of 125 with 2 bar series
			// gives (125 - 12) / 2 - 12 = 44 pixels.
			int halfImgWitdh = (idealGraphWidth - margin) /  (serieCounter == 0 ? 1 : serieCounter) - margin ;
			Brush b = null;
			int serieCounter2 = 0;
			foreach (GxChart.GXChartSerie serie in Series) {
				decimal top = Util.getTopScale(Mayor);
					
				int zeroShift = (int) ((( float) this.ZeroShift/( float) top) * graphHeight);
				int min = zeroShift > 0 ? zeroShift : 0;



				// Only indices below the bar count become bars, so a chart with a single series
				// draws no bars, only the line.
				if (serieCounter2 < serieCounter) {//normal

					decimal[] serieValues = serie.getNormalizedValues(top);
					decimal[] serieRealValues = serie.getValuesAsF();
					for ( int i = 0 ; i < serieValues.Length ; i++){
						int left = margin + GraphLeftMargin + (i * idealGraphWidth) + (serieCounter2 * (halfImgWitdh + margin));
						int serieHeigth = (int) (serieValues[i] *( decimal)graphHeight);		
						string catName = Categories.Length > i ? Categories[i] : "";						

						string valString = Util.fToString(serieRealValues[i] + ZeroShift);
						if (serieHeigth + zeroShift != 0 ) {
						
							b = drawShadow ? 
								ChartBrushes.LINEARH(left ,serieHeigth,
								halfImgWitdh,
								serieHeigth + zeroShift, System.Drawing.Color.FromArgb(alpha, colors[serieCounter2]), System.Drawing.Color.FromArgb((int)(colors[serieCounter2].R * .5), (int)(colors[serieCounter2].G * .5), (int)(colors[serieCounter2].B * .5)))
								:
								ChartBrushes.SOLID(
								System.Drawing.Color.FromArgb(alpha, colors[serieCounter2])
								);
					
						
							if(serieHeigth + zeroShift > 0){
								graph.FillRectangle(b, left ,ImgHeight - GraphBottomMargin - serieHeigth,
									halfImgWitdh,
									serieHeigth + zeroShift - min);
								graph.DrawRectangle(new Pen( ChartBrushes.SOLID(System.Drawing.Color.Black)), left ,ImgHeight - GraphBottomMargin - serieHeigth,
									halfImgWitdh,
									serieHeigth + zeroShift - min); 
								AddRectMap( new Rectangle( left ,ImgHeight - GraphBottomMargin - serieHeigth,
									halfImgWitdh,
									serieHeigth + zeroShift - min), serie.getName(),catName,valString,i);
							}else{
								// Below the zero line the bar runs downward from it by the
								// distance below.
								graph.FillRectangle(b, left ,ImgHeight - GraphBottomMargin + zeroShift,
									halfImgWitdh,
									-1 * zeroShift - serieHeigth);
								graph.DrawRectangle(new Pen( ChartBrushes.SOLID(System.Drawing.Color.Black)), left ,ImgHeight - GraphBottomMargin + zeroShift,
									halfImgWitdh,
									-1 * zeroShift - serieHeigth); 
								AddRectMap( new Rectangle( left ,ImgHeight - GraphBottomMargin + zeroShift,
									halfImgWitdh,
									-1 * zeroShift - serieHeigth), serie.getName(),catName,valString, i);
							}
						}
						SizeF measure = graph.MeasureString(valString, CategoryFont);
						int w = (int) measure.Width;
						int h = (int) CategoryFont.GetHeight();
						if(drawValues){
							graph.DrawString(valString, CategoryFont, ChartBrushes.SOLID(CategoryColor), left + (halfImgWitdh/2) - (w /2), ImgHeight - GraphBottomMargin - serieHeigth - h + 0) ;
						}
					}
				} else { // line
					for ( int w = 0 ; w < 3 ; w++){
						// Zeroing halfImgWitdh here affects only the line, because no bar series
						// follows the last series. Both the path points and the 6-pixel markers
						// then centre on left - 3.
						halfImgWitdh = 0;
						decimal[] serieValues = serie.getNormalizedValues(Util.getTopScale(Mayor));
						decimal[] serieRealValues = serie.getValuesAsF();
						int px = 0;
						int py = 0;
						GraphicsPath gpath = new GraphicsPath();
						for ( int i = 0 ; i < serieValues.Length ; i++){

							// The point's x is the middle of the category column plus half the
							// margin.
							int left = GraphLeftMargin  + (i * idealGraphWidth) + (idealGraphWidth/2) + (margin / 2);
							int serieHeigth = (int) (serieValues[i] *( decimal)graphHeight);
							if (drawShadow) {
								System.Drawing.Color c1 = System.Drawing.Color.FromArgb(alpha, colors[serieCounter2]);
								System.Drawing.Color c2 = System.Drawing.Color.White;
								b = ChartBrushes.LINEARV(left ,ImgHeight - GraphBottomMargin - serieHeigth,
									left + halfImgWitdh /2,
									serieHeigth + zeroShift + 1, c1, c2); 
							} else {
								b = ChartBrushes.SOLID(System.Drawing.Color.FromArgb(alpha, colors[serieCounter2])); 
							}
				
							string valString = Util.fToString(serieRealValues[i] + ZeroShift);
							int w2 = (int) graph.MeasureString(valString, CategoryFont).Width;
							int h2 = (int) CategoryFont.GetHeight();
							// Passes 0 and 1 walk consecutive points using px and py, which hold
							// the previous point's x and height; the first point only seeds them.
							if (w == 0 || w == 1) {
								if (i == 0) {
									px = left;
									py = serieHeigth;
								}else{
									if (w == 1) {
										if(drawValues){
											graph.FillEllipse(ChartBrushes.SOLID(colors[serieCounter2]), px + (halfImgWitdh - 6) /2 -3, ImgHeight - GraphBottomMargin - py - 3 , 6, 6);
											graph.DrawEllipse(new Pen( ChartBrushes.SOLID(System.Drawing.Color.Black)), px + (halfImgWitdh - 6) /2 -3, ImgHeight - GraphBottomMargin - py - 3 , 6, 6);													
										}
									} else {
										// Pass 0 adds one segment from the previous point to this
										// one, so a single point adds no segment.
										gpath.AddLine( px + (halfImgWitdh-6)/2, ImgHeight - GraphBottomMargin - py , left + (halfImgWitdh-6)/2, ImgHeight - GraphBottomMargin - serieHeigth);
									}
									px = left;
									py = serieHeigth;
								}
							}
							if (w == 1) {
								if(drawValues){
									graph.FillEllipse(ChartBrushes.SOLID(colors[serieCounter2]), left + (halfImgWitdh - 6) /2 -3, ImgHeight - GraphBottomMargin - serieHeigth - 3 , 6, 6);
									graph.DrawEllipse(new Pen( ChartBrushes.SOLID(System.Drawing.Color.Black)), left + (halfImgWitdh - 6) /2 -3, ImgHeight - GraphBottomMargin - serieHeigth - 3 , 6, 6);													
								}
							}
							if (w == 2) {
								if(drawValues){
									// Labels sit 5 pixels above their point.
									graph.DrawString(valString, CategoryFont, ChartBrushes.SOLID(CategoryColor), left + (halfImgWitdh/2) - (w2 /2), ImgHeight - GraphBottomMargin - serieHeigth - h2 - 5) ;
								}
							}
						}
						if (w==0){
							// DrawCurve needs at least two points, which is why PointCount is
							// checked; otherwise the straight path is drawn.
							if (isSmoth && gpath.PointCount > 1) {
								graph.DrawCurve(new Pen(ChartBrushes.SOLID(colors[serieCounter2]),2), gpath.PathPoints);
							}else{							
								graph.DrawPath(new Pen(ChartBrushes.SOLID(colors[serieCounter2]),2), gpath);
							}
						}
					}
				}
				serieCounter2++;
			}
			drawLabelBox();	
			return bitmap;
		}
	}
}
