using System.Linq;
using GeneXus.Application;
using GeneXus.Programs;
using GeneXus.Utils;
using Newtonsoft.Json.Linq;
using Xunit;

namespace WebIde.Tests
{
	/// <summary>The KB handlers over the KB facade (057), answering for the hosted KB "Sales".</summary>
	public partial class KBHandlerTests : IClassFixture<HostedKB>
	{
		const string AttributeType = "adbb33c9-0906-4971-833c-998de27e0676";
		readonly HostedKB kb;

		public KBHandlerTests(HostedKB kb) { this.kb = kb; }

		[Fact]
		public void TheCatalogueListsTheHostedKB()
		{
			// A server that is not secure lets everybody view its KBs (setting "secure").
			Jalnora.Common.GAMInterop.GAMInterop.IsSecureServer = false;
			IGxCollection hosted = null;
			HostedKB.OnOwnThread(() => new kbcatalogserviceimplementation(new GxContext()).execute("", out hosted));
			Assert.Equal(1, hosted.Count);
			var item = (SdtHostedKbCollection_Item)hosted.Item(1);
			Assert.Equal(HostedKB.Name, item.gxTpr_Name);
			Assert.EndsWith("home.aspx?Sales,0", item.gxTpr_Homeurl);
		}

		/// <summary>On a secure server the catalogue asks the sign-in service whose the token is; it knows none here.</summary>
		[Fact]
		public void ASecureServerListsNoKBForATokenOfNobody()
		{
			Jalnora.Common.GAMInterop.GAMInterop.IsSecureServer = true;
			IGxCollection hosted = null;
			HostedKB.OnOwnThread(() => new kbcatalogserviceimplementation(new GxContext()).execute("token", out hosted));
			Assert.Equal(0, hosted.Count);
		}

		[Fact]
		public void TheModelTreeListsTheRootModuleAndItsObjectsByName()
		{
			JArray root = JArray.Parse(kb.Site.Get("amodeltreeloader.aspx", "Node=ROOT"));
			Assert.Equal(new[] { "Root Module", "Domains", "Tables", "Customization", "DocumentationTranslated", "Files" }, root.Select(node => (string)node["text"]));
			Assert.False((bool)root[0]["leaf"]);

			JArray children = JArray.Parse(kb.Site.Get("amodeltreeloader.aspx", "Node=" + root[0]["id"]));
			// The two attributes and the language (the KB's objects are all in its root module).
			Assert.Equal(new[] { "CustomerId", "CustomerName", "Spanish" }, children.Select(node => (string)node["text"]));
			Assert.All(children.Take(2), node => Assert.StartsWith(AttributeType + "-", (string)node["id"]));
			Assert.All(children, node => Assert.True((bool)node["leaf"]));
		}

		/// <summary>The category tree's first level: the "All" node (the KB has no categories of its own).</summary>
		[Fact]
		public void TheCategoryTreeStartsWithAll()
		{
			Assert.Equal("[{\"id\":\"All\",\"text\":\"All\",\"leaf\":true,\"icon\":\"\"}]", kb.Site.Get("amodeltreecategory.aspx", "Node=ROOT"));
		}

		/// <summary>setkbincontext finds the catalogue's KB by its name in any case and puts its location in the session's context.</summary>
		[Fact]
		public void AKBNamedInTheCatalogueIsSetInTheSessionsContext()
		{
			var context = new GxContext();
			string name = " sales ";
			long version = 0;
			HostedKB.OnOwnThread(() => new setkbincontext(context).execute(ref name, ref version));
			var uiContext = new SdtUIContext(context);
			uiContext.FromXml(context.GetSession().Get("context"), "");
			Assert.Equal(kb.Location, uiContext.gxTpr_Currentkblocation);
		}

		/// <summary>The object tool window's grid: the objects of a type whose name or description starts with the query, a page of them and how many match.</summary>
		[Fact]
		public void TheObjectToolWindowListsAPageOfTheObjectsThatMatch()
		{
			System.Xml.Linq.XNamespace ns = "NormeTra_Manager";
			var matching = System.Xml.Linq.XElement.Parse(kb.Site.Post("akbobjecttoolwindowloader.aspx", AttributeType, "start=0&limit=10&query=customern"));
			Assert.Equal("1", (string)matching.Element(ns + "Total"));
			Assert.Equal(new[] { "CustomerName" }, matching.Descendants(ns + "Name").Select(name => name.Value));

			var secondPage = System.Xml.Linq.XElement.Parse(kb.Site.Post("akbobjecttoolwindowloader.aspx", AttributeType, "start=1&limit=10&query="));
			Assert.Equal("2", (string)secondPage.Element(ns + "Total"));
			Assert.Equal(1, secondPage.Descendants(ns + "Item").Count());
		}

