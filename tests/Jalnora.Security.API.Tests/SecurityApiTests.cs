/*
 * Calls security API procedures directly, each with a new GxContext. They build an environment
 * URL, check and normalize an e-mail address, write a connection file, hash text, and clear a
 * per-repository cache. Inputs and results pass through SDT objects and ref or out parameters, and
 * the tests read the results back from those.
 */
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
			// The host is trimmed, secure protocol selects https, and the port and virtual
			// directory are added, ending with a slash.
			Assert.Equal("https://example.org:8443/gam/", app.gxTpr_Environment.gxTpr_Url);
		}

		[Fact]
		public void EnvironmentWithoutHostHasNoUrl()
		{
			var app = new SdtApplicationSDT(new GxContext());
			app.gxTpr_Environment.gxTpr_Port = 80;
			new gambuildapplicationenvironmenturl(new GxContext()).execute(ref app);
			// With no host the URL stays empty even though a port is set.
			Assert.Equal("", app.gxTpr_Environment.gxTpr_Url);
		}

		[Fact]
		public void MalformedEmailGivesError62AndAValidOneIsNormalized()
		{
			string bad = "someone@";
			// The address is passed by ref so that a valid one can be rewritten in place; the
			// error collection is indexed from 1.
			var errors = new gamvalidemailsyntax(new GxContext()).executeUdp(ref bad);
			Assert.Single(errors);
			Assert.Equal(62, errors.Item(1).gxTpr_Code);

			string good = " Someone@Example.ORG ";
			Assert.Empty(new gamvalidemailsyntax(new GxContext()).executeUdp(ref good));
			// Surrounding spaces are removed and the whole address is lower-cased.
			Assert.Equal("someone@example.org", good);
		}

		[Fact]
		public void ConnectionFileIsWrittenToTheGivenDirectory()
		{
			string dir = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "gam-connection-" + Guid.NewGuid().ToString("N"));
			System.IO.Directory.CreateDirectory(dir);
			new gamsaveconnectiongamtodir(new GxContext()).execute(dir, "<Connections><Connection/></Connections>", out var errors);
			Assert.Empty(errors);
			// The file is named connection.gam and holds the given text unchanged.
			Assert.Equal("<Connections><Connection/></Connections>", System.IO.File.ReadAllText(System.IO.Path.Combine(dir, "connection.gam")));
			System.IO.Directory.Delete(dir, true);
		}

		[Fact]
		public void HashIsTheSha512OfTheTextInBase64()
		{
			string hash = new Jalnora.Security.API.Db2Udb.gamhash(new GxContext()).executeUdp("secret");
			using (var sha = SHA512.Create())
				Assert.Equal(Convert.ToBase64String(sha.ComputeHash(Encoding.UTF8.GetBytes("secret"))), hash);
		}
	
		[Fact]
		public void DeletingAnApplicationPermissionDropsTheRepositorysPermissionByRoleCache()
		{
			var repository = new GeneXus.Security.API.SdtCacheRepository(new GxContext());
			repository.gxTpr_Id = 7;
			global::Jalnora.Security.API.Cache.GAMCache.addCache("com.genexus.gam.prmbyrole.repository_7", "Role:1", "cached");
			global::Jalnora.Security.API.Cache.GAMCache.addCache("com.genexus.gam.prmbyrole.repository_8", "Role:1", "cached");
			// The cache name carries the repository id, so only repository 7's entry is cleared.
			// getCached then gives an empty string for it, while repository 8's entry stays
			// cached.
			new gamdeleteapppermissioncache(new GxContext()).execute(repository, 1, "", false);
			Assert.Equal("", global::Jalnora.Security.API.Cache.GAMCache.getCached("com.genexus.gam.prmbyrole.repository_7", "Role:1"));
			Assert.Equal("cached", global::Jalnora.Security.API.Cache.GAMCache.getCached("com.genexus.gam.prmbyrole.repository_8", "Role:1"));
		}
	}
}
