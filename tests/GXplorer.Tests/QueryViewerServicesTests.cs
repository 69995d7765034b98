/*
 * Runs the GXplorer query viewer procedures against a MariaDB table that the static constructor
 * rebuilds once for the class. The query arrives as JSON that names its SQL sentence (Sales) and
 * connection (Local). Context stores the real SQL and connection details in the web session under
 * keys built from those names, so the procedures find them there. The pivot test decodes the
 * posted info and the chart test dereferences the query before the logic runs. Two other tests
 * call procedures on their own and need no database.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Web;
using System.Web.SessionState;
using GeneXus.Application;
using GXplorer.Services;
using MySql.Data.MySqlClient;
using Xunit;

namespace GXplorer.Tests
{
	/// <summary>
	/// The query viewer's services on a table of sales filled here, in the MariaDB database that
	/// GXPLORER_TEST_DB names (default: gxplorer_test on 127.0.0.1, user gxplorer).
	/// </summary>
	public class QueryViewerServicesTests
	{
		/// <summary>
		/// An ADO.NET connection string. Context splits it into the session's connection info.
		/// </summary>
		static readonly string Db = Environment.GetEnvironmentVariable("GXPLORER_TEST_DB")
			?? "Server=127.0.0.1;Port=3306;Database=gxplorer_test;Uid=gxplorer;Pwd=gxplorer";

		/// <summary>
		/// The ORDER BY fixes the row order that both the pivot and the chart results are compared
		/// against.
		/// </summary>
		const string Sql = "SELECT Region, Product, Amount FROM gxpl_sales ORDER BY Region, Product";

		// The query as the client posts it: its SQL and connection are keys of the web session.
		const string QueryInfo = "{\"Name\":\"Sales\",\"SQLSentence\":\"Sales\",\"ConnectionInfo\":{\"Name\":\"Local\"},\"Fields\":[" +
			"{\"Name\":\"Region\",\"Caption\":\"Region\",\"DataField\":\"F1\",\"GXType\":\"C\",\"Subtotals\":\"Yes\",\"Axis\":{\"Type\":\"Rows\",\"Position\":1},\"Order\":{\"Type\":\"Ascending\"},\"Filter\":{\"Type\":\"ShowAllValues\"},\"ExpandCollapse\":{\"Type\":\"ExpandAllValues\"}}," +
			"{\"Name\":\"Product\",\"Caption\":\"Product\",\"DataField\":\"F2\",\"GXType\":\"C\",\"Subtotals\":\"No\",\"Axis\":{\"Type\":\"Rows\",\"Position\":2},\"Order\":{\"Type\":\"Ascending\"},\"Filter\":{\"Type\":\"ShowAllValues\"},\"ExpandCollapse\":{\"Type\":\"ExpandAllValues\"}}," +
			"{\"Name\":\"Amount\",\"Caption\":\"Amount\",\"DataField\":\"F3\",\"GXType\":\"R\",\"Picture\":\"ZZZZ9.99\",\"Aggregation\":\"Sum\",\"Axis\":{\"Type\":\"Data\",\"Position\":1},\"Filter\":{\"Type\":\"ShowAllValues\"}}]}";

		/// <summary>
		/// Runs once, before the first test of the class. Dropping and recreating the table means
		/// every run starts with exactly these five rows.
		/// </summary>
		static QueryViewerServicesTests()
		{
			// The settings of the services (the DBMS of the data store the connection names).
			string config = Path.Combine(Path.GetTempPath(), "gxplorer.tests.config");
			File.WriteAllText(config, "<configuration><appSettings><add key=\"Connection-gxplorer-DBMS\" value=\"mysql\" /></appSettings></configuration>");
			// ConfigFileName is static, so the setting holds for everything else that reads the
			// configuration in this process.
			GeneXus.Configuration.Config.ConfigFileName = config;
			using (var c = new MySqlConnection(Db))
			{
				c.Open();
				foreach (string sql in new[] {
					"DROP TABLE IF EXISTS gxpl_sales",
					"CREATE TABLE gxpl_sales (Region VARCHAR(20), Product VARCHAR(20), Amount DECIMAL(10,2))",
					"INSERT INTO gxpl_sales VALUES ('North','Apples',10.50),('North','Pears',4.50),('South','Apples',7.00),('South','Plums',3.25),('South','Pears',1.75)" })
					using (var cmd = new MySqlCommand(sql, c)) cmd.ExecuteNonQuery();
			}
		}

		/// <summary>A context whose web session holds the query's SQL sentence and connection, as the query viewer's page stores them.</summary>
		static IGxContext Context()
		{
			var context = new GxContext();
			var b = new MySqlConnectionStringBuilder(Db);
			context.GetSession().Set("gxqrySQLSentence_Sales", Sql);
			// The user name and password go in their own fields, and ConnectionData keeps only the
			// server, port and database. The key suffixes Sales and Local must match the
			// SQLSentence and ConnectionInfo Name in QueryInfo.
			context.GetSession().Set("gxqryConnectionInfo_Local", "{\"Name\":\"Local\",\"Datastore\":\"gxplorer\",\"UserName\":\"" + b.UserID + "\",\"UserPassword\":\"" + b.Password + "\",\"ConnectionData\":\"Server=" + b.Server + ";Port=" + b.Port + ";Database=" + b.Database + "\"}");
			return context;
		}

		[Fact]
		public void PivotPageGroupsByRegionWithSubtotals()
		{
			IGxContext context = Context();
			var postInfo = new Sdtgxpl_PivotTablePageDataPostInfo(context);
			// With PageSize 0 the first page must hold every line, as the count below expects.
			postInfo.FromJSonString("{\"QueryInfo\":" + QueryInfo + ",\"PageNumber\":1,\"PageSize\":0,\"ReturnTotPages\":true,\"ShowDataLabelsIn\":\"Columns\"}");
			// The decode procedure replaces postInfo through ref, and the logic reads the result.
			new gxpl_decodepivottablepagedatapostinfo(context).execute(ref postInfo);
			new gxpl_getpagedataforpivottable_logic(context).execute(postInfo, "", out string xml, out int errId, out string errDsc);
			Assert.Equal(0, errId);
			XElement recordset = XDocument.Parse(xml).Root;
			// Five rows of the table, a subtotal line for each of the two regions and the grand total.
			Assert.Equal("8", (string)recordset.Attribute("RecordCount"));
			// Each line joins a row's header values with "/", adds " total " if the header has a
			// Subtotal attribute (a plain space otherwise), then the first cell. The grand total
			// has no header values, which gives " total 27".
			var lines = recordset.Descendants("Row").Select(r => string.Join("/", r.Element("Header").Elements().Select(e => e.Value)) + (r.Element("Header").Attribute("Subtotal") != null ? " total " : " ") + r.Element("Cells").Element("Cell").Value);
			// North is 10.50 + 4.50 = 15 and South is 7.00 + 1.75 + 3.25 = 12, for 27 in all.
			// Products are ascending within each region.
			Assert.Equal(new[] { "North/Apples 10.5", "North/Pears 4.5", "North total 15", "South/Apples 7", "South/Pears 1.75", "South/Plums 3.25", "South total 12", " total 27" }, lines);
		}

		[Fact]
		public void AnErrorMessageWithMarkupCharactersStaysOneDsc()
		{
			// The message contains < and &. They must be escaped so that the result parses as XML
			// and Dsc reads back unchanged.
			new gxpl_errortoxml(new GxContext()).execute("Amount < 0 & no rows", out string xml);
			XElement result = XDocument.Parse(xml).Root;
			Assert.Equal("False", (string)result.Attribute("OK"));
			Assert.Equal("Amount < 0 & no rows", (string)result.Element("Dsc"));
		}

		[Fact]
		public void ChartDataOfTheSameQuery()
		{
			IGxContext context = Context();
			var queryInfo = new Sdtgxpl_QueryInfo(context);
			queryInfo.FromJSonString(QueryInfo);
			new gxpl_dereferencequeryinfo(context).execute(ref queryInfo);
			// The chart call uses the same dereferenced query.
			new gxpl_getdataforchart_main(context).execute("", "Query", queryInfo, new Sdtgxpl_DataproviderInfo(context), "(none)", new GeneXus.Utils.GxSimpleCollection(), new GeneXus.Utils.GxSimpleCollection(),
				"Column", new Sdtgxpl_ChartFormat(context), "Arial", "10", "000000", "0", "1", true, false, "", "", 600, new GeneXus.Utils.GxObjectCollection(context, "gxpl_AppSetting", "GXplorerServices", "Sdtgxpl_AppSetting", "GXplorer.Services"), out string xml, out string errDsc);
			Assert.Equal("", errDsc);
			var sets = XDocument.Parse(xml).Root.Elements("set").Select(e => (string)e.Attribute("name") + "=" + (string)e.Attribute("value"));
			// One set per table row, named "Region - Product". The Region subtotals of the pivot
			// do not appear here.
			Assert.Equal(new[] { "North - Apples=10.5", "North - Pears=4.5", "South - Apples=7", "South - Pears=1.75", "South - Plums=3.25" }, sets);
		}

		[Fact]
		public void ProceduresCalledForTheirResultStartFromAnEmptyOne()
		{
			var context = new GxContext();
			// The input subtotal holds 2 items with value 5. The returned one must hold exactly
			// those numbers, so nothing from a previous result may be added in.
			Sdtgxpl_Subtotal total = new gxpl_addsubtotals(context).executeUdp("Sum", new Sdtgxpl_Subtotal(context) { gxTpr_Totitems = 2, gxTpr_Value = 5 });
			Assert.Equal(2, total.gxTpr_Totitems);
			Assert.Equal(5, total.gxTpr_Value);
			Sdtgxpl_Row row = new gxpl_fillquantityfield(context).executeUdp();
			// The collection is read from 1, and the first column's value must be "1".
			Assert.Equal("1", ((Sdtgxpl_Value)row.gxTpr_Columns.Item(1)).gxTpr_Value);
			var fields = new GeneXus.Utils.GxObjectCollection(context, "gxpl_Field", "GXplorerServices", "Sdtgxpl_Field", "GXplorer.Services");
			fields.Add(new Sdtgxpl_Field(context) { gxTpr_Datafield = "F1" }, 0);
			Sdtgxpl_Recordset recordset = new gxpl_updaterecordsetfieldnames(context).executeUdp(fields);
			// The returned recordset lists the data field name of the one field passed in.
			Assert.Equal("F1", (string)recordset.gxTpr_Allfieldnames.Item(1));
		}
	}
}
