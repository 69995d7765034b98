using System;
using System.Drawing;


namespace GXChartNETLib
{
	/// <summary>
	/// Pie chart: one pie per series side by side, a slice per category. Slices take colors[c+1]
	/// for category c, as the pie legend does.
	/// </summary>
	public class PieChart : ChartBase
	{
		private bool is3D;
		private bool doughnut;

		public PieChart() : this(false, false)
		{
		}

		public PieChart(bool is3D) : this(is3D, false)
		{
		}

		/// <summary>
		/// is3D draws the pie tilted with a side of depth; doughnut leaves a hole of half the size.
		/// </summary>
		public PieChart(bool is3D, bool doughnut)
		{
			alpha = 255;
			this.is3D = is3D;
			this.doughnut = doughnut;
		}

		public override Bitmap getImage() {
			if (ImgHeight == 0) {
				ImgHeight = 350;
			}
			if (ImgWidth == 0) {
				ImgWidth = 600;
			}
			recalculateAreasPie();
			drawBackground();
			drawBorder();
			drawTittle(false);

			int serieCounter = Series.Length == 0 ? 1 : Series.Length;
			int slot = graphWitdh / serieCounter;
			int depth = is3D ? graphHeight / 10 : 0;
			int avail = graphHeight - depth - 10;
			// A 3D pie is half as high as it is wide.
			int w = slot - 20;
			int h = is3D ? w / 2 : w;
			if (h > avail) {
				h = avail;
				w = is3D ? h * 2 : h;
			}
			int k = 0;
			foreach (GxChart.GXChartSerie serie in Series) {
				decimal[] values = serie.getValuesAsF();
				decimal total = 0;
				foreach (decimal v in values)
					total += v;
				int x = GraphLeftMargin + k * slot + (slot - w) / 2;
				int y = GraphTopMargin + (avail - h) / 2;
				if (total > 0) {
					// The side of a 3D pie is the slices drawn darker from the bottom up.
					for (int d = depth; d > 0; d--)
						drawSlices(values, total, x, y + d, w, h, 0.6);
					drawSlices(values, total, x, y, w, h, 1);
					if (doughnut) {
						graph.FillEllipse(ChartBrushes.SOLID(ImgBGColor1), x + w / 4, y + h / 4, w / 2, h / 2);
						graph.DrawEllipse(new Pen(ChartBrushes.SOLID(borderColor)), x + w / 4, y + h / 4, w / 2, h / 2);
					}
					float start = -90;
					for (int c = 0; c < values.Length; c++) {
						float sweep = (float)(values[c] * 360 / total);
						if (skipZero && values[c] == 0)
							continue;
						// Value and map area sit at three quarters of the radius in the middle of
						// the slice, between a doughnut's hole and its edge.
						double mid = (start + sweep / 2) * Math.PI / 180;
						int cx = x + w / 2 + (int)(Math.Cos(mid) * w * 3 / 8);
						int cy = y + h / 2 + (int)(Math.Sin(mid) * h * 3 / 8);
						string catName = Categories.Length > c ? Categories[c] : "";
						string valString = Util.fToString(values[c]);
						AddCircleMap(cx, cy, Math.Min(w, h) / 8, serie.getName(), catName, valString);
						if (drawValues) {
							SizeF size = graph.MeasureString(valString, CategoryFont);
							graph.DrawString(valString, CategoryFont, ChartBrushes.SOLID(CategoryColor), cx - size.Width / 2, cy - size.Height / 2);
						}
						start += sweep;
					}
				}
				// With more than one pie, each is named under it.
				if (Series.Length > 1) {
					SizeF size = graph.MeasureString(serie.getName(), CategoryFont);
					graph.DrawString(serie.getName(), CategoryFont, ChartBrushes.SOLID(CategoryColor), x + w / 2 - size.Width / 2, y + h + depth + 2);
				}
				k++;
			}
			drawLabelBoxPie();
			return bitmap;
		}

		/// <summary>
		/// Fills and outlines the slices from twelve o'clock clockwise, colours scaled by shade.
		/// </summary>
		private void drawSlices(decimal[] values, decimal total, int x, int y, int w, int h, double shade)
		{
			float start = -90;
			Pen p = new Pen(ChartBrushes.SOLID(borderColor), borderWidth);
			for (int c = 0; c < values.Length; c++) {
				float sweep = (float)(values[c] * 360 / total);
				if (sweep > 0) {
					Color col = colors[c + 1];
					col = Color.FromArgb(alpha, (int)(col.R * shade), (int)(col.G * shade), (int)(col.B * shade));
					Brush b = drawShadow ?
						ChartBrushes.LINEARD(x, y, w, h, col, Color.FromArgb(alpha, (int)(col.R * .5), (int)(col.G * .5), (int)(col.B * .5)))
						:
						ChartBrushes.SOLID(col);
					graph.FillPie(b, x, y, w, h, start, sweep);
					// The darker side is not outlined, so only the top's edges show.
					if (shade == 1)
						graph.DrawPie(p, x, y, w, h, start, sweep);
				}
				start += sweep;
			}
		}
	}
}
