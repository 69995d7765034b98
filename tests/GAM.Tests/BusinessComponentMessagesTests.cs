using GAM.API;
using GeneXus.Application;
using GeneXus.Utils;
using Xunit;

namespace GAM.Tests
{
	/// <summary>
	/// A business component's Load (key taken from its SDT) reports only its own messages and
	/// leaves the caller's message list as it was.
	/// </summary>
	[Collection("GAM database")]
	public class BusinessComponentMessagesTests
	{
		static GxContext Start(string rows)
		{
			GamDatabase.Reset();
			if (rows != null) GamDatabase.Execute(rows);
			var context = new GxContext();
			context.GX_msglist.addItem("the caller's own message");
			return context;
		}

		// The component, loaded with an existing row, fails a Check as an insert of that row; a Load
		// of the row then succeeds with no message of that failure and the caller's message kept.
		static void LoadAfterAFailedCheck(GxContext context, GxSilentTrnSdt bc)
		{
			try
			{
				Assert.True(bc.Success());
				bc.getTransaction().SetMode("INS");
				bc.Check();
				Assert.True(bc.Fail());
				bc.Load();
				Assert.True(bc.Success());
				Assert.Equal(0, bc.getTransaction().GetMessages().ItemCount);
				Assert.Equal(1, context.GX_msglist.ItemCount);
			}
			finally
			{
				context.CloseConnections();
			}
		}

		[Fact]
		public void AppTypeLoadReportsNoStaleErrorsAndKeepsTheCallersMessages()
		{
			var context = Start(null);
			var bc = new SdtAppType(context);
			bc.Load(1, 1);
			LoadAfterAFailedCheck(context, bc);
		}

		[Fact]
		public void AppTypeResourceLoadReportsNoStaleErrorsAndKeepsTheCallersMessages()
		{
			var context = Start(null);
			var bc = new SdtAppTypeResource(context);
			bc.Load(1, 1, 51);
			LoadAfterAFailedCheck(context, bc);
		}

		[Fact]
		public void SecurityPolicyLoadReportsNoStaleErrorsAndKeepsTheCallersMessages()
		{
			var context = Start("INSERT INTO securitypolicy (repid, secpolid) VALUES (1, 1)");
			var bc = new SdtSecurityPolicy(context);
			bc.Load(1, 1);
			LoadAfterAFailedCheck(context, bc);
		}
	}
}
