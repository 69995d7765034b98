/*
 * Renders one cone per series and category, placed side by side within each category column. The
 * slot width comes from the plot width after reserving 25 pixels per series. A quarter of that
 * width becomes the height of the base ellipse and is also handed to drawAxis and drawLabelBox.
 * Each cone is a base ellipse plus a triangle rising to a point at the value's height; values
 * below the zero line point downward instead.
 */
using System.Drawing;


namespace GXChartNETLib
{
	public class ConeChart : ChartBase
	{
		public ConeChart()
		{
			alpha = 255;
			isStacked = false;
		}

		
		
		public override Bitmap getImage() {
			if (ImgHeight == 0) {
				ImgHeight = 350;
			}
			if (ImgWidth == 0) {
				ImgWidth = 600;
			}
			recalculateAreas();
			int serieCounter = Series.Length;
			int cilinderWidth = 25;
			int itemCounter = Categories.Length == 0 ? 1 : Categories.Length;
			// This is the slot width per cone. A plot width of 500 with 2 series and 4 categories
			// gives (500 - 50) / 8 = 56, so radioWidth is 14 and each base ellipse is 56 / 2 + 14
			// = 42 pixels wide.
			int idealGraphWidth = (this.graphWitdh -	 serieCounter * cilinderWidth)/(serieCounter * itemCounter);
			int radioWidth = idealGraphWidth / 4;
			drawBackground();			
			drawAxis(radioWidth);
			drawBorder();
			drawTittle();


			int minGraphWitdh = graphWitdh / itemCounter;
			int j = 0;
			foreach (GxChart.GXChartSerie serie in Series) {
				decimal top = Util.getTopScale(Mayor);
				decimal[] serieValues = serie.getNormalizedValues(top);
				decimal[] serieRealValues = serie.getValuesAsF();
				for ( int i = 0 ; i < serieValues.Length ; i++){
					int left = 0;
					int serieHeigth = 0;
					// Each cone starts half of the 25-pixel gap into its category column and
					// shifts right by one slot per series.
					left = cilinderWidth/2 + GraphLeftMargin + (i * minGraphWitdh) + (j * idealGraphWidth);
					serieHeigth = (int) (serieValues[i] *( decimal)graphHeight);
					int zeroShift = (int) ((( float) this.ZeroShift/( float) top) * graphHeight);
					int min = zeroShift > 0 ? zeroShift : 0;
					System.Drawing.Brush greenBrush = drawShadow ? 
						ChartBrushes.LINEARV(left + radioWidth/2 ,ImgHeight - GraphBottomMargin - serieHeigth - radioWidth,
						idealGraphWidth/2 + radioWidth +10,
						serieHeigth + radioWidth + 10, System.Drawing.Color.FromArgb(alpha, colors[j]), System.Drawing.Color.FromArgb((int)(colors[j].R/1.5), (int)(colors[j].G /1.5), (int)(colors[j].B /1.5)))
						:
						ChartBrushes.SOLID(
						System.Drawing.Color.FromArgb(alpha, colors[j])
						);
				

					if (serieHeigth + zeroShift > 0) {
						// With shadow on, dividing each channel by 1.5 fades the gradient to two
						// thirds of the series colour.
						greenBrush = drawShadow ? ChartBrushes.LINEARH(left + radioWidth/2 ,ImgHeight - GraphBottomMargin - serieHeigth - radioWidth/2,
							idealGraphWidth/2 + radioWidth,
							serieHeigth + zeroShift +1 - min, System.Drawing.Color.FromArgb(alpha, colors[j]), System.Drawing.Color.FromArgb((int)(colors[j].R/1.5), (int)(colors[j].G /1.5), (int)(colors[j].B /1.5)))
							:
							ChartBrushes.SOLID(
							System.Drawing.Color.FromArgb(alpha, colors[j])
							);

						// For an upward cone the base ellipse is drawn first, then the triangle
						// from the ellipse's middle line up to the apex, so the triangle covers
						// the upper half of the ellipse.
						graph.FillEllipse(greenBrush, left + radioWidth/2, 
							ImgHeight - GraphBottomMargin - radioWidth  + zeroShift - min,
							idealGraphWidth/2 + radioWidth, radioWidth);
						graph.FillPolygon(greenBrush, new Point[]{
							new Point(left + radioWidth/2,zeroShift - min + ImgHeight - GraphBottomMargin - radioWidth/2   ),
							new Point(left + radioWidth/2 + (idealGraphWidth/2 + radioWidth)/2,ImgHeight - GraphBottomMargin - serieHeigth - radioWidth/2 ),
							new Point((left + radioWidth/2 + idealGraphWidth/2 + radioWidth),zeroShift - min + ImgHeight - GraphBottomMargin - radioWidth/2 )});
					} else {
						// For a downward cone the apex sits serieHeigth below the base line
						// because the zeroShift terms cancel. The base ellipse is drawn afterwards
						// in solid colour so it caps the wide end.
						greenBrush = drawShadow ? ChartBrushes.LINEARD(left + radioWidth/2,
							ImgHeight - GraphBottomMargin + zeroShift - radioWidth/2,
							idealGraphWidth/2 + radioWidth,
							-1*zeroShift - serieHeigth + 1 , System.Drawing.Color.FromArgb(alpha, colors[j]), System.Drawing.Color.FromArgb((int)(colors[j].R/1.5), (int)(colors[j].G /1.5), (int)(colors[j].B /1.5)))
							:
							ChartBrushes.SOLID(
							System.Drawing.Color.FromArgb(alpha, colors[j])
							);
						graph.FillPolygon(greenBrush, new Point[]{
							new Point(left + radioWidth/2,ImgHeight - GraphBottomMargin + zeroShift - radioWidth/2),
							new Point(left + radioWidth/2 + (idealGraphWidth/2 + radioWidth)/2,ImgHeight - GraphBottomMargin - radioWidth/2 + zeroShift  + zeroShift * -1 - serieHeigth ),
							new Point(left + radioWidth/2 + idealGraphWidth/2 + radioWidth,ImgHeight - GraphBottomMargin + zeroShift - radioWidth/2 )});

						graph.FillEllipse(ChartBrushes.SOLID(System.Drawing.Color.FromArgb(alpha, colors[j])), left + radioWidth/2,
							ImgHeight - GraphBottomMargin - radioWidth + zeroShift,
							idealGraphWidth/2 + radioWidth, radioWidth);
					}
					// Raising the label by radioWidth keeps it clear of the apex and the ellipse.
					serieHeigth+=radioWidth;
					string valString = Util.fToString(serieRealValues[i] + ZeroShift);
					SizeF measure = graph.MeasureString(valString, CategoryFont);
					int w = (int) measure.Width;
					int h = (int) CategoryFont.GetHeight();
					if(drawValues){
						graph.DrawString(valString, CategoryFont, ChartBrushes.SOLID(CategoryColor), left + (idealGraphWidth/2)  - (w /2), ImgHeight - GraphBottomMargin - serieHeigth - h ) ;
					}
				}
				j++;
			}
			drawLabelBox(radioWidth);
			return bitmap;
		}
	}
}
