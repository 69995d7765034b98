using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Xml.Linq;
using CaldaTro.Common;
using CaldaTro.Common.Entities;
using CaldaTro.Common.Objects;
using Jalnora.Aldanix.Common.Helpers;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Interop.Deploy;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common.Templates.Definition;
using Jalnora.Common.Diagnostics;
using Jalnora.KBStore.Tests;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Task = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Task;
using StartEvent = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.StartEvent;
using EndEvent = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent;

namespace Aldanix.BL.Tests
{
	/// <summary>
	/// A process deployed as the workflow package does it: exported by the interop's deploy export (071) into a full
	/// deploy package, then deployed by BPDeployer.exe in batch mode (172 over 068).
	/// </summary>
	[Collection(WorkflowBusinessLayerCollection.Collection)]
	public class DeployTests
	{
		readonly StandInServer m_Server;

		public DeployTests(StandInServer server, WorkflowBusinessLayer businessLayer)
		{
			m_Server = server;
		}

		/// <summary>
		/// A new KB's default generator and data store categories (as the core objects' package inserts them in a
		/// version model) and a .NET environment model, as a KB template gives it (KnowledgeBase.AddModel with the
		/// template's model: its type and generator).
		/// </summary>
		internal static KBModel AddNetEnvironment(KnowledgeBase kb)
		{
			ModelTemplate model = new ModelTemplate
			{
				Name = "NETModel",
				RelativePath = "CSharpModel",
				Properties = new[]
				{
					new PropertiesProperty { Name = "ModelType", Value = "MainKBModel" },
					new PropertiesProperty { Name = "Generator", Value = ((int)GeneratorType.CSharpWeb).ToString() },
				},
				Environments = new Jalnora.Architecture.Common.Templates.Definition.Environment[0],
			};
			kb.AddModel(model, new KbTemplate { Models = new[] { model } });
			return kb.GetModel("NETModel");
		}

		static BusinessProcessDiagramObject NewProcess(KBModel designModel)
		{
			BusinessProcessDiagramObject process = BusinessProcessDiagramObject.Create(designModel);
			process.Name = "Purchase";
			BusinessProcessDiagramDocument document = process.DiagramPart.BPDiagramDocument;
			StartEvent start = new StartEvent();
			Task task = new Task();
			EndEvent end = new EndEvent();
			document.Add(start);
			document.Add(task);
			document.Add(end);
			task.ElementName = "Approve";
			task.TaskType = Jalnora.Aldanix.Common.Properties.Task.Type_Enum.User;
			foreach (BasicNode[] pair in new[] { new BasicNode[] { start, task }, new BasicNode[] { task, end } })
			{
				Connector connector = new Connector();
				document.Add(connector);
				connector.FromPort = pair[0].MiddleRightPort;
				connector.ToPort = pair[1].MiddleLeftPort;
			}
			process.DiagramPart.Dirty = true;
			process.Save();
			return process;
		}

		static int RunBPDeployer(out string output, params string[] args)
		{
			TextWriter console = Console.Out;
			StringWriter writer = new StringWriter();
			Console.SetOut(writer);
			try
			{
				return (int)System.Reflection.Assembly.Load("BPDeployer").EntryPoint.Invoke(null, new object[] { args });
			}
			finally
			{
				Console.SetOut(console);
				output = writer.ToString();
			}
		}