		[Fact]
		public void ADocumentPartSavedIsReadBack()
		{
			string key = (string)JArray.Parse(kb.Site.Get("amodeltreeloader.aspx", "Node=" + JArray.Parse(kb.Site.Get("amodeltreeloader.aspx", "Node=ROOT"))[0]["id"]))[1]["id"];
			kb.Site.Post("asavedocumentpart.aspx", key, "editedContent=The+customer%27s+name");
			Assert.Equal("CustomerName#The customer's name", kb.Site.Get("aeditabledocumentloader.aspx", key));
		}

		[Fact]
		public void AnObjectThatDoesNotExistHasNoDocumentation()
		{
			Assert.Equal("Main# no documentation found.", kb.Site.Get("aeditabledocumentloader.aspx", AttributeType + "-99"));
		}
	
		/// <summary>The theme style tree's first level: the "Classes" node of the theme named (its id leads to the theme's classes).</summary>
		[Fact]
		public void TheThemeStyleTreeStartsWithTheClassesOfTheTheme()
		{
			JArray root = JArray.Parse(kb.Site.Get("athemestyleloaderforsd.aspx", "Node=ROOT" + AttributeType + "-1"));
			Assert.Equal("TSCLSS" + AttributeType + "-1", (string)Assert.Single(root)["id"]);
			Assert.Equal("Classes", (string)root[0]["text"]);
			Assert.False((bool)root[0]["leaf"]);
		}

		/// <summary>The web form service answers a picture of the form (here of a key that is no transaction: the picture of what failed).</summary>
		[Fact]
		public void TheWebFormServiceAnswersAPicture()
		{
			Assert.StartsWith("PNG", kb.Site.Get("agetwebformservice.aspx", AttributeType + "-1,").Substring(1));
		}

		/// <summary>The translations grid lists the KB's messages with their translation in the language, filtered by the query and to those without one.</summary>
		[Fact]
		public void TheTranslationsGridListsTheMessagesWithTheirTranslation()
		{
			System.Xml.Linq.XNamespace ns = "NormeTra_Manager";
			var all = System.Xml.Linq.XElement.Parse(kb.Site.Post("atranslationsloader.aspx", kb.LanguageKey, "start=0&limit=10&query="));
			Assert.Equal("2", (string)all.Element(ns + "Total"));
			Assert.Equal(new[] { "Customer:Cliente", "Invoice:" }, all.Descendants(ns + "Item").Select(item => (string)item.Element(ns + "Msg") + ":" + (string)item.Element(ns + "Trn")).OrderBy(text => text));

			var untranslated = System.Xml.Linq.XElement.Parse(kb.Site.Post("atranslationsloader.aspx", kb.LanguageKey, "start=0&limit=10&query=&OnlyWithoutTranslation=true"));
			Assert.Equal(new[] { "Invoice" }, untranslated.Descendants(ns + "Msg").Select(msg => msg.Value));
			// The query is a prefix of the message or of its translation, in any case.
			Assert.Equal("1", (string)System.Xml.Linq.XElement.Parse(kb.Site.Post("atranslationsloader.aspx", kb.LanguageKey, "start=0&limit=10&query=cli")).Element(ns + "Total"));
		}

		/// <summary>
		/// The version handler: the trunk (version 0) can't be removed; a version that isn't frozen is frozen into a
		/// new version (answered as frozen), which can be removed, answering its parent, the trunk.
		/// </summary>
		[Fact]
		public void TheVersionHandlerFreezesAndRemovesAVersion()
		{
			Assert.Equal("canremove=0 code=0 description=", Answer("method=canremove&versionid=0"));

			string frozen = Answer("method=newversion&versionid=0&newversionname=Release1");
			Assert.Matches("^newversionid=[0-9]+ code=0 description=$", frozen);
			string id = frozen.Split(' ')[0].Split('=')[1];
			Assert.Equal("protectedversion=2 code=0 description=", Answer("method=protectedversion&versionid=" + id));
			Assert.Equal("canremove=1 code=0 description=", Answer("method=canremove&versionid=" + id));
			Assert.Equal("parentid=0 code=0 description=", Answer("method=remove&versionid=" + id));
		}

		/// <summary>
		/// A reference whose settings allow two object types opens the object selector for both, in a comma-separated
		/// list.
		/// </summary>
		[Fact]
		public void AReferenceEditorAllowsEachTypeOfItsSettings()
		{
			var settings = new Jalnora.Architecture.Common.Objects.KBObjectReferenceSettingsAttribute(new[] { typeof(CaldaTro.Common.Objects.Transaction).GUID, new System.Guid(AttributeType) });
			var editor = new CaldaTro.WebIdeProxy.KBObjectReferenceWebTypeEditor(settings);
			Assert.Equal(typeof(CaldaTro.Common.Objects.Transaction).GUID + "," + AttributeType, editor.Properties["TypesAllowed"]);
			Assert.Equal("OPENOBJDLG", editor.Properties["object"]);
		}

		string Answer(string query)
		{
			return string.Join(" ", JArray.Parse(kb.Site.Get("aversionrequesthandler.aspx", query)).Select(item => (string)item["Key"] + "=" + (string)item["Value"]));
		}
}
}
