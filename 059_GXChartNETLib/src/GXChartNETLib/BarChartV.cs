/*
 * Renders grouped vertical bars, with one bar per series side by side in each category column;
 * values below the zero line are drawn downward from it. Series form the outer loop, so all bars
 * of one series are drawn before the next series starts. Each bar is filled, outlined, passed to
 * AddRectMap and optionally labelled with its value plus ZeroShift.
 */
using System.Drawing;


namespace GXChartNETLib
{
	public class BarChartV : ChartBase
	{
		public BarChartV()
		{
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

			int serieCounter = Series.Length;
			int itemCounter = Categories.Length == 0 ? 1 : Categories.Length;
			int idealGraphWidth = graphWitdh / itemCounter;

			int margin = idealGraphWidth / 20;
			// This is the bar width. A column of 125 with a margin of 6 and 3 series gives 119 / 3
			// - 6 = 33 pixels.
			int halfImgWitdh = (idealGraphWidth - margin) /  serieCounter - margin ;
			int serieCounter2 = 0;
			foreach (GxChart.GXChartSerie serie in Series) {
				decimal top = Util.getTopScale(Mayor);
					
				// This converts ZeroShift into the pixel offset of the zero line. min keeps only a
				// positive offset, which is used to trim upward bars.
				int zeroShift = (int) ((( float) this.ZeroShift/( float) top) * graphHeight);
				int min = zeroShift > 0 ? zeroShift : 0;

				decimal[] serieValues = serie.getNormalizedValues(top);
				decimal[] serieRealValues = serie.getValuesAsF();
				
				for ( int i = 0 ; i < serieValues.Length ; i++){
					string catName = Categories.Length > i ? Categories[i] : "";
					int left = margin + GraphLeftMargin + (i * idealGraphWidth) + (serieCounter2 * (halfImgWitdh + margin));
					int serieHeigth = (int) (serieValues[i] *( decimal)graphHeight);
					string valString = Util.fToString(serieRealValues[i] + ZeroShift);
					// A bar whose end lands exactly on the zero line is not drawn, but its label
					// still is.
					if (serieHeigth + zeroShift != 0 ) {
						System.Drawing.Brush greenBrush = drawShadow ? 
							ChartBrushes.LINEARH(left ,serieHeigth,
							halfImgWitdh,
							serieHeigth + zeroShift, System.Drawing.Color.FromArgb(alpha, colors[serieCounter2]), System.Drawing.Color.FromArgb((int)(colors[serieCounter2].R * .5), (int)(colors[serieCounter2].G * .5), (int)(colors[serieCounter2].B * .5)))
							:
							ChartBrushes.SOLID(
							System.Drawing.Color.FromArgb(alpha, colors[serieCounter2])
							);
					
						if(serieHeigth + zeroShift > 0){
							Rectangle r = new Rectangle(left ,ImgHeight - GraphBottomMargin - serieHeigth,
								halfImgWitdh,
								serieHeigth + zeroShift - min);
							graph.FillRectangle(greenBrush, r);
							graph.DrawRectangle(new Pen( ChartBrushes.SOLID(System.Drawing.Color.Black)), r); 
							AddRectMap(r, serie.getName(),catName,valString,i+1);
						}else{
							// A downward bar starts at the zero line and extends by the distance
							// below it.
							Rectangle lastRect =new Rectangle(left ,ImgHeight - GraphBottomMargin + zeroShift,
								halfImgWitdh,
								-1 * zeroShift - serieHeigth + min);
							graph.FillRectangle(greenBrush, lastRect);
							graph.DrawRectangle(new Pen( ChartBrushes.SOLID(System.Drawing.Color.Black)), lastRect); 
							AddRectMap(lastRect, serie.getName(),catName,valString,i+1);
						}
					}
	
					int w = (int) graph.MeasureString(valString, CategoryFont).Width;
					int h = (int) CategoryFont.GetHeight();
					// Below the zero line the label drops its height offset, so the text starts at
					// the lower end of the bar.
					if (serieHeigth + zeroShift < 0) {
						h = 0 ;
					}
					if(drawValues ){
						graph.DrawString(valString, CategoryFont, ChartBrushes.SOLID(CategoryColor), left + (halfImgWitdh/2) - (w /2), ImgHeight - GraphBottomMargin - serieHeigth - h + 0) ;
					}
				}
				serieCounter2++;
				
			}
			drawLabelBox();

			return bitmap;
		}
	}
}
