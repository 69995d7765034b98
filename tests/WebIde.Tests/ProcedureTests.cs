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
			Assert.Equal(0, recent.Count);
		}

		[Fact]
		public void OpenObjectActionDataIsSplitIntoItsFields()
		{
			SdtOpenObjectAction action;
			new parseopenobjectactiondata(new GxContext()).execute("Sales:2:Transaction:15", out action);
			Assert.Equal("Sales", action.gxTpr_Kbname);
			Assert.Equal(2, action.gxTpr_Versionid);
			Assert.Equal("Transaction", action.gxTpr_Objecttype);
			Assert.Equal(15, action.gxTpr_Objectid);
		}
	}
}
