/*
 * Runs the knowledge-base tasks end to end. Each test creates a KB in its own temporary folder and
 * database on a local TDS server, then drives tasks such as CreateEnvironment, Import, Export,
 * pattern application and the builds through Run. Results are checked through task output
 * properties, captured console text, the design model or exported files. Tasks work on the KB left
 * open by the previous task, so each test creates one first and runs CloseKnowledgeBase last.
 * xUnit builds a new instance per test, so each test gets its own port, name, folder and
 * databases, and Dispose removes them.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.ModelParts;
using CaldaTro.Common.Objects;
using Elderen.MsBuild.Tasks.Patterns;
using Jalnora.Architecture.Common.Objects;
using Jalnora.MsBuild.Common;
using Microsoft.Build.Framework;
using SqlServerStandIn;
using Xunit;
using Attribute = CaldaTro.Common.Objects.Attribute;

namespace Elderen.MsBuild.Tasks.Tests
{
	/// <summary>
	/// The KB tasks that stand on what the tasks' folder holds beside them (the core objects package, the
	/// environment template, the patterns, the WSDL inspector in Inspectors/), through BuildDaemon's BuildEngine on the SQL
	/// Server stand-in.
	/// </summary>
	public class EnvironmentTaskTests : IDisposable
	{
		/// <summary>
		/// Port 0 lets TdsServer choose a free port. The initializer runs once per test instance,
		/// so every test has its own server, which Dispose stops through StopCurrent.
		/// </summary>
		private readonly int m_Port = TdsServer.Start(0, TdsServer.DefaultMySql).Port;
		/// <summary>
		/// Eight hex characters of a fresh GUID keep names apart between tests and runs: for
		/// example, msbuild_3f2a9c1d gives the folder msbuild_3f2a9c1d and the database
		/// GX_KB_msbuild_3f2a9c1d.
		/// </summary>
		private readonly string m_Name = "msbuild_" + Guid.NewGuid().ToString("N").Substring(0, 8);

		/// <summary>
		/// The KB folder under the temp path; Dispose deletes it recursively, so everything a test
		/// writes, the second Empty KB included, goes inside it.
		/// </summary>
		private string Directory
		{
			get { return Path.Combine(Path.GetTempPath(), m_Name); }
		}

		/// <summary>
		/// Runs one task on a fresh BuildEngine and returns Execute's result unchanged. When output
		/// is given, the task's console text is collected there; passing the same writer to several
		/// runs gathers their combined log for later assertions and failure messages.
		/// </summary>
		private static bool Run(ITask task, StringWriter output = null)
		{
			// The engine type is created by reflection from the BuildDaemon assembly; the true
			// argument lets Activator use a non-public constructor.
			task.BuildEngine = (IBuildEngine)Activator.CreateInstance(Assembly.Load("BuildDaemon").GetType("Elderen.MsBuild.Daemon.BuildEngine"), true);
			TextWriter console = Console.Out;
			if (output != null)
				Console.SetOut(output);
			try
			{
				return task.Execute();
			}
			finally
			{
				// Restored in finally, so a failing or throwing task never leaves later code
				// writing into this test's StringWriter.
				Console.SetOut(console);
			}
		}

		/// <summary>
		/// Creates and leaves open a KB in Directory from Empty.kbtemplate, with the database
		/// GX_KB_ plus the test's name on this test's server.
		/// </summary>
		private void CreateKB()
		{
			// ServerInstance uses the host,port form, and because IntegratedSecurity is off the KB
			// connects with the user and password given here, the same ones Dispose uses.
			Assert.True(Run(new CreateKnowledgeBase { Directory = Directory, DBName = "GX_KB_" + m_Name, ServerInstance = "127.0.0.1," + m_Port,
				IntegratedSecurity = false, UserId = "sqlserver", Password = "sqlserver", Template = "Empty.kbtemplate", Overwrite = true }));
		}

		[Fact]
		public void AKBGivenItsEnvironmentCompilesInTheGeneratorsFolderOfTheEnvironmentModel()
		{
			CreateKB();
			Assert.True(Run(new CreateEnvironment { Name = "CSharpWeb", Template = "CSharpWeb.kbtemplate" }));
			// PropertyValue is asserted only after CloseKnowledgeBase has run, so the output
			// property must keep its value once the KB is closed.
			GetEnvironmentProperty generator = new GetEnvironmentProperty { Name = "Generator" };
			Assert.True(Run(generator));
			// Only the compile run writes into this writer, so the path and null-reference checks
			// below see its log alone.
			StringWriter output = new StringWriter();
			// No generated sources: the compile step stops on the C# web generator's folder of the model's target path.
			Assert.False(Run(new Aldanix.MSBuild.Tasks.CompileSourceFilesTask(), output));
			Assert.True(Run(new CloseKnowledgeBase()));

			Assert.Equal("15", generator.PropertyValue);
			// Backslashes in the log are turned into slashes before looking for the CSharpModel
			// folder under Directory.
			Assert.Contains(Path.Combine(Directory, "CSharpModel"), output.ToString().Replace('\\', '/'));
			// The compile must fail, but as a reported stop: a null-reference message in the log
			// fails the test.
			Assert.DoesNotContain("Object reference", output.ToString());
		}

		[Fact]
		public void AFrozenVersionOfAKBWithItsEnvironmentIsSetActiveAndTheTeamTasksListItsPendingObjects()
		{
			CreateKB();
			Assert.True(Run(new CreateEnvironment { Name = "CSharpWeb", Template = "CSharpWeb.kbtemplate" }));
			Assert.True(Run(new CreateVersion { VersionName = "Release1", VersionDescription = "First release" }));
			// One writer is shared by both runs, so a failing assertion shows everything logged up
			// to that point as its message.
			StringWriter output = new StringWriter();
			// The freeze keeps the version's model its design copy, so setting it active reads it back.
			Assert.True(Run(new SetActiveVersion { VersionName = "Release1" }, output), output.ToString());
			// A KB never sent to a team server: its changes since no commit at all.
			Assert.True(Run(new NormeTra.MsBuild.Tasks.PendingCommitObjectsTask(), output), output.ToString());
			Assert.True(Run(new CloseKnowledgeBase()));
		}

		[Fact]
		public void AVersionCreatedFromAFrozenVersionIsSetActiveAsTheKBsDesignModel()
		{
			CreateKB();
			Assert.True(Run(new CreateEnvironment { Name = "CSharpWeb", Template = "CSharpWeb.kbtemplate" }));
			Assert.True(Run(new CreateVersion { VersionName = "Drop1", VersionDescription = "First drop" }));
			StringWriter output = new StringWriter();
			// From a frozen version: a development version, its environment's data store reset (it has no DBMS chosen).
			Assert.True(Run(new CreateVersion { VersionName = "FixDrop1", Parent = "Drop1" }, output), output.ToString());
			Assert.True(Run(new SetActiveVersion { VersionName = "FixDrop1" }, output), output.ToString());
			// The KB's state read with the version active (its model lock among the state rows).
			Assert.True(Run(new Export { File = Path.Combine(Directory, "fix.xml"), Objects = "Module:Root Module" }, output), output.ToString());
			// The task is never run here; its KB property reaches the still-open KB's design
			// model, and the real CloseKnowledgeBase runs afterwards.
			KBModel model = new CloseKnowledgeBase().KB.DesignModel;
			// Name and read-only flag are compared as one array, so a failure shows both: FixDrop1
			// must be the design model's version and must be writable.
			Assert.Equal(new object[] { "FixDrop1", false }, new object[] { model.KBVersion.Name, model.IsReadOnly });
			Assert.True(Run(new CloseKnowledgeBase()));
		}

		[Fact]
		public void ObjectsImportedIntoAModuleOfTheKBAreInThatModule()
		{
			CreateKB();
			string file = Path.Combine(Directory, "billing.xml");
			// A minimal export file: the KMW version header and one object with empty Properties
			// and no guid.
			File.WriteAllText(file, "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects><Object name=\"Billing\" " +
				"type=\"c88fffcd-b6f8-0000-8fec-00b5497e2117\" description=\"Billing\"><Properties /></Object></Objects></ExportFile>");
			Assert.True(Run(new Import { File = file, AutomaticBackup = false }));
			// Named in the module by its qualified name, and by its parent.
			File.WriteAllText(file, "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects>" +
				"<Object name=\"PrintInvoice\" fullyQualifiedName=\"Billing.PrintInvoice\" type=\"84a12160-f59b-4ad7-a683-ea4481ac23e9\" description=\"Print\"><Properties /></Object>" +
				"<Object name=\"MailInvoice\" parent=\"Billing\" type=\"84a12160-f59b-4ad7-a683-ea4481ac23e9\" description=\"Mail\"><Properties /></Object></Objects></ExportFile>");
			StringWriter output = new StringWriter();
			// Billing must already be in the KB from the first import, because both objects here
			// place themselves under it.
			Assert.True(Run(new Import { File = file, AutomaticBackup = false }, output), output.ToString());
			KBModel model = new CloseKnowledgeBase().KB.DesignModel;
			// Each procedure is looked up by name and mapped to its module's name; the expected
			// trace is PrintInvoice → Billing and MailInvoice → Billing.
			Assert.Equal(new[] { "Billing", "Billing" }, new[] { "PrintInvoice", "MailInvoice" }.Select(name => ObjectHelper.Get(model, ObjClass.Procedure, name).Module.Name));
			Assert.True(Run(new CloseKnowledgeBase()));
		}

		/// <summary>
		/// A Transaction made by an Import of a file without header values (no lastUpdate, checksum ...), imported
		/// again from such a file with an attribute more in its level, has it also after the KB is opened again.
		/// </summary>
		[Fact]
		public void ATransactionImportedAgainTakesTheAttributeAddedToItsLevel()
		{
			CreateKB();
			string file = Path.Combine(Directory, "author.xml");
			// Builds Author's export text from a list of names. Each name becomes a level
			// attribute and an Attributes entry. The key flag is the concatenated bool, so only
			// AuthorId gets "True": {AuthorId, AuthorName} gives key="True" for AuthorId and
			// key="False" for AuthorName.
			Func<string[], string> author = names => "<ExportFile><KMW><MajorVersion>3</MajorVersion><MinorVersion>3</MinorVersion></KMW><Objects><Object name=\"Author\" " +
				"type=\"1db606f2-af09-4cf9-a3b5-b481519d28f6\" description=\"Authors\"><Part type=\"264be5fb-1b28-4b25-a598-6ca900dd059f\"><Level>" +
				string.Concat(names.Select(name => "<Attribute key=\"" + (name == "AuthorId") + "\">" + name + "</Attribute>")) + "</Level></Part></Object></Objects><Attributes>" +
				string.Concat(names.Select(name => "<Attribute name=\"" + name + "\" description=\"" + name + "\" />")) + "</Attributes></ExportFile>";
			File.WriteAllText(file, author(new[] { "AuthorId", "AuthorName" }));
			Assert.True(Run(new Import { File = file, AutomaticBackup = false }));
			// The second file differs only by AuthorCountry added at the end of the level.
			File.WriteAllText(file, author(new[] { "AuthorId", "AuthorName", "AuthorCountry" }));
			Assert.True(Run(new Import { File = file, AutomaticBackup = false }));
			Assert.True(Run(new CloseKnowledgeBase()));
			// Reopening from the folder makes the check read the structure back from the stored KB
			// rather than from the session that imported it.
			Assert.True(Run(new OpenKnowledgeBase { Directory = Directory }));
			KBModel model = new CloseKnowledgeBase().KB.DesignModel;
			// Equal compares sequences in order, so AuthorCountry must come after the two
			// attributes that were already there.
			Assert.Equal(new[] { "AuthorId", "AuthorName", "AuthorCountry" }, Transaction.Get(model, "Author").Structure.Root.Attributes.Select(att => att.Name));
			Assert.True(Run(new CloseKnowledgeBase()));
		}

		/// <summary>
		/// A KB given its environment and a Transaction Customer (saved in the open KB, as an import saves it).
		/// </summary>
		private KBModel CreateKBWithCustomer()
		{
			CreateKB();
			Assert.True(Run(new CreateEnvironment { Name = "CSharpWeb", Template = "CSharpWeb.kbtemplate" }));
			// Objects are built directly on the open KB's design model instead of through tasks.
			// The returned model stays tied to the open KB, so callers can add objects before
			// running further tasks.
			KBModel model = new CloseKnowledgeBase().KB.DesignModel;
			Attribute id = new Attribute(model) { Name = "CustomerId", Description = "Customer Id" };
			// Each attribute is saved before the transaction adds it, so the saved transaction
			// refers to attributes that already exist in the KB.
			id.Save();
			// CustomerId keeps the attribute's default type; only CustomerName is set to VARCHAR
			// with length 40.
			Attribute name = new Attribute(model) { Name = "CustomerName", Description = "Customer Name", Type = eDBType.VARCHAR, Length = 40 };
			name.Save();
			Transaction customer = new Transaction(model) { Name = "Customer", Description = "Customer" };
			// AddAttribute returns the level's attribute entry, and setting IsKey on it makes
			// CustomerId the key of the root level.
			customer.Structure.Root.AddAttribute(id).IsKey = true;
			customer.Structure.Root.AddAttribute(name);
			customer.Save();
			return model;
		}

		[Fact]
		public void WorkWithAppliedByThePatternTasksSavesTheTransactionsWebPanels()
		{
			KBModel model = CreateKBWithCustomer();
			StringWriter output = new StringWriter();
			// Creates the WorkWith instance on Customer first, so the following ApplyPattern has
			// an instance to regenerate.
			Assert.True(Run(new ApplyPatternOnParent { Pattern = "WorkWith", ParentType = "Transaction", ParentName = "Customer" }, output), output.ToString());
			// Applied again by the pattern's name: every instance, regenerated.
			Assert.True(Run(new ApplyPattern { Pattern = "WorkWith", ForceApply = true }, output), output.ToString());
			// Both panel names are built from the transaction name, as in WorkWith + Customer and
			// View + Customer.
			Assert.NotNull(ObjectHelper.Get(model, ObjClass.WebPanel, "WorkWithCustomer"));
			Assert.NotNull(ObjectHelper.Get(model, ObjClass.WebPanel, "ViewCustomer"));
			Assert.True(Run(new CloseKnowledgeBase()));
		}

		[Fact]
		public void BuildAllSpecifiesAndGeneratesTheKBsObjects()
		{
			CreateKBWithCustomer();
			StringWriter output = new StringWriter();
			// The build asks for the integrated security service, which the GAM package beside the tasks declares.
			Assert.True(Run(new BuildAll(), output), output.ToString());
			Assert.True(Run(new CloseKnowledgeBase()));
			// Both phases must show up in the one captured log: Customer specified and then
			// generated.
			Assert.Contains("Specifying Transaction Customer", output.ToString());
			Assert.Contains("Generating Transaction Customer", output.ToString());
		}

		[Fact]
		public void BuildAllOnAKBWithTheDevicesGeneratorsFindsTheirRunInTheTasksConfiguration()
		{
			KBModel model = CreateKBWithCustomer();
			// The devices generators' environments, as the WorkWithDevices pattern's build adds them to the environment model.
			KBModel environment = model.Environment.TargetModel;
			EnvironmentsPart environments = environment.Parts.Get<EnvironmentsPart>();
			environments.AddEnvironment("SmartDevices", (int)GeneratorType.SmartDevices);
			environments.AddEnvironment("Android", (int)GeneratorType.Android);
			environment.Save();
			StringWriter output = new StringWriter();
			Assert.True(Run(new BuildAll(), output), output.ToString());
			Assert.True(Run(new CloseKnowledgeBase()));
			Assert.Contains("Generating Transaction Customer", output.ToString());
		}

		[Fact]
		public void SpecifyAllOnlyAndGenerateOnlyNameTheKBsObjects()
		{
			CreateKBWithCustomer();
			StringWriter output = new StringWriter();
			// Model 0 is the environment model; its objects are the design model's.
			Assert.True(Run(new SpecifyAllOnly(), output), output.ToString());
			// Specification runs before generation, and both runs log into the same writer that
			// the assertions below search.
			Assert.True(Run(new GenerateOnly(), output), output.ToString());
			Assert.True(Run(new CloseKnowledgeBase()));
			Assert.Contains("Specifying Transaction Customer", output.ToString());
			Assert.Contains("Generating Transaction Customer", output.ToString());
		}

		[Fact]
		public void TheDatabaseCreationAndImpactAnalysesThatEndOkSucceed()
		{
			CreateKBWithCustomer();
			StringWriter output = new StringWriter();
			Assert.True(Run(new CreateDatabaseOnly(), output), output.ToString());
			Assert.True(Run(new ImpactDatabaseOnly(), output), output.ToString());
			Assert.True(Run(new CloseKnowledgeBase()));
			// Creation runs before the impact analysis, and the shared log must contain the impact
			// analysis heading.
			Assert.Contains("Database Impact Analysis", output.ToString());
		}

		[Fact]
		public void TheEnvironmentCreateEnvironmentMakesIsSetActive()
		{
			CreateKB();
			Assert.True(Run(new CreateEnvironment { Name = "CSharpWeb", Template = "CSharpWeb.kbtemplate" }));
			StringWriter output = new StringWriter();
			Assert.True(Run(new SetActiveEnvironment { EnvironmentName = "CSharpWeb" }, output), output.ToString());
			GetEnvironmentProperty generator = new GetEnvironmentProperty { Name = "Generator" };
			Assert.True(Run(generator));
			Assert.True(Run(new CloseKnowledgeBase()));
			// The same Generator value as in the compile test must still be read after
			// SetActiveEnvironment has run.
			Assert.Equal("15", generator.PropertyValue);
		}

		[Fact]
		public void TheDashboardPatternIsFoundBesideTheTasks()
		{
			CreateKB();
			StringWriter output = new StringWriter();
			// A KB with no Dashboard instance: its definition is found and nothing is applied.
			Assert.True(Run(new ApplyPattern { Pattern = "Dashboard", ForceApply = true }, output), output.ToString());
			Assert.True(Run(new CloseKnowledgeBase()));
		}

		[Fact]
		public void APatternWhoseObjectsFailToSaveFailsItsTasks()
		{
			KBModel model = CreateKBWithCustomer();
			// The selection web panel's name is taken by another object: its save fails.
			new Procedure(model) { Name = "WorkWithCustomer", Description = "Taken" }.Save();
			StringWriter output = new StringWriter();
			// All three ways of applying must fail: on the parent, on every instance with
			// ForceApply, and on the one instance named by InstanceName.
			Assert.False(Run(new ApplyPatternOnParent { Pattern = "WorkWith", ParentType = "Transaction", ParentName = "Customer" }, output), output.ToString());
			Assert.False(Run(new ApplyPattern { Pattern = "WorkWith", ForceApply = true }, output), output.ToString());
			Assert.False(Run(new ApplyPattern { Pattern = "WorkWith", InstanceName = "WorkWithCustomer" }, output), output.ToString());
			Assert.True(Run(new CloseKnowledgeBase()));
			// The failure text must appear in the combined log of the three runs.
			Assert.Contains("Generation failed", output.ToString());
		}

		[Fact]
		public void AnEnvironmentTemplateOfMoreThanOneModelIsRefused()
		{
			CreateKB();
			string template = Path.Combine(Directory, "Two.kbtemplate");
			// A template with two ModelTemplate entries, A and B, which CreateEnvironment must
			// refuse rather than pick one.
			File.WriteAllText(template, "<KbTemplate><Name>Two</Name><Models><ModelTemplate><Name>A</Name></ModelTemplate><ModelTemplate><Name>B</Name></ModelTemplate></Models></KbTemplate>");
			StringWriter output = new StringWriter();
			// Both the false result and the refusal message below are required.
			Assert.False(Run(new CreateEnvironment { Name = "Env", Template = template }, output));
			Assert.True(Run(new CloseKnowledgeBase()));
			Assert.Contains("More than one Environment found in template", output.ToString());
		}

		[Fact]
		public void AWsdlImportedAsAnExternalObjectIsInTheKBAndExportedWithItsMethods()
		{
			CreateKB();
			// The WSDL is read from the Data folder beside the test assembly, so Orders.wsdl must
			// be copied to the test output.
			Assert.True(Run(new ImportExternalObject { Type = "WSDL", URL = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Orders.wsdl"), Name = "Orders" }));
			// The .xpz export is opened below as a zip archive holding an export.xml entry.
			Export export = new Export { File = Path.Combine(Directory, "export.xpz"), Objects = "ExternalObject:Orders" };
			Assert.True(Run(export));
			Assert.True(Run(new CloseKnowledgeBase()));
			XDocument file;
			using (ZipArchive package = ZipFile.OpenRead(export.File))
			using (Stream entry = package.GetEntry("export.xml").Open())
				file = XDocument.Load(entry);
			Assert.Contains("Orders", file.Root.Element("Objects").Elements().Select(o => (string)o.Attribute("name")));
			// Its structure as the import reads it: the operations as external methods, by their properties.
			Assert.Equal(new[] { "GetPrice", "PlaceOrder" }, file.Descendants("ExternalMethod").Select(method => method.Element("Properties").Elements()
				.Where(property => (string)property.Element("Name") == "IntName").Select(property => (string)property.Element("Value")).Single()));
		}

		[Fact]
		public void AWsdlObjectExportedWithAllItsReferencesTakesTheStructuredTypeOfItsMethodsIntoAnEmptyKB()
		{
			CreateKB();
			Assert.True(Run(new ImportExternalObject { Type = "WSDL", URL = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "Orders.wsdl"), Name = "Orders" }));
			// With ReferenceType All, the objects Orders refers to are exported with it. The .xml
			// file is loaded directly as XML below, unlike the zipped .xpz.
			Export export = new Export { File = Path.Combine(Directory, "orders.xml"), Objects = "ExternalObject:Orders", ReferenceType = "All" };
			Assert.True(Run(export));
			Assert.True(Run(new CloseKnowledgeBase()));
			// PlaceOrder's parameter Line is of the SDT Line: without it the empty KB cannot read the method.
			Assert.Contains("Line", XDocument.Load(export.File).Root.Element("Objects").Elements().Select(o => (string)o.Attribute("name")));
			// A second KB in Directory/Empty with the _empty database, which Dispose drops.
			// Creating it leaves it as the KB the import runs on.
			Assert.True(Run(new CreateKnowledgeBase { Directory = Path.Combine(Directory, "Empty"), DBName = "GX_KB_" + m_Name + "_empty", ServerInstance = "127.0.0.1," + m_Port,
				IntegratedSecurity = false, UserId = "sqlserver", Password = "sqlserver", Template = "Empty.kbtemplate", Overwrite = true }));
			StringWriter output = new StringWriter();
			Assert.True(Run(new Import { File = export.File, AutomaticBackup = false }, output), output.ToString());
			Assert.True(Run(new CloseKnowledgeBase()));
		}

		[Fact]
		public void EveryTaskOfTheTaskSetsIsDeclaredInItsTargetsFile()
		{
			// One task type from each task assembly; every one of these assemblies must have a
			// .targets file beside it.
			foreach (Type task in new[] { typeof(CreateKnowledgeBase), typeof(Elderen.MsBuild.Tasks.Patterns.ApplyPattern), typeof(NormeTra.MsBuild.Tasks.Commit),
				typeof(Aldanix.MSBuild.Tasks.CompileSourceFilesTask), typeof(Jalnora.GxCloud.MSBuild.Tasks.Authorization) })
			{
				// The .targets file takes the assembly's path with the extension replaced: for
				// example, Tasks.dll gives Tasks.targets in the same folder.
				string targets = Path.ChangeExtension(task.Assembly.Location, ".targets");
				// Reads the TaskName attribute of each top-level element; an element without one
				// yields null, which matches no type name.
				var declared = XDocument.Load(targets).Root.Elements().Select(e => (string)e.Attribute("TaskName"));
				// Collects every public, non-abstract ITask type by full name. Except keeps those
				// not declared, and that list must be empty; declarations without a matching type
				// are not checked.
				var tasks = task.Assembly.GetTypes().Where(t => typeof(ITask).IsAssignableFrom(t) && t.IsPublic && !t.IsAbstract).Select(t => t.FullName);
				Assert.Empty(tasks.Except(declared));
			}
		}

		/// <summary>
		/// Runs after every test, passed or failed. It drops both databases a test may have made,
		/// stops the server, clears pooled connections that point at it, and deletes the KB folder.
		/// </summary>
		public void Dispose()
		{
			using (SqlConnection connection = new SqlConnection("Data Source=127.0.0.1," + m_Port + ";User ID=sqlserver;Password=sqlserver"))
			{
				connection.Open();
				// IF EXISTS keeps the drop from failing for tests that never created this
				// database.
				using (SqlCommand command = new SqlCommand("DROP DATABASE IF EXISTS [GX_KB_" + m_Name + "]", connection))
					command.ExecuteNonQuery();
				using (SqlCommand command = new SqlCommand("DROP DATABASE IF EXISTS [GX_KB_" + m_Name + "_empty]", connection))
					command.ExecuteNonQuery();
			}
			TdsServer.StopCurrent();
			SqlConnection.ClearAllPools();
			if (System.IO.Directory.Exists(Directory))
				System.IO.Directory.Delete(Directory, true);
		}
	}
}
