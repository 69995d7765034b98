/*
 * Seeds one preference row (id 1, Timeout 10) and loads it through the server as a Setting. It
 * writes 20 to it and reads 20 back; the context's connections close in finally.
 */
using GeneXus.Application;
using Xunit;

namespace PelnoDor.API.Tests
{
	/// <summary>An engine setting read through the server and written (202's Setting).</summary>
	[Collection("s4202_wf_test")]
	public class SettingTests
	{
		[Fact]
		public void ASettingReadsBackTheValueWrittenToIt()
		{
			WorkflowDatabase.Reset("INSERT INTO wfpreference (prefid, prefname, prefvalue) VALUES (1, 'Timeout', '10');");
			var context = new GxContext();
			try
			{
				Setting timeout = new Server(context).GetSettingById(1);
				timeout.Value = "20";
				Assert.Equal("20", timeout.Value);
			}
			finally
			{
				context.CloseConnections();
			}
		}
	}
}
