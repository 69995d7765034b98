/*
 * Renders one cylinder per series and category, laid out like the cone chart: 25 pixels are
 * reserved per series, each cylinder gets a slot width, and a quarter of that is the ellipse
 * height. Each cylinder is a base ellipse, a rectangular body and a top ellipse, drawn in that
 * order so the solid top ellipse caps the gradient body. Values below the zero line grow downward.
 * Each body rectangle is passed to AddRectMap with the series name, category and value.
 */
using System.Drawing;


namespace GXChartNETLib
{
	public class CylinderChart : ChartBase
	{
		public CylinderChart()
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
			// This is the slot width. A plot width of 500 with 2 series and 4 categories gives
			// (500 - 50) / 8 = 56, so radioWidth is 14 and the body is 42 pixels wide.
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
					left = cilinderWidth/2 + GraphLeftMargin + (i * minGraphWitdh) + (j * idealGraphWidth);
					serieHeigth = (int) (serieValues[i] *( decimal)graphHeight);
					int zeroShift = (int) ((( float) this.ZeroShift/( float) top) * graphHeight);
					int min = zeroShift > 0 ? zeroShift : 0;
					// With shadow on, the gradient runs horizontally and fades each channel to two
					// thirds, which shades the body from one side to the other.
					System.Drawing.Brush greenBrush = drawShadow ? 
						ChartBrushes.LINEARH(left + radioWidth/2 ,ImgHeight - GraphBottomMargin - serieHeigth - radioWidth,
						idealGraphWidth/2 + radioWidth +10,
						serieHeigth + radioWidth + 10, System.Drawing.Color.FromArgb(alpha, colors[j]), System.Drawing.Color.FromArgb((int)(colors[j].R/1.5), (int)(colors[j].G /1.5), (int)(colors[j].B /1.5)))
						:
						ChartBrushes.SOLID(
						System.Drawing.Color.FromArgb(alpha, colors[j])
						);
				

					string catName = Categories.Length > i ? Categories[i] : "";
					string valString = Util.fToString(serieRealValues[i] + ZeroShift);
					// The body's top edge lies on the centre line of the top ellipse, so the cap
					// sits half above the body and half over it.
					if (serieHeigth + zeroShift > 0) {
						graph.FillEllipse(greenBrush, left + radioWidth/2, 
							ImgHeight - GraphBottomMargin - radioWidth  + zeroShift - min,
							idealGraphWidth/2 + radioWidth, radioWidth);
						graph.FillRectangle(greenBrush, left + radioWidth/2,
							ImgHeight - GraphBottomMargin - serieHeigth - radioWidth/2,
							idealGraphWidth/2 + radioWidth,
							serieHeigth + zeroShift - min);
						graph.FillEllipse(ChartBrushes.SOLID(System.Drawing.Color.FromArgb(alpha, colors[j])), left + radioWidth/2, 
							ImgHeight - GraphBottomMargin - radioWidth - serieHeigth,
							idealGraphWidth/2 + radioWidth, radioWidth);
						AddRectMap( new Rectangle(left + radioWidth/2, 
							ImgHeight - GraphBottomMargin - serieHeigth - radioWidth/2,
							idealGraphWidth/2 + radioWidth,
							serieHeigth + zeroShift - min),  serie.getName(),catName,valString, i);
					} else {
						// Below the zero line the gradient ellipse marks the far end, and the
						// solid ellipse at the zero line is drawn last, so the near end shows as
						// the cap.
						graph.FillEllipse(greenBrush, left + radioWidth/2,
							ImgHeight - GraphBottomMargin - radioWidth + zeroShift + zeroShift * -1 - serieHeigth,
							idealGraphWidth/2 + radioWidth, radioWidth);
						graph.FillRectangle(greenBrush, left + radioWidth/2,
							ImgHeight - GraphBottomMargin +  zeroShift - radioWidth/2,
							idealGraphWidth/2 + radioWidth,
							-1*zeroShift - serieHeigth);
						graph.FillEllipse(ChartBrushes.SOLID(System.Drawing.Color.FromArgb(alpha, colors[j])), left + radioWidth/2,
							ImgHeight - GraphBottomMargin - radioWidth + zeroShift,
							idealGraphWidth/2 + radioWidth, radioWidth);
						AddRectMap( new Rectangle(left + radioWidth/2,
							ImgHeight - GraphBottomMargin +  zeroShift - radioWidth/2,
							idealGraphWidth/2 + radioWidth,
							-1*zeroShift - serieHeigth), serie.getName(),catName,valString,i );
					}
					// Adding half an ellipse height puts the top of the label on the cap's centre
					// line.
					serieHeigth+=radioWidth/2;
					SizeF measure = graph.MeasureString(valString, CategoryFont);
					int w = (int) measure.Width;
					int h = (int) CategoryFont.GetHeight();
					if(drawValues){
						graph.DrawString(valString, CategoryFont, ChartBrushes.SOLID(CategoryColor), left + (idealGraphWidth/2) - (w /2), ImgHeight - GraphBottomMargin - serieHeigth ) ;
					}
				}
				j++;
			}
			drawLabelBox(radioWidth);
			return bitmap;
		}
	}
}
