using System.Collections;
using System.Drawing;


namespace GXChartNETLib
{
	/// <summary>
	/// Line chart: each series is a line through one point per category, drawn at the middle of
	/// the category's slot, with a marker and the value at each point.
	/// </summary>
	public class LineChart : ChartBase
	{
		bool isSmoth = false;
		public LineChart()
		{
			alpha = 255;
		}
		/// <summary>
		/// si es soothed o no
		/// </summary>
		public LineChart(bool smoth)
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

			int itemCounter = Categories.Length == 0 ? 1 : Categories.Length;
			int idealGraphWidth = graphWitdh / itemCounter;
			decimal top = Util.getTopScale(Mayor);
			// Three passes over all series: lines, then markers, then value texts, so markers and
			// texts of every series lie above all the lines.
			for (int w = 0; w < 3; w++) {
				int serieCounter = 0;
				foreach (GxChart.GXChartSerie serie in Series) {
					decimal[] serieValues = serie.getNormalizedValues(top);
					decimal[] serieRealValues = serie.getValuesAsF();
					ArrayList points = new ArrayList();
					for (int i = 0; i < serieValues.Length; i++) {
						// skipzero leaves zero values out; the line joins the points beside them.
						if (skipZero && serieRealValues[i] + ZeroShift == 0)
							continue;
						int left = GraphLeftMargin + (i * idealGraphWidth) + (idealGraphWidth / 2);
						int y = ImgHeight - GraphBottomMargin - (int)(serieValues[i] * (decimal)graphHeight);
						string catName = Categories.Length > i ? Categories[i] : "";
						string valString = Util.fToString(serieRealValues[i] + ZeroShift);
						if (w == 0) {
							points.Add(new Point(left, y));
						}
						if (w == 1) {
							if (drawValues) {
								graph.FillEllipse(ChartBrushes.SOLID(colors[serieCounter]), left - 3, y - 3, 6, 6);
								graph.DrawEllipse(new Pen(ChartBrushes.SOLID(Color.Black)), left - 3, y - 3, 6, 6);
							}
							AddCircleMap(left, y, 3, serie.getName(), catName, valString);
						}
						if (w == 2 && drawValues) {
							int w2 = (int)graph.MeasureString(valString, CategoryFont).Width;
							int h2 = (int)CategoryFont.GetHeight();
							graph.DrawString(valString, CategoryFont, ChartBrushes.SOLID(CategoryColor), left - (w2 / 2), y - h2 - 5);
						}
					}
					if (w == 0 && points.Count > 1) {
						Point[] line = (Point[])points.ToArray(typeof(Point));
						Pen pen = new Pen(ChartBrushes.SOLID(Color.FromArgb(alpha, colors[serieCounter])), 2);
						// The smoothed variant draws a cardinal curve through the points.
						if (isSmoth) {
							graph.DrawCurve(pen, line);
						} else {
							graph.DrawLines(pen, line);
						}
					}
					serieCounter++;
				}
			}
			drawLabelBox();
			return bitmap;
		}
	}
}
