using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Wiki;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Helpers.IO;
using Jalnora.FrameworkDE;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Jalnora.Packages.WikiEngine;
using Jalnora.Udm.Layers.Common;
using Jalnora.Wiki.Services;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

// The object types the tests make, declared as the package that holds them declares them (the language package,
// 092, not in the build), with their parts.
[assembly: KBObjectsDeclaration(typeof(Transaction), typeof(Attribute))]
[assembly: KBObjectPartsDeclaration(typeof(StructurePart), typeof(WebFormPart), typeof(WinFormPart), typeof(RulesPart), typeof(EventsPart),
	typeof(VariablesPart), typeof(HelpPart), typeof(DocumentationPart))]

namespace Jalnora.Wiki.Tests
{
	/// <summary>
	/// The IDE started as its Main starts it (MdiMainWindow.Start) beside its build output (034's) with the wiki's
	/// libraries of its Packages/ folder (101, 125 and the wiki server's client), and a KB of the KB store (the SQL
	/// Server stand-in, in-process): the host initialises the wiki package, and a Transaction's documentation is
	/// sent to the wiki server through the package's page wizard and found there again by part of its name.
	/// </summary>
	public class WikiPackageTests
	{
		/// <summary>The IDE's start enables its services once, so it gets a registry of its own.</summary>
		sealed class IdeServices : GxServiceManager { }

		static readonly Guid WikiPackage = new Guid("9DB94A82-19F1-45df-A359-9A1C7E0A3A43");

		static string IdeDirectory()
		{
			DirectoryInfo bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			string configuration = bin.Parent.Name;
			DirectoryInfo root = bin.Parent.Parent.Parent.Parent.Parent;
			return Path.Combine(root.FullName, "034_JalnoraFrameworkDE", "bin", configuration, bin.Name);
		}

		/// <summary>A packages folder with the wiki's libraries of the IDE's Packages/.</summary>
		static string WikiPackages(string ide)
		{
			string packages = Path.Combine(Path.GetTempPath(), "ide_wiki_packages");
			Directory.CreateDirectory(packages);
			foreach (string library in new[] { "Jalnora.Packages.WikiEngine", "Jalnora.Wiki.UI.Common", "Jalnora.Wiki.Services" })
				File.Copy(Path.Combine(ide, "Packages", library + ".dll"), Path.Combine(packages, library + ".dll"), true);
			return packages;
		}

		static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		static void Call(object owner, string name, params object[] args)
		{
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, args);
		}

		[Fact]
		public void TheHostInitialisesTheWikiAndADocumentationSentToTheWikiServerIsFoundByPartOfItsName()
		{
			string ide = IdeDirectory();
			Assert.True(File.Exists(Path.Combine(ide, "Packages", "Jalnora.Packages.WikiEngine.dll")), "101 is built into " + ide);
			ResolveEventHandler besideTheExe = (sender, e) =>
			{
				string library = Path.Combine(ide, new AssemblyName(e.Name).Name + ".dll");
				return File.Exists(library) ? Assembly.LoadFrom(library) : null;
			};
			AppDomain.CurrentDomain.AssemblyResolve += besideTheExe;
			GxServiceManager previous = GxServiceManager.Services;
			GxServiceManager.Services = new IdeServices();
			PathHelper.StartupPath = ide;
			GeneralPackageManager.Manager.PackagesDirectory = WikiPackages(ide);
			// The wiki server's pages and the server list in a folder of the test's own (the server's URL: this machine).
			string store = Path.Combine(Path.GetTempPath(), "wiki_tests_" + Guid.NewGuid().ToString("N"));
			GxWikiServices.StoreDirectory = Path.Combine(store, "server");
			WikiPropsControl.ServersFile = Path.Combine(store, "Servers.xml");
			try
			{
				using (StandInServer server = new StandInServer())
				using (MdiMainWindow form = new MdiMainWindow())
				{
					MdiMainWindow.Start(form);
					Assert.Contains(GeneralPackageManager.Manager.Packages, package => package.Id == WikiPackage);
					ObjectTypes types = new ObjectTypes();
					GeneralPackageManager.Manager.AddPackage(types);
					GeneralPackageManager.Manager.InitializePackage(types, GxServiceManager.Services);

					KBConnectionInfo info = server.NewKB("wiki");
					KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
					try
					{
						Assert.Same(kb, UIServices.KB.CurrentKB);
						Transaction customer = new Transaction(kb.DesignModel) { Name = "Customer" };
						DocumentationPart documentation = customer.Parts.Get<DocumentationPart>();
						documentation.Page = WikiPageProvider.GetDefault(customer);
						documentation.Page.EditableContent = "The customers of the shop";

						using (ConfigWikiPageForm wizard = new ConfigWikiPageForm())
						{
							// The page takes the KB's, the type's prefix and the object's names; the server list is loaded.
							wizard.WikiPage = documentation;
							string pageName = wizard.PageName;
							Assert.EndsWith("_Customer", pageName);
							ListBox servers = Field<ListBox>(Field<WikiPropsControl>(wizard, "servers"), "m_list");
							servers.SelectedIndex = 0;
							Call(wizard, "wizardControl1_FinishClick", null, EventArgs.Empty);

							Assert.Equal(DialogResult.OK, wizard.DialogResult);
							Assert.Equal(1, documentation.GetPropertyValue<int>("ExternalLastVersionId"));
							Assert.True(File.Exists(WikiPropsControl.ServersFile));

							// The page list of the wizard's choose-a-page step, filtered by part of the name (loaded in the background).
							Field<TextBox>(wizard, "tbFilterPageName").Text = "customer";
							DateTime until = DateTime.Now.AddSeconds(20);
							while (!Field<TextBox>(wizard, "tbFilterPageName").Enabled && DateTime.Now < until)
								Application.DoEvents();
							Assert.Equal(new object[] { pageName }, Field<ListBox>(wizard, "listBox1").Items.Cast<object>().ToArray());

							// Created again, the page is refused (it exists), and the documentation keeps its first version.
							IStatus[] status;
							Assert.Equal(-1, GxWikiServices.Instance.InsertPage(servers.Items.Cast<WikiPropsControl.ServerItem>().First().Server,
								new GxWikiPage { PageName = pageName, PageContent = "again" }, out status));
						}
					}
					finally
					{
						kb.Close();
						server.DropDatabase(info);
					}
				}
			}
			finally
			{
				AppDomain.CurrentDomain.AssemblyResolve -= besideTheExe;
				GxServiceManager.Services = previous;
				Jalnora.Architecture.Common.Services.Services.Provider = previous;
				if (Directory.Exists(store))
					Directory.Delete(store, true);
			}
		}

		/// <summary>The Transaction type and its parts, as the language package (092, not in the build) adds them.</summary>
		[System.Runtime.InteropServices.Guid("6C2B8E41-93D7-4A05-8F1E-2B7D4C9A0E56")]
		sealed class ObjectTypes : AbstractPackage
		{
			public ObjectTypes()
			{
				AddObjectType<Transaction>();
				AddObjectType<Attribute>();
				AddPart<StructurePart>();
				AddPart<WebFormPart>();
				AddPart<WinFormPart>();
				AddPart<RulesPart>();
				AddPart<EventsPart>();
				AddPart<VariablesPart>();
				AddPart<HelpPart>();
				AddPart<DocumentationPart>();
			}

			public override string Name
			{
				get { return "Wiki.Tests.ObjectTypes"; }
			}
		}
	}
}
