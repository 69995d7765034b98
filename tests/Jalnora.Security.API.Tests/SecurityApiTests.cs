using System;
using System.Security.Cryptography;
using System.Text;
using GeneXus.Application;
using GeneXus.Security.API;
using Xunit;

namespace Jalnora.Security.API.Tests
{
	public class SecurityApiTests
	{
		[Fact]
		public void EnvironmentUrlIsBuiltFromProtocolHostPortAndDirectory()
		{
			var app = new SdtApplicationSDT(new GxContext());
			app.gxTpr_Environment.gxTpr_Secureprotocol = true;
			app.gxTpr_Environment.gxTpr_Host = " example.org ";
			app.gxTpr_Environment.gxTpr_Port = 8443;
			app.gxTpr_Environment.gxTpr_Virtualdirectory = "gam";
			new gambuildapplicationenvironmenturl(new GxContext()).execute(ref app);
			Assert.Equal("https://example.org:8443/gam/", app.gxTpr_Environment.gxTpr_Url);
		}

		[Fact]
		public void EnvironmentWithoutHostHasNoUrl()
		{
			var app = new SdtApplicationSDT(new GxContext());
			app.gxTpr_Environment.gxTpr_Port = 80;
			new gambuildapplicationenvironmenturl(new GxContext()).execute(ref app);
			Assert.Equal("", app.gxTpr_Environment.gxTpr_Url);
		}

		[Fact]
		public void HashIsTheSha512OfTheTextInBase64()
		{
			string hash = new Jalnora.Security.API.Db2Udb.gamhash(new GxContext()).executeUdp("secret");
			using (var sha = SHA512.Create())
				Assert.Equal(Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes("secret"))), hash);
		}
	}
}
