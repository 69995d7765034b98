/*
 * Maps numeric chart type codes to new chart objects. The parameterless getChart uses the code
 * stored by setChartType, which starts as 2 (BarChart3D). A code with no case yields null, so
 * callers must check the result. Codes 3 and 4 both produce a plain LineChart.
 */
using GxChart;

namespace GXChartNETLib
{
	public class ChartFactory :  IChartFactory
	{
		private int type = 2;

		public ChartFactory()
		{
		}

		public IChart getChart(){
			return getChart(this.type);
		}

		/// <summary>
		/// Each call builds a fresh instance; nothing is cached between calls.
		/// </summary>
		public IChart getChart(int type){
			switch(type){
				case 27:
					return new Radar(false, false, true);
				case 29:
					return new Radar(false, true, true);
				case 28:
					return new Radar(true, true, true);
				case 25:
					return new Radar(true, false);
				case 26:
					return new Radar(false, true);
				case 24:
					return new Radar();
				case 16:
					return new BarLineChart();
				case 17:
					return new BarLineChart(true);
				case 12:
					return new LineChart(true);				
				case 1:
					return new BarChart();
				case 2:
					return new BarChart3D();
				case 3:
					return new LineChart();
				case 4:
					return new LineChart();				
				case 5:
					return new AreaChart();
				case 11:
					return new AreaChartStack();
				case 13:
					return new AreaChartStack(true);
				case 6:
					return new PieChart();
				case 7:
					return new PieChart(true);
				case 8:
					return new PieChart(false, true);
				case 9:
					return new PieChart(true, true);
				case 10:
					return new BarChartStack();
				case 14:
					return new BarChartStack(true);
				case 18:
					return new BarChartV();
				case 19:
					return new BarChart3DV();
				case 20:
					return new BarChartStackV();
				case 21:
					return new BarChartStackV(true);
				case 22:
					return new CylinderChart();
				case 23:
					return new ConeChart();
				default:
					return null;
			}
		}

		/// <summary>
		/// This only stores the code; the chart is created at the next parameterless getChart call.
		/// </summary>
		public  void setChartType(int type){
			this.type = type;
		}
	}
}
