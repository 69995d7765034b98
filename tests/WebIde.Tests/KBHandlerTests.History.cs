using System.IO;
using System.Linq;
using System.Xml.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebIde.Tests
{
	public partial class KBHandlerTests
	{
		/// <summary>
		/// The history grid of an object saved twice: its two versions; the trunk (named as its KB) and a version
		/// frozen from it then hold the latest as their current one.
		/// </summary>
		[Fact]
		public void TheHistoryGridListsTheVersionsOfAnObject()
		{
			string key = (string)JArray.Parse(kb.Site.Get("amodeltreeloader.aspx", "Node=" + JArray.Parse(kb.Site.Get("amodeltreeloader.aspx", "Node=ROOT"))[0]["id"]))[0]["id"];
			kb.Site.Post("asavedocumentpart.aspx", key, "editedContent=The+customer%27s+number");
			string frozen = (string)JArray.Parse(kb.Site.Get("aversionrequesthandler.aspx", "method=newversion&versionid=0&newversionname=History1"))[0]["Value"];
			try
			{
				XNamespace ns = "NormeTra_Manager";
				var history = XElement.Parse(kb.Site.Post("ahistorygridloader.aspx", key, "start=0&limit=10"));
				Assert.Equal("2", (string)history.Element(ns + "Total"));
				Assert.Equal(new[] { "CustomerId:1:", "CustomerId:2:" + Path.GetFileName(kb.Location) + ", History1" }, history.Descendants(ns + "Item").Select(row => (string)row.Element(ns + "Nam") + ":" + (string)row.Element(ns + "Rev") + ":" + (string)row.Element(ns + "Crr")));
			}
			finally
			{
				kb.Site.Get("aversionrequesthandler.aspx", "method=remove&versionid=" + frozen);
			}
		}

		/// <summary>The licence page's upload: the licence file is saved in the folder named, beside the site, where the page then authorizes from it.</summary>
		[Fact]
		public void TheLicencePagesUploadIsSavedInItsFolder()
		{
			string saved = Path.Combine(Path.GetTempPath(), "webide_tests", "License", "GXServer.gxa");
			File.Delete(saved);
			Assert.Equal("1", kb.Site.PostFile("auploadrequest.aspx", "License,session,AuthorizeFromFile,License", "GXServer.gxa", "<GXAuthorize/>"));
			Assert.Equal("<GXAuthorize/>", File.ReadAllText(saved));
		}
	}
}
