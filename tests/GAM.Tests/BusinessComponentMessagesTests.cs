using System;
using System.Diagnostics;
using System.IO;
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

		// A queued submit whose run fails (here its save, on no component) logs the failure on the
		// pool thread; the program that submitted it goes on (run apart, as the test host would let
		// an exception on a pool thread pass).
		[Fact]
		public void AProgramGoesOnAfterItsQueuedSubmitFails()
		{
			string script = Path.Combine(Path.GetTempPath(), "gam-submit-" + Guid.NewGuid().ToString("N") + ".cs");
			File.WriteAllText(script, "GAM.API.SdtUserRepository bc = null; string mode = \"Insert\"; GeneXus.Utils.IGxCollection messages = null; bool done;\n" +
				"new GAM.API.userrepositorybc(new GeneXus.Application.GxContext()).executeSubmit(ref bc, ref mode, ref messages, out done);\n" +
				"System.Threading.Thread.Sleep(2000); Console.WriteLine(\"still running\");\n");
			var info = new ProcessStartInfo("csharp", "-r:GAM.API.dll -r:GeneXus.dll \"" + script + "\"")
			{
				WorkingDirectory = AppDomain.CurrentDomain.BaseDirectory,
				UseShellExecute = false,
				RedirectStandardInput = true,
				RedirectStandardOutput = true
			};
			using (Process process = Process.Start(info))
			{
				process.StandardInput.Close();
				string output = process.StandardOutput.ReadToEndAsync().Result;
				Assert.True(process.WaitForExit(60000));
				Assert.Equal("still running", output.Trim());
				Assert.Equal(0, process.ExitCode);
			}
		}
	}
}
