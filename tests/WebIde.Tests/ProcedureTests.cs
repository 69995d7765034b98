/*
 * Calls the web IDE's procedures directly on a new GxContext, with no page in between, and checks
 * their outputs. Each test puts its input where the procedure looks for it: a RECENTKB cookie in
 * localCookies, a colon-separated string, a UIContext stored as XML in the session under
 * "context", or the query string of a HttpContext.Current that is built for the test and cleared
 * in finally. Returned collections are indexed from 1.
 */
using System.IO;
using System.Web;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Xunit;

namespace WebIde.Tests
{
	public class ProcedureTests
	{
		[Fact]
		public void RecentKBsComeFromTheCookieInIndexOrder()
		{
			var context = new GxContext();
			// The cookie lists Sales before Stock, but with Idx values 2 and 1, so the result
			// ordered by Idx puts Stock at item 1.
			context.localCookies.Add(new HttpCookie("RECENTKB", "[{\"Idx\":2,\"Name\":\"Sales\"},{\"Idx\":1,\"Name\":\"Stock\"}]"));
			IGxCollection recent;
			new getrecentkb(context).execute(out recent);
			Assert.Equal(2, recent.Count);
			Assert.Equal("Stock", ((SdtRecentKb_RecentKbItem)recent.Item(1)).gxTpr_Name);
			Assert.Equal("Sales", ((SdtRecentKb_RecentKbItem)recent.Item(2)).gxTpr_Name);
		}

		[Fact]
		public void NoRecentKBCookieGivesAnEmptyList()
		{
			IGxCollection recent;
			new getrecentkb(new GxContext()).execute(out recent);
			// Without the cookie the procedure returns an empty collection, which has to be
			// non-null for Count to work.
			Assert.Equal(0, recent.Count);
		}

		[Fact]
		public void OpenObjectActionDataIsSplitIntoItsFields()
		{
			SdtOpenObjectAction action;
			// The four colon-separated fields map in order to KB name, version id, object type and
			// object id, and the numeric ones become numbers.
			new parseopenobjectactiondata(new GxContext()).execute("Sales:2:Transaction:15", out action);
			Assert.Equal("Sales", action.gxTpr_Kbname);
			Assert.Equal(2, action.gxTpr_Versionid);
			Assert.Equal("Transaction", action.gxTpr_Objecttype);
			Assert.Equal(15, action.gxTpr_Objectid);
		}
	
		[Fact]
		public void SettingTheVersionKeepsTheRestOfTheUIContext()
		{
			var context = new GxContext();
			var ui = new SdtUIContext(context) { gxTpr_Sessionid = "S1", gxTpr_Userid = "u1", gxTpr_Currentkblocation = "/kbs/Sales", gxTpr_Currentversionid = 1 };
			// The procedure reads the context from the session, changes only the version id and
			// stores it back, so the other fields must come out unchanged.
			context.GetSession().Set("context", ui.ToXml(false, true, "UIContext", "NormeTra_Manager"));
			new setcurrentversionid(context).execute(5);
			var stored = new SdtUIContext(context);
			stored.FromXml(context.GetSession().Get("context"), "");
			Assert.Equal(5, stored.gxTpr_Currentversionid);
			Assert.Equal("S1", stored.gxTpr_Sessionid);
			Assert.Equal("u1", stored.gxTpr_Userid);
			Assert.Equal("/kbs/Sales", stored.gxTpr_Currentkblocation);
		}

		[Fact]
		public void GridParametersReadTheFiltersUpToTheFirstGap()
		{
			// The query string has filter[0] and filter[2] but no filter[1], so reading stops at
			// index 1 and only the first filter is returned.
			HttpContext.Current = new HttpContext(new HttpRequest("", "http://127.0.0.1/grid.aspx",
				"start=20&limit=10&sort=Name&dir=ASC&filter[0][field]=Name&filter[0][data][value]=Cust&filter[0][data][type]=string&filter[2][field]=Id"),
				new HttpResponse(TextWriter.Null));
			try
			{
				var context = new GxContext();
				SdtgxuiGridParams grid;
				new gxuigridgetparams(context).execute(new GeneXus.Http.Server.GxHttpRequest(context), out grid);
				Assert.Equal(20, grid.gxTpr_Start);
				Assert.Equal(10, grid.gxTpr_Limit);
				Assert.Equal("Name", grid.gxTpr_Sort);
				Assert.Single(grid.gxTpr_Filters);
				Assert.Equal("Cust", grid.gxTpr_Filters.Item(1).gxTpr_Value);
			}
			finally
			{
				// HttpContext.Current is static, so it is cleared here to keep this fake request
				// from reaching other tests.
				HttpContext.Current = null;
			}
		}
	}
}
