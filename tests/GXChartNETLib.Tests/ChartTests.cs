/*
 * Draws charts with GxChart into bitmaps and checks their sizes, series colours and HTML image
 * maps, then calls the web chart service and chart page. Draw builds the same three categories and
 * two series (Sales added before Costs) each time. It turns off shadow, transparency, logo and
 * legend so that exact-colour checks see the plain fills. Every test calls getGraph before it
 * reads getImage or an HTML map.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Text.RegularExpressions;
using System.Web;
using GxChart;
using GXChartNETLib;
using Xunit;

public class ChartTests
{
	static GXChartSerie Serie(string name, params decimal[] values)
	{
		GXChartSerie s = new GXChartSerie();
		s.setName(name);
		foreach (decimal v in values)
			s.addValue(v);
		return s;
	}

	/// <summary>Two series over three categories, drawn flat (no shading, opaque) without legend and logo.</summary>
	static Chart Draw(string type, GXChartSerie costs = null, GXChartSerie sales = null)
	{
		Chart ch = new Chart("test");
		foreach (string c in new[] { "Q1", "Q2", "Q3" })
			ch.addCategory(c);
		ch.addSerie(sales ?? Serie("Sales", 10, 25, 17));
		ch.addSerie(costs ?? Serie("Costs", 8, 12, 20));
		ch.addProperty("shadow", 0);
		ch.addProperty("alpha", 255);
		ch.addProperty("logo", "0");
		ch.addProperty("legend", "none");
		ch.setType(type);
		ch.setWidth(500);
		ch.setHeight(320);
		ch.getGraph();
		return ch;
	}

	/// <summary>
	/// An exact ARGB match over every pixel. Blended edge pixels never match, but any solid fill in
	/// the colour does.
	/// </summary>
	static bool HasPixel(Bitmap b, Color c)
	{
		for (int x = 0; x < b.Width; x++)
			for (int y = 0; y < b.Height; y++)
				if (b.GetPixel(x, y).ToArgb() == c.ToArgb())
					return true;
		return false;
	}

	[Fact]
	public void ReadmeExampleWritesBarAndPiePng()
	{
		string dir = Path.Combine(Path.GetTempPath(), "gxchart-readme");
		Directory.CreateDirectory(dir);
		// README example (with the files written to dir)
		foreach (var type in new[] { "BAR", "PIE" }) {
			var chart = new GxChart.Chart("example");
			chart.addCategory("Q1"); chart.addCategory("Q2"); chart.addCategory("Q3");
			var sales = new GxChart.GXChartSerie(); sales.setName("Sales");
			sales.addValue(10); sales.addValue(25); sales.addValue(17); chart.addSerie(sales);
			var costs = new GxChart.GXChartSerie(); costs.setName("Costs");
			costs.addValue(8); costs.addValue(12); costs.addValue(20); chart.addSerie(costs);
			chart.setType(type); chart.setTittle("Sales and costs"); chart.setWidth(500); chart.setHeight(320);
			chart.getGraph();
			// The type is lower-cased for the file name, which is why the check below opens
			// bar.png and pie.png.
			chart.getImage().Save(Path.Combine(dir, type.ToLower() + ".png"), System.Drawing.Imaging.ImageFormat.Png);
		}
		// end of README example
		foreach (string type in new[] { "bar", "pie" })
			using (Bitmap b = new Bitmap(Path.Combine(dir, type + ".png")))
				Assert.Equal(new Size(500, 320), b.Size);
	}

	/// <summary>
	/// Yields type numbers 1 to 29 with 15 left out, which makes 28 cases.
	/// </summary>
	public static TheoryData<int> Types()
	{
		TheoryData<int> d = new TheoryData<int>();
		for (int t = 1; t <= 29; t++)
			if (t != 15)
				d.Add(t);
		return d;
	}

	[Theory]
	[MemberData(nameof(Types))]
	public void EachTypeDrawsBothSeries(int type)
	{
		Bitmap b = Draw(type.ToString()).getImage();
		Assert.Equal(new Size(500, 320), b.Size);
		Color[] colors = GXChartUtils.createDefaultColorArray();
		// Pie slices take the colour after the category's index; the other charts one per series.
		bool pie = type >= 6 && type <= 9;
		// Outside 6 to 9, Sales (added first) is expected in colors[0] and Costs in colors[1].
		Assert.True(HasPixel(b, pie ? colors[1] : colors[0]), "first colour missing");
		Assert.True(HasPixel(b, pie ? colors[2] : colors[1]), "second colour missing");
	}

	[Fact]
	public void ColumnMapHasAnAreaPerValueAndCategory()
	{
		Chart ch = Draw("COLUMN");
		// The map is a format string whose {0} takes the chart's script name. Filling it with
		// chart1 lets the pattern match valueClick calls.
		string map = string.Format(ch.GetHtmlMap(), "chart1");
		MatchCollection areas = Regex.Matches(map, @"<AREA href=""javascript:chart1\.valueClick\('(\w+)','(\w+)'\);"" SHAPE=RECT COORDS=""(\d+),(\d+),(\d+),(\d+)"" TITLE=""([^""]+)"" >");
		// Two series times three categories gives six areas. areas[1] is Sales Q2, so all of Sales
		// comes before Costs, in category order. Groups 3 to 6 are the rectangle's left, top,
		// right and bottom, and the right and bottom must stay inside 500×320.
		Assert.Equal(6, areas.Count);
		Assert.Equal("Sales Q2 (25)", areas[1].Groups[7].Value);
		foreach (Match m in areas)
			Assert.True(int.Parse(m.Groups[5].Value) <= 500 && int.Parse(m.Groups[6].Value) <= 320);
		// The tallest column's area is higher than the others of its series.
		Assert.True(int.Parse(areas[1].Groups[4].Value) < int.Parse(areas[0].Groups[4].Value));
		// The category map has one area per category.
		Assert.Equal(3, Regex.Matches(ch.GetHtmlCategoryMap(), "<AREA").Count);
	}

	[Theory]
	[InlineData("BAR")]
	[InlineData("10")]
	public void HorizontalBarAreasNameTheirBarsCategory(string type)
	{
		string map = Draw(type).GetHtmlMap();
		// Only the three Sales titles start with Sales. Each must pair its value with its own
		// category: Q2 with 25, not with a neighbour's value.
		Assert.Equal(3, Regex.Matches(map, @"TITLE=""Sales ").Count);
		foreach (string title in new[] { "Sales Q1 (10)", "Sales Q2 (25)", "Sales Q3 (17)" })
			Assert.Contains("TITLE=\"" + title + "\"", map);
	}

	[Theory]
	[InlineData(13)]
	[InlineData(14)]
	[InlineData(21)]
	public void HundredPercentStackDrawsACategoryThatIsZeroInEverySeries(int type)
	{
		// Q2 is zero in both series, so that category's total is zero. The test only requires that
		// the chart still draws at full size.
		Bitmap b = Draw(type.ToString(), Serie("Costs", 8, 0, 20), Serie("Sales", 10, 0, 17)).getImage();
		Assert.Equal(new Size(500, 320), b.Size);
	}

	[Fact]
	public void BarLineWithOnlyTheLineSeriesIsDrawn()
	{
		Chart ch = new Chart("test");
		ch.addCategory("Q1"); ch.addCategory("Q2");
		ch.addSerie(Serie("Sales", 10, 25));
		ch.setType("16");
		ch.getGraph();
		// Without setWidth and setHeight the image is 600×350, even for type 16 with a single
		// series.
		Assert.Equal(new Size(600, 350), ch.getImage().Size);
	}

	[Fact]
	public void BackgroundColourOfOneChartLeavesTheNextChartWhite()
	{
		Chart red = new Chart("red");
		red.addCategory("Q1");
		red.addSerie(Serie("Sales", 10));
		red.addProperty("bgc1", "255,0,0");
		red.addProperty("bgc2", "255,0,0");
		red.setType("COLUMN");
		red.getGraph();
		Assert.Equal(Color.Red.ToArgb(), red.getImage().GetPixel(1, 1).ToArgb());
		// A new chart drawn right after the red one must have a white corner again, so the
		// background colours do not carry over from one Chart to the next.
		Assert.Equal(Color.White.ToArgb(), Draw("COLUMN").getImage().GetPixel(1, 1).ToArgb());
	}

	[Fact]
	public void PieMapHasACirclePerSliceAndSkipZeroDropsEmptyOnes()
	{
		// Six circles, one per value of each series.
		Assert.Equal(6, Regex.Matches(Draw("PIE").GetHtmlMap(), "SHAPE=CIRCLE").Count);
		Chart ch = new Chart("test");
		ch.addCategory("Q1"); ch.addCategory("Q2");
		ch.addSerie(Serie("Sales", 10, 0));
		ch.addProperty("skipzero", true);
		ch.setType("PIE");
		ch.getGraph();
		// With skipzero set, the zero Q2 value gets no circle, which leaves the single circle of
		// Q1.
		Assert.Single(Regex.Matches(ch.GetHtmlMap(), "SHAPE=CIRCLE"));
	}

	[Fact]
	public void UnknownTypeGetsTheFactoryDefault()
	{
		ChartFactory factory = new ChartFactory();
		Assert.Null(factory.getChart(99));
		Assert.IsType<BarChart3D>(factory.getChart());
		// An unknown type name must draw the same picture as BAR3D. The two images are compared on
		// a grid every 7 pixels.
		Bitmap unknown = Draw("NOSUCH").getImage(), byDefault = Draw("BAR3D").getImage();
		for (int x = 0; x < 500; x += 7)
			for (int y = 0; y < 320; y += 7)
				Assert.Equal(byDefault.GetPixel(x, y), unknown.GetPixel(x, y));
	}

	[Fact]
	public void MakeChartWritesTheImageAndAnswersItsAddress()
	{
		// The service saves its image into this folder, so the folder must exist before MakeChart
		// runs.
		Directory.CreateDirectory("/tmp/gxchart-tests/");
		string xml = "<GxChart><Categories><Category>Q1</Category><Category>Q2</Category></Categories><Series>"
			+ "<Serie><Name>Sales</Name><Values><Value>10</Value><Value>25.5</Value></Values></Serie></Series></GxChart>";
		string url = new gxchartnetservice.webchart().MakeChart(xml, 400, 300, "COLUMN", "Sales", "right", "Quarter", "Amount",
			"255,255,255", "255,255,255", "255,255,255", "255,255,255", 1, 1, 0, 255, "png");
		Assert.StartsWith("http://127.0.0.1:8080/getimage.aspx?name=gxchart", url);
		// The text after the first '=' in the returned address is the name of the saved file.
		string file = "/tmp/gxchart-tests/" + url.Substring(url.IndexOf('=') + 1);
		Assert.EndsWith(".png", file);
		using (Bitmap b = new Bitmap(file))
			Assert.Equal(new Size(400, 300), b.Size);
	}

	[Fact]
	public void ChartPageTakesItsDataFromAWebAddressOnly()
	{
		string file = Path.Combine(Path.GetTempPath(), "gxchart-tests-data.xml");
		File.WriteAllText(file, "<GxChart><Categories><Category>Q1</Category></Categories><Series><Serie><Name>Sales</Name><Values><Value>10</Value></Values></Serie></Series></GxChart>");
		var answer = new StringWriter();
		// source1 is a local file path, not a web address.
		var context = new HttpContext(new HttpRequest("WebForm1.aspx", "http://127.0.0.1/WebForm1.aspx", "type=COLUMN&getmap=m1&source1=" + file), new HttpResponse(answer));
		Assert.ThrowsAny<HttpException>(() => ((IHttpHandler)new gxchartnetservice.WebForm1()).ProcessRequest(context));
		// The page must throw before writing anything to the response.
		Assert.Equal("", answer.ToString());
	}
}