		/// <summary>
		/// The KB's .NET environment is its workflow generator, so the deploy export writes a full package (the
		/// platform's files, Platform.info naming the .NET generator and the workflow data store's DBMS, BPDeploy.xml
		/// with the process); BPDeployer reads the package's platform, connects the .NET deployer to the engine's
		/// database (MariaDB on this machine) and runs the platform's programs: the engine's tables are made in the new
		/// database, its static data loaded and the process imported, and the batch deploy answers 0; a second deploy
		/// finds the tables at the platform's version and deploys the process's next version. The workflow engine's
		/// API then finds the process by its name and starts an instance of it: its first task is in the worklist, and
		/// the instance ends when that task is completed (the start and end events are passed through).
		/// </summary>
		[Fact]
		public void AProcessExportedToADeployPackageIsDeployedByBPDeployerInBatchMode()
		{
			KBConnectionInfo info = m_Server.NewKB("deploy");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			string folder = Path.Combine(Path.GetTempPath(), "s4-22eng-deploy-" + Guid.NewGuid().ToString("N"));
			// The workflow platform's folder as the workflow package has it: the engine's deploy programs, the
			// reorganizations' descriptor, the template of the programs' configuration, the engine's tables and data.
			string platform = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Packages", "ALDANIX", "Platforms", "NET");
			Directory.CreateDirectory(folder);
			try
			{
				KBModel target = AddNetEnvironment(kb);
				Assert.Equal(GeneratorType.CSharpWeb, KBModelHelper.GetWorkflowEnvironmentType(target));
				// The workflow's data store (the environment's default one) on MySQL, the engine's database here.
				GxDataStore dataStore = KBModelHelper.GetWorkflowDataStore(target);
				dataStore.Dbms = (int)Jalnora.Aldanix.Common.Helpers.DbmsType.MySQL;
				dataStore.Properties.SetPropertyValue("MYSQL_VERSION", "5");
				BusinessProcessDiagramObject process = NewProcess(kb.DesignModel);

				string package = Path.Combine(folder, "Purchase.zip");
				OutputLines output = new OutputLines();
				Assert.True(new DeployExportManager().Export(package, target, new[] { process },
					new DeployExportOptions { CreateFullDeployFile = true, PlatformDirectory = platform }, output), output.ToString());

				using (ZipArchive zip = ZipFile.OpenRead(package))
				{
					Assert.Equal(new[] { "generator=15", "dbms=18", "dbmsversion=5" }, ReadLines(zip.GetEntry("Platform.info")));
					Assert.NotNull(zip.GetEntry("ReorgsDescriptor.xml"));
					Assert.NotNull(zip.GetEntry("apwfimpact.exe"));
					Assert.NotNull(zip.GetEntry("Templates/word.dot"));
					XDocument deploy;
					using (Stream stream = zip.GetEntry("BPDeploy.xml").Open())
						deploy = XDocument.Load(stream);
					Assert.Equal(new[] { "Purchase" }, deploy.Descendants("project-process").Select(p => (string)p.Element("Process").Element("Name")));
				}

				WorkflowDatabase("DROP DATABASE IF EXISTS " + Database);
				string printed;
				Assert.Equal(0, RunBPDeployer(out printed, "-nogui", "-noask", "-h", "127.0.0.1", "-d", Database, "-userid", "wf", "-userpwd", "wf", package));
				Assert.Contains("Data Base Does Not Exist", printed);
				Assert.Contains("Create WFTables Success", printed);
				Assert.Contains("Process Purchase deployed (version 1): 3 activities, 2 routes.", printed);
				Assert.Contains("Business Processes Deployment Success", printed);
				// Deployed again: the tables are there at the platform's version, so they stay, and the process is
				// replaced by its next version.
				Assert.Equal(0, RunBPDeployer(out printed, "-nogui", "-noask", "-h", "127.0.0.1", "-d", Database, "-userid", "wf", "-userpwd", "wf", package));
				Assert.Contains("Current WFRuntime Version: 1.0", printed);
				Assert.DoesNotContain("Create WFTables", printed);
				Assert.Contains("Process Purchase deployed (version 2): 3 activities, 2 routes.", printed);

				// The engine's API on the deployed definition (a user of the role the activities are offered to).
				WorkflowDatabase("INSERT INTO " + Database + ".wfuser (userid, username, password) VALUES ('ann', 'Ann', 'secret'); INSERT INTO " + Database + ".wfuserrole (userid, roleid) VALUES ('ann', 9995)");
				string config = Path.Combine(folder, "wf.config");
				File.WriteAllText(config, "<configuration><appSettings><add key=\"Connection-Default\" value=\"" + ConnectionString + ";Database=" + Database + "\" /></appSettings></configuration>");
				GeneXus.Configuration.Config.ConfigFileName = config;
				GeneXus.Application.GxContext context = new GeneXus.Application.GxContext();
				try
				{
					PelnoDor.API.Server server = new PelnoDor.API.Server(context);
					server.Connect("ann", "secret");
					PelnoDor.API.ProcessInstance instance = server.GetProcessDefinitionByName("Purchase").CreateInstance();
					instance.Start();
					Assert.Equal("R", instance.State);
					// The start event is passed through: the worklist holds the first task; completing it passes the
					// end event and ends the instance.
					PelnoDor.API.Workitem approve = server.ConnectedUser.GetWorklist(null).Single();
					Assert.Equal("Approve", approve.Activity.Name);
					approve.Complete();
					instance.Refresh();
					Assert.Equal("C", instance.State);
					Assert.Empty(server.ConnectedUser.GetWorklist(null));
				}
				finally
				{
					context.CloseConnections();
				}
			}
			finally
			{
				kb.Close();
				Directory.Delete(folder, true);
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>
		/// A package's conditional routes (connector type C, 071's data lines) as the engine's routing takes them: the
		/// route whose condition rule (an application of type R and its ApplicationRule XML) is true on the instance's
		/// relevant data, else the default route. The package (BPDeploy.xml with the lines the export writes, beside
		/// the platform's files) is deployed by BPDeployer; then instances are started through 202's API.
		/// </summary>
		[Fact]
		public void AConditionalRouteAndItsRuleAreDeployedAsTheEngineTakesThem()
		{
			string folder = Path.Combine(Path.GetTempPath(), "s4-22eng-routes-" + Guid.NewGuid().ToString("N"));
			string platform = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Packages", "ALDANIX", "Platforms", "NET");
			try
			{
				foreach (string file in Directory.GetFiles(platform, "*", SearchOption.AllDirectories))
				{
					string target = Path.Combine(folder, file.Substring(platform.Length + 1));
					Directory.CreateDirectory(Path.GetDirectoryName(target));
					File.Copy(file, target);
				}
				File.WriteAllText(Path.Combine(folder, "Platform.info"), "generator=15\ndbms=18\ndbmsversion=5\n");
				const string Rule = "<Rule><Type>Condition</Type><RelevantDataCollection><RelevantData><Name>Amount</Name><Type>N</Type></RelevantData></RelevantDataCollection><Expression>bop:&gt; var:Amount nbr:100</Expression></Rule>";
				new XElement("aldanix-impact",
					new XElement("project-processes", new XElement("project-process", new XElement("Process", new XElement("Data",
						Line("Process", "PWFPrcId", "7", "PWFPrcName", "Order", "PWFPrcEnb", "Y", "PWFPrcUID", "p-order"),
						Line("Activity", "PWFPrcId", "7", "PWFTaskCod", "1", "PWFTaskName", "Request", "PWFTaskType", "F", "PWFTaskCls", "N"),
						Line("Activity", "PWFPrcId", "7", "PWFTaskCod", "2", "PWFTaskName", "Approve", "PWFTaskType", "L", "PWFTaskCls", "N"),
						Line("Activity", "PWFPrcId", "7", "PWFTaskCod", "3", "PWFTaskName", "Ship", "PWFTaskType", "L", "PWFTaskCls", "N"),
						Line("ProcessNet1", "PWFNetPrcId", "7", "PWFNetTaskCod", "1", "PWFNSTaskCod", "2", "PWFNSPty", "C", "PWFNSCndPrg", "r-amount", "PWFNSDefault", "0"),
						Line("ProcessNet1", "PWFNetPrcId", "7", "PWFNetTaskCod", "1", "PWFNSTaskCod", "3", "PWFNSPty", "C", "PWFNSCndPrg", "", "PWFNSDefault", "1"),
						Line("RelevantData", "PWFPrcId", "7", "PWFAttId", "AMOUNT", "PWFAttLen", "10", "PWFAttDType", "N", "PWFAttDim", "0"))))),
					new XElement("Applications",
						Line("Application", "PWFAppUID", "r-amount", "PWFAppType", "R"),
						Line("ApplicationRule", "PWFRuleUID", "r-amount", "PWFRulePrcUID", "p-order", "PWFRuleCode", Rule))).Save(Path.Combine(folder, "BPDeploy.xml"));

				WorkflowDatabase("DROP DATABASE IF EXISTS " + Database);
				string printed;
				Assert.Equal(0, RunBPDeployer(out printed, "-nogui", "-noask", "-h", "127.0.0.1", "-d", Database, "-userid", "wf", "-userpwd", "wf", folder));
				Assert.Contains("Process Order deployed (version 1): 3 activities, 2 routes.", printed);

				WorkflowDatabase("INSERT INTO " + Database + ".wfuser (userid, username, password) VALUES ('ann', 'Ann', 'secret')");
				string config = Path.Combine(folder, "wf.config");
				File.WriteAllText(config, "<configuration><appSettings><add key=\"Connection-Default\" value=\"" + ConnectionString + ";Database=" + Database + "\" /></appSettings></configuration>");
				GeneXus.Configuration.Config.ConfigFileName = config;
				GeneXus.Application.GxContext context = new GeneXus.Application.GxContext();
				try
				{
					PelnoDor.API.Server server = new PelnoDor.API.Server(context);
					server.Connect("ann", "secret");
					foreach (var amount in new[] { new { Value = 250, Next = "Approve" }, new { Value = 50, Next = "Ship" } })
					{
						PelnoDor.API.ProcessInstance instance = server.GetProcessDefinitionByName("Order").CreateInstance();
						instance.GetApplicationDataByName("Amount").NumericValue = amount.Value;
						instance.Start();
						instance.Workitems.Single().Complete();
						instance.Refresh();
						Assert.Equal(amount.Next, instance.ActiveWorkitems.Single().Activity.Name);
					}
				}
				finally
				{
					context.CloseConnections();
				}
			}
			finally
			{
				Directory.Delete(folder, true);
			}
		}

		/// <summary>
		/// An interrupting timer attached to the task: the engine reads the first PWFTaskEvnInt of a node's line as its
		/// interrupts flag, so the event's line carries its own flag there and the task's has-attached-events flag goes
		/// under its own key.
		/// </summary>
		[Fact]
		public void AnAttachedEventIsExportedWithItsInterruptsFlag()
		{
			KBConnectionInfo info = m_Server.NewKB("interrupts");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			string folder = Path.Combine(Path.GetTempPath(), "s4-22eng-interrupts-" + Guid.NewGuid().ToString("N"));
			try
			{
				KBModel target = AddNetEnvironment(kb);
				BusinessProcessDiagramObject process = NewProcess(kb.DesignModel);
				Task task = process.DiagramPart.BPDiagramDocument.GetElements<Task>().Single();
				IntermediateEvent timer = new IntermediateEvent { Trigger = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes.FlowEventTrigger.Timer };
				task.AttachEvent(timer);
				timer.SetPropertyValue("PWFEventInterrupts", true);
				process.DiagramPart.Dirty = true;
				process.Save();

				OutputLines output = new OutputLines();
				Assert.True(new DeployExportManager().Export(folder, target, new[] { process }, new DeployExportOptions(), output), output.ToString());
				var nodes = XDocument.Load(Path.Combine(folder, "BPDeploy.xml")).Descendants("DataLines").Where(l => (string)l.Element("Type") == "Activity")
					.Select(l => l.Descendants("Property").ToLookup(p => (string)p.Attribute("Name"), p => (string)p.Attribute("Value"))).ToList();
				var eventLine = nodes.Single(l => l["PWFTaskCls"].First() == "E" && l["PWFTaskEvntarget"].First() != "0");
				Assert.Equal(new[] { "1" }, eventLine["PWFTaskEvnInt"]);
				var taskLine = nodes.Single(l => l["PWFTaskName"].First() == "Approve");
				Assert.Equal(new[] { "0" }, taskLine["PWFTaskEvnInt"]);
				Assert.Equal(new[] { "1" }, taskLine["PWFTaskHasAttEvn"]);
			}
			finally
			{
				kb.Close();
				if (Directory.Exists(folder))
					Directory.Delete(folder, true);
				m_Server.DropDatabase(info);
			}
		}

		/// <summary>A data line of a deploy package (071's DataLines): its type and its properties, name and value in turn.</summary>
		static XElement Line(string type, params string[] properties)
		{
			return new XElement("DataLines", new XElement("Type", type), new XElement("PropertiesValues", new XElement("Properties",
				Enumerable.Range(0, properties.Length / 2).Select(i => new XElement("Property", new XAttribute("Name", properties[2 * i]), new XAttribute("Value", properties[2 * i + 1]))))));
		}

		const string Database = "s4_22eng_wf";
		const string ConnectionString = "Server=127.0.0.1;Uid=wf;Pwd=wf;SslMode=None;Pooling=false";

		/// <summary>Runs statements on MariaDB as the engine's user (wf, granted the engine's database).</summary>
		static void WorkflowDatabase(string sql)
		{
			using (var connection = new MySql.Data.MySqlClient.MySqlConnection(ConnectionString))
			{
				connection.Open();
				using (var command = new MySql.Data.MySqlClient.MySqlCommand(sql, connection))
					command.ExecuteNonQuery();
			}
		}

		static string[] ReadLines(ZipArchiveEntry entry)
		{
			using (StreamReader reader = new StreamReader(entry.Open()))
				return reader.ReadToEnd().Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries);
		}

		/// <summary>
		/// The lines the export writes to its output, kept to be shown when it fails.
		/// </summary>
		sealed class OutputLines : IOutputTargetPlus
		{
			readonly StringBuilder m_Lines = new StringBuilder();

			public override string ToString() { return m_Lines.ToString(); }
			public void StartSection(string sectionName) { m_Lines.AppendLine("== " + sectionName); }
			public void StartSection(string sectionId, string sectionName) { StartSection(sectionName); }
			public void StartSection(string sectionName, bool reuseSection) { StartSection(sectionName); }
			public void StartSection(string sectionId, string sectionName, bool reuseSection) { StartSection(sectionName); }
			public void EndSection(string sectionName, bool success) { m_Lines.AppendLine("== " + sectionName + " " + success); }
			public void EndSection(string sectionId, string sectionName, bool success) { EndSection(sectionName, success); }
			public void Clear() { m_Lines.Clear(); }
			public void Add(OutputError value) { m_Lines.AppendLine(value.ToString()); }
			public void AddText(string value) { m_Lines.Append(value); }
			public void AddLine(string value) { m_Lines.AppendLine(value); }
			public void AddWarningLine(string value) { m_Lines.AppendLine("warning: " + value); }
			public void AddErrorLine(string value) { m_Lines.AppendLine("error: " + value); }
			public void AddAll(IOutputMessages output, bool textOnly) { m_Lines.AppendLine(output.ToString()); }
			public void Show() { }
			public void AddErrorLine(Exception ex) { m_Lines.AppendLine("error: " + ex); }
		}
	}
}
