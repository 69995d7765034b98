using System;
using System.IO;
using GeneXus.Application;
using GeneXus.Configuration;
using Xunit;

namespace GAM.Tests
{
	/// <summary>
	/// The GAM store's first set-up (GAMInterop.InitGAMData: initallgamgxserver, initgam and the server's
	/// application types) and the full-text reindexer, which run through the business components of the GAM transactions.
	/// </summary>
	[Collection("GAM database")]
	public class InitGamTests
	{
		[Fact]
		public void TheFirstSetUpStoresTheLanguageParametersRepositoryAndApplications()
		{
			GamDatabase.Reset();
			// A new store: none of the rows the other tests start from.
			GamDatabase.Execute("DELETE FROM repository; DELETE FROM apptype; DELETE FROM apptyperesource; DELETE FROM authenticationtype;");
			string dir = Path.Combine(Path.GetTempPath(), "gam-init-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			File.Copy(Config.ConfigFileName, Path.Combine(dir, "gam.client.exe.config"));

			string error = Jalnora.Common.GAMInterop.GAMInterop.InitGAMData(dir);
			Assert.True(error == "", error);
			Assert.Equal("English", GamDatabase.Scalar("SELECT languagename FROM language WHERE languageid = 'en'"));
			Assert.Equal("3.0", GamDatabase.Scalar("SELECT sysparval FROM syspar WHERE sysparid = 'GAMSysParVer'"));
			Assert.Equal("GAM", GamDatabase.Scalar("SELECT repnamespace FROM repository WHERE repguid = '92b783a2-2a50-4261-8ba7-684fb780967d'"));
			Assert.Equal("GAM", GamDatabase.Scalar("SELECT appname FROM application WHERE appguid = '8d9934db-05db-4d64-adba-5e0466c3a56f'"));
			// The team server's repository with its application types, roles and grants, and its connection file.
			Assert.Equal(2L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM apptype WHERE apptypename IN ('GxServer', 'KB')")));
			Assert.Equal(1L, Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM role WHERE roledsc = 'KBAdmin'")));
			Assert.True(Convert.ToInt64(GamDatabase.Scalar("SELECT COUNT(*) FROM roleapptypeprm")) > 0);
			string repositoryGuid = ((string)GamDatabase.Scalar("SELECT repguid FROM repository WHERE repnamespace = 'Jalnora'")).Trim();
			Assert.Contains(repositoryGuid, File.ReadAllText(Path.Combine(dir, "connection.gam")));
		}

		[Fact]
		public void TheReindexerRunsThroughEveryTransaction()
		{
			Assert.Equal(1, GAM.API.GxFullTextSearchReindexer.Reindex(new GxContext()));
		}
	}
}
