using System;
using System.IO;
using System.Linq;
using System.Reflection;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Parts;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Helpers.IO;
using Jalnora.FrameworkDE;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Jalnora.ReverseEngineering.Core;
using Jalnora.ReverseEngineering.Core.DB;
using Jalnora.ReverseEngineering.Data;
using Jalnora.ReverseEngineering.Wizard;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Udm.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;

namespace ReverseEngineering.Tests
{
	/// <summary>
	/// The wizard's result into a KB as the IDE runs it: the IDE started as its Main starts it (MdiMainWindow.Start)
	/// beside its build output (034's), over the packages of its Packages/ that the run needs (the reverse
	/// engineering package 100, the core objects' package 092, the knowledge manager 097, the language package 158),
	/// a KB of the KB store (SQL Server stand-in, in-process) current, the package's ReverseEngineering command, then
	/// the engine's steps as the wizard's pages run them on the database re_shop (MariaDB through the DSN re_shop that
	/// .ci/run makes), and the wizard's Finish.
	/// </summary>
	public class KBImportTests
	{
		/// <summary>The IDE's start enables its services once, so it gets a registry of its own.</summary>
		sealed class IdeServices : GxServiceManager { }

		/// <summary>034_JalnoraFrameworkDE/bin/&lt;configuration&gt;/net48, beside tests/ReverseEngineering.Tests/bin/&lt;configuration&gt;/net48.</summary>
		static string IdeDirectory()
		{
			DirectoryInfo bin = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar));
			string configuration = bin.Parent.Name;
			DirectoryInfo root = bin.Parent.Parent.Parent.Parent.Parent;
			return Path.Combine(root.FullName, "034_JalnoraFrameworkDE", "bin", configuration, bin.Name);
		}

		/// <summary>The libraries of the IDE's Packages/ and, of its packages, those this run needs.</summary>
		static string ReverseEngineeringPackages(string ide)
		{
			string[] packages = { "DVGWizard", "Jalnora.Packages.CalroRa", "Jalnora.Packages.KnowledgeManager", "Jalnora.Packages.Language" };
			string[] otherPackages = { "Jalnora.GXplorer.BL", "Jalnora.Aldanix.BL" };
			string folder = Path.Combine(Path.GetTempPath(), "ide_reverse_engineering_packages");
			if (Directory.Exists(folder))
				Directory.Delete(folder, true);
			Directory.CreateDirectory(folder);
			foreach (string library in Directory.GetFiles(Path.Combine(ide, "Packages")))
			{
				string name = Path.GetFileNameWithoutExtension(library);
				if (packages.Contains(name) || !(name.StartsWith("Jalnora.Packages.") || otherPackages.Contains(name)))
					File.Copy(library, Path.Combine(folder, Path.GetFileName(library)));
			}
			return folder;
		}

		[Fact]
		public void TheShopTablesAreImportedIntoTheIDEsKBAsTransactionsWithTheirKeysAndAttributes()
		{
			string ide = IdeDirectory();
			Assert.True(File.Exists(Path.Combine(ide, "Packages", "DVGWizard.dll")), "100 is built into " + ide);
			ResolveEventHandler besideTheExe = (sender, e) =>
			{
				string library = Path.Combine(ide, new System.Reflection.AssemblyName(e.Name).Name + ".dll");
				return File.Exists(library) ? System.Reflection.Assembly.LoadFrom(library) : null;
			};
			AppDomain.CurrentDomain.AssemblyResolve += besideTheExe;
			GxServiceManager previous = GxServiceManager.Services;
			GxServiceManager.Services = new IdeServices();
			PathHelper.StartupPath = ide;
			GeneralPackageManager.Manager.PackagesDirectory = ReverseEngineeringPackages(ide);
			string metadata = Path.Combine(Path.GetTempPath(), "re-kb-" + Guid.NewGuid().ToString("N") + ".xml");
			DVGSystemClass engine = DVGSystemClass.Instance;
			try
			{
				using (StandInServer server = new StandInServer())
				using (MdiMainWindow form = new MdiMainWindow())
				{
					// The IDE's start (MdiMainWindow.Start, internal to the IDE's assembly), as its Main calls it.
					typeof(MdiMainWindow).GetMethod("Start", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { form });
					KBConnectionInfo info = server.NewKB("reverse");
					KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
					try
					{
						Assert.Same(kb, UIServices.KB.CurrentKB);

						// The IDE's command: the package sets the engine's KB interop class and shows the wizard.
						IGxPackage package = GeneralPackageManager.Manager.Packages.Single(p => p.GetType().FullName == "Jalnora.Packages.ReverseEngineering.Package");
						Assert.True(((ICommandTarget)package).Exec(new CommandKey(package.Id, "ReverseEngineering"), null));

						// The wizard's steps: the KB path checked, the database read to a metadata file and loaded, its tables
						// selected, analyzed and converted, the export file written and consolidated into the KB.
						engine.ResetSituation();
						engine.KBPath = UIServices.KB.CurrentKB.Location;
						Assert.True(engine.KBPathOK());
						new MetadataWriter(new ConnectionInfo { ConnectionDBMS = "MySQL", ConnectionType = "ODBC", ODBCMechanism = "Datasource",
							Datasource = "re_shop", Database = "re_shop", Username = "re", Password = "re" }).WriteMetadata(metadata);
						engine.MetadataPath = metadata;
						engine.LoadMetadata();
						foreach (DBObject table in engine.DBObjects)
							engine.SelectedObjects.Add(table);
						engine.Analyze();
						engine.ConvertMetadata();
						// The wizard's Finish (its last page's step; the page is not shown, its report would look for its XSLT
						// beside the test host): with the KB connected it asks for no file, writes the export file to the KB's
						// folder and imports it.
						IToolWindow window;
						Assert.True(UIServices.ToolWindows.TryGet(new Guid("78C0A9AE-621C-42fe-A2A9-C6CB6CCBD9B2"), out window));
						Wizard wizard = (Wizard)window;
						wizard.Pages[wizard.Pages.Count - 1].FinishStep();
					}
					finally
					{
						kb.Close();
					}

					kb = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(info.Location));
					try
					{
						KBModel model = kb.DesignModel;
						Transaction customer = Transaction.Get(model, "customer"), invoice = Transaction.Get(model, "invoice");
						Assert.Equal(new[] { "CustomerId*", "CustomerName", "CustomerKind" }, customer.Structure.Root.GetAllItems<TransactionAttribute>()
							.Select(att => att.Name + (att.IsKey ? "*" : "")));
						Assert.Equal(new[] { "InvoiceId*", "InvoiceDate", "CustomerId", "InvoiceTotal" }, invoice.Structure.Root.GetAllItems<TransactionAttribute>()
							.Select(att => att.Name + (att.IsKey ? "*" : "")));
						// 092 normalized them on save: the invoice's table is under the customer's (it holds its key).
						Assert.Equal("customer", Table.Get(model, "invoice").SuperordinatedTables.Single().RelatedTable.Name);
						foreach (string name in new[] { "CustomerId", "CustomerName", "CustomerKind", "InvoiceId", "InvoiceDate", "InvoiceTotal" })
							Assert.True(CaldaTro.Common.Objects.Attribute.Get(model, name) != null, name);
						// The varchar(40) column comes in as a VarChar of its length.
						CaldaTro.Common.Objects.Attribute customerName = CaldaTro.Common.Objects.Attribute.Get(model, "CustomerName");
						Assert.Equal("VARCHAR(40)", customerName.Type + "(" + customerName.Length + ")");
						// The auto-increment key comes in autonumbered.
						Assert.True(CaldaTro.Common.Objects.Attribute.Get(model, "CustomerId").GetPropertyValue<bool>("AUTONUMBER"));
						// The column that allows NULL is nullable in its table, the NOT NULL ones not.
						Assert.Equal(new[] { "InvoiceTotal" }, Table.Get(model, "invoice").TableStructure.Attributes
							.Where(att => att.IsNullable == TableAttribute.IsNullableValue.True).Select(att => att.Name));
						// The data views of the tables, with their attributes (the database's names) and indexes.
						DataView invoiceView = DataView.Get(model, new QualifiedName("invoice"));
						Assert.Equal(new[] { "InvoiceId", "InvoiceDate", "CustomerId", "InvoiceTotal" }, invoiceView.DataViewStructure.Attributes.Select(att => att.ExternalName));
						Assert.Equal(2, invoiceView.DataViewIndexes.Indexes.Count);
						Assert.NotNull(DataView.Get(model, new QualifiedName("customer")));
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
				// The engine is one for the process: the other tests run it without the IDE's KB and wizard window.
				engine.KBConnected = false;
				engine.Listeners.Clear();
				File.Delete(metadata);
				AppDomain.CurrentDomain.AssemblyResolve -= besideTheExe;
				GxServiceManager.Services = previous;
				Jalnora.Architecture.Common.Services.Services.Provider = previous;
			}
		}
	}
}
