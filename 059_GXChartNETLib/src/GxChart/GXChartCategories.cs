namespace GxChart
{
	using System.Collections;

	/// <summary>
	/// The category names of a chart, in order.
	/// </summary>
	public class GXChartCategories
	{
		private ArrayList names = new ArrayList();

		public void addCategory(string name)
		{
			names.Add(name);
		}

		public string[] getNamesAsStr()
		{
			return (string[])names.ToArray(typeof(string));
		}
	}
}
