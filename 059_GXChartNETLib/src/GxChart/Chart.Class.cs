namespace GxChart
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Globalization;
	using System.IO;
	using System.Xml;
	using GXChartNETLib;

	/// <summary>
	/// The chart the web service fills: it keeps the type, texts, size, properties, categories and
	/// series it is given, and getGraph draws them with the chart the factory makes for the type.
	/// </summary>
	public class Chart
	{
		/// <summary>
		/// Type names setType accepts besides the factory's numbers.
		/// </summary>
		private static Hashtable typeNames = new Hashtable();

		static Chart()
		{
			string[] names = {"BAR","1", "BAR3D","2", "LINE","3", "AREA","5", "PIE","6", "PIE3D","7", "DOUGHNUT","8",
				"DOUGHNUT3D","9", "STACKEDBAR","10", "STACKEDAREA","11", "SMOOTHLINE","12", "STACKEDAREA100","13",
				"STACKEDBAR100","14", "BARLINE","16", "SMOOTHBARLINE","17", "COLUMN","18", "COLUMN3D","19",
				"STACKEDCOLUMN","20", "STACKEDCOLUMN100","21", "CYLINDER","22", "CONE","23", "RADAR","24",
				"SMOOTHRADAR","25", "RADARAREA","26", "SPIDER","27", "SMOOTHSPIDER","28", "SPIDERAREA","29"};
			for (int i = 0; i < names.Length; i += 2)
				typeNames[names[i]] = int.Parse(names[i + 1]);
		}

		private string name;
		private int type = -1;
		private string tittle = "", domainLabel = "", rangeLabel = "";
		private int height, width;
		private ArrayList properties = new ArrayList();
		private GXChartCategories categories = new GXChartCategories();
		private ArrayList series = new ArrayList();
		private IChart chart;
		private Bitmap image;

		public Chart(string name)
		{
			this.name = name;
		}

		/// <summary>
		/// Reads categories and series from chart XML, given as the text itself or as a file path or
		/// URL to load it from:
		/// &lt;GxChart&gt;&lt;Categories&gt;&lt;Category&gt;Q1&lt;/Category&gt;...&lt;/Categories&gt;
		/// &lt;Series&gt;&lt;Serie&gt;&lt;Name&gt;Sales&lt;/Name&gt;&lt;Values&gt;&lt;Value&gt;10&lt;/Value&gt;...&lt;/Values&gt;&lt;/Serie&gt;...&lt;/Series&gt;&lt;/GxChart&gt;
		/// Values are written with a dot for decimals. A document with a DTD is refused.
		/// </summary>
		public void fromXML(string source)
		{
			XmlDocument doc = new XmlDocument();
			XmlReaderSettings settings = new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null };
			if (source.TrimStart().StartsWith("<"))
				doc.Load(XmlReader.Create(new StringReader(source), settings));
			else
				using (XmlReader reader = XmlReader.Create(source, settings))
					doc.Load(reader);
			foreach (XmlNode cat in doc.SelectNodes("//Categories/*"))
				addCategory(cat.InnerText);
			foreach (XmlNode node in doc.SelectNodes("//Series/*"))
			{
				GXChartSerie s = new GXChartSerie();
				XmlNode n = node.SelectSingleNode("Name");
				s.setName(n != null ? n.InnerText : "");
				foreach (XmlNode v in node.SelectNodes("Values/*"))
					s.addValue(decimal.Parse(v.InnerText.Trim(), NumberStyles.Number, CultureInfo.InvariantCulture));
				addSerie(s);
			}
		}

		/// <summary>
		/// Properties are kept in order and handed to the chart when it is drawn.
		/// </summary>
		public void addProperty(string key, object value)
		{
			properties.Add(new DictionaryEntry(key, value));
		}

		/// <summary>
		/// A factory type number ("6") or one of the type names ("PIE"), case-insensitive.
		/// </summary>
		public void setType(string type)
		{
			int t;
			if (type != null && int.TryParse(type.Trim(), out t))
				this.type = t;
			else
			{
				object n = type == null ? null : typeNames[type.Trim().ToUpper()];
				this.type = n == null ? -1 : (int)n;
			}
		}

		public void setTittle(string tittle)
		{
			this.tittle = tittle;
		}

		public void setDomainLabel(string domLabel)
		{
			this.domainLabel = domLabel;
		}

		public void setRangeLabel(string ranLabel)
		{
			this.rangeLabel = ranLabel;
		}

		public void setHeight(int height)
		{
			this.height = height;
		}

		public void setWidth(int width)
		{
			this.width = width;
		}

		public void addCategory(string catName)
		{
			categories.addCategory(catName);
		}

		public void addSerie(GXChartSerie serie)
		{
			series.Add(serie);
		}

		/// <summary>
		/// Draws the chart. A type the factory does not know gets the factory's default chart, as
		/// IChartFactory.getChart(type) promises.
		/// </summary>
		public void getGraph()
		{
			ChartFactory factory = new ChartFactory();
			chart = factory.getChart(type);
			if (chart == null)
				chart = factory.getChart();
			chart.setTittle(tittle);
			chart.setDomainLabel(domainLabel);
			chart.setRangeLabel(rangeLabel);
			chart.setHeight(height);
			chart.setWidth(width);
			chart.setCategories(categories);
			foreach (GXChartSerie s in series)
				chart.addSerie(s);
			foreach (DictionaryEntry p in properties)
				chart.addProperty((string)p.Key, p.Value);
			image = chart.getImage();
		}

		/// <summary>
		/// The image getGraph drew; null before it.
		/// </summary>
		public Bitmap getImage()
		{
			return image;
		}

		public string GetHtmlMap()
		{
			return chart == null ? "" : chart.GetHtmlMap();
		}

		public string GetHtmlCategoryMap()
		{
			return chart == null ? "" : chart.GetHtmlCategoryMap();
		}
	}
}
