/*
 * Generates help for a KB that holds one attribute with help text and one without, and checks the
 * pages and list written beside the KB. The assembly attributes and the ObjectTypes package make
 * Attribute, Language and their parts known to the package manager. ObjectTypes.Add registers and
 * initializes that package once per process, before any KB is created. The KB is closed and its
 * database dropped in finally.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.BL.Framework.Services;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.Common.Services;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

// The object types the help test saves, declared as the package that holds them declares them (the core objects'
// package, 092, is not loaded here), with their parts.
[assembly: Jalnora.Architecture.Common.Descriptors.KBObjectsDeclaration(typeof(Attribute), typeof(Language))]
[assembly: Jalnora.Architecture.Common.Descriptors.KBObjectPartsDeclaration(typeof(HelpPart), typeof(DocumentationPart), typeof(LNGStructurePart), typeof(ThemeDependantImagesVirtualPart))]

namespace Jalnora.Packages.Tests
{
	public partial class BusinessPackagesTests
	{

		[Guid("0D6B6E0C-93D4-4F1B-9B3E-7A1F2C4D5E60")]
		sealed class ObjectTypes : AbstractPackage
		{
			/// <summary>
			/// Static, so it holds across test instances and stops the same package from being
			/// added twice in one process.
			/// </summary>
			static bool s_Added;

			public static void Add()
			{
				if (s_Added)
					return;
				s_Added = true;
				ObjectTypes types = new ObjectTypes();
				GeneralPackageManager.Manager.AddPackage(types);
				// Initialization uses the global service manager and must follow AddPackage.
				GeneralPackageManager.Manager.InitializePackage(types, GxServiceManager.Services);
			}

			ObjectTypes()
			{
				AddObjectType<Attribute>();
				AddObjectType<Language>();
				AddPart<HelpPart>();
				AddPart<DocumentationPart>();
				AddPart<LNGStructurePart>();
				AddPart<ThemeDependantImagesVirtualPart>();
			}

			public override string Name
			{
				get { return "Packages.Tests.ObjectTypes"; }
			}
		}

		/// <summary>
		/// Help generated for the KB's language: a page Help/language/type_name.htm beside the KB for the object whose
		/// help part has text in it, with that text, and the list Help.gxl naming it.
		/// </summary>
		[Fact]
		public void TheHelpGeneratorWritesAPageForAnObjectWithHelpAndListsItInHelpGxl()
		{
			// The object types are registered before the server and KB exist; the server is
			// disposed once generation has been checked.
			ObjectTypes.Add();
			using (StandInServer server = new StandInServer())
				GenerateHelp(server);
		}

		static void GenerateHelp(StandInServer server)
		{
			KBConnectionInfo info = server.NewKB("help");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				KBModel model = kb.DesignModel;
				Language english = new Language(model) { Name = "English", Description = "English" };
				english.Save();
				// The KB's translation language is set to English, which is why the page and list
				// are expected under Help/English.
				kb.Properties.SetPropertyValue("TranslateToLanguageId", new LanguageReference(english.Key, english.Name));
				Attribute customerName = new Attribute(model) { Name = "CustomerName", Description = "Customer Name" };
				HelpPart help = customerName.Parts.Get<HelpPart>();
				// The help item is keyed by the language key as a string and refers to that
				// language, so its content is the English help text.
				help.Items.Add(english.Key.ToString(), new HelpItem(help, new KBObjectReference(english.Key)) { Content = "The name the customer signs with." });
				customerName.Save();
				// A second attribute with no help text is the negative case: it must get no page
				// and no entry in the list.
				new Attribute(model) { Name = "CustomerId", Description = "Customer Id" }.Save();

				Assert.True(BLServices.HelpGenerator.Generate(new ApplicationHelpGeneratorOptions(kb)));

				string folder = Path.Combine(info.Location, "Help", "English");
				string page = Path.Combine(folder, "Attribute_CustomerName.htm");
				Assert.True(File.Exists(page));
				Assert.Contains("The name the customer signs with.", File.ReadAllText(page));
				Assert.False(File.Exists(Path.Combine(folder, "Attribute_CustomerId.htm")));
				string list = File.ReadAllText(Path.Combine(folder, "Help.gxl"));
				Assert.Contains("Attribute_CustomerName", list);
				// Checks the bare name, so CustomerId must not appear in the list in any form.
				Assert.DoesNotContain("CustomerId", list);
			}
			finally
			{
				kb.Close();
				server.DropDatabase(info);
			}
		}
	}
}
