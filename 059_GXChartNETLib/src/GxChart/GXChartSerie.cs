namespace GxChart
{
	using System.Collections;

	/// <summary>
	/// One data series of a chart: a name and its values, one per category.
	/// </summary>
	public class GXChartSerie
	{
		private string name = "";
		private ArrayList values = new ArrayList();

		public GXChartSerie()
		{
		}

		public void setName(string name)
		{
			this.name = name;
		}

		public string getName()
		{
			return name;
		}

		public void addValue(decimal value)
		{
			values.Add(value);
		}

		/// <summary>
		/// The values as a new array; setting it replaces them (the charts write shifted values back).
		/// </summary>
		public decimal[] Values
		{
			get { return (decimal[])values.ToArray(typeof(decimal)); }
			set { values = new ArrayList(value); }
		}

		public decimal[] getValuesAsF()
		{
			return Values;
		}

		/// <summary>
		/// Each value divided by Factor, the top of the scale, so a full-height value gives 1.
		/// </summary>
		public decimal[] getNormalizedValues(decimal Factor)
		{
			decimal[] r = Values;
			for (int i = 0; i < r.Length; i++)
				r[i] = r[i] / Factor;
			return r;
		}

		/// <summary>
		/// The largest value; 0 for an empty series.
		/// </summary>
		public decimal getMayor()
		{
			if (values.Count == 0)
				return 0;
			decimal mayor = (decimal)values[0];
			foreach (decimal v in values)
				if (v > mayor)
					mayor = v;
			return mayor;
		}

		/// <summary>
		/// The smallest value; 0 for an empty series.
		/// </summary>
		public decimal getMenor()
		{
			if (values.Count == 0)
				return 0;
			decimal menor = (decimal)values[0];
			foreach (decimal v in values)
				if (v < menor)
					menor = v;
			return menor;
		}
	}
}
