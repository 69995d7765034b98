using System;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Interop.Xpdl;
using Jalnora.Architecture.Common.Objects;
using Jalnora.KBStore.Tests;
using Jalnora.Layers.Framework;
using Jalnora.Udm.Layers.Common;
using Xunit;
using Task = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Task;
using StartEvent = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.StartEvent;
using EndEvent = Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.EndEvent;

namespace Aldanix.BL.Tests
{
	/// <summary>
	/// Starts the business layer as the program does, with the workflow package (066) in its Packages folder.
	/// </summary>
	public sealed class WorkflowBusinessLayer
	{
		public WorkflowBusinessLayer()
		{
			string directory = AppDomain.CurrentDomain.BaseDirectory;
			Jalnora.Core.Connector.CustomStartBL(directory, Path.Combine(directory, "Packages"), false);
		}
	}

	/// <summary>
	/// The test classes share one start of the business layer (it starts once per process) and of the stand-in server.
	/// </summary>
	[CollectionDefinition(Collection)]
	public class WorkflowBusinessLayerCollection : ICollectionFixture<StandInServer>, ICollectionFixture<WorkflowBusinessLayer>
	{
		public const string Collection = "Workflow business layer";
	}

	[Collection(WorkflowBusinessLayerCollection.Collection)]
	public class ProcessObjectTests
	{
		readonly StandInServer m_Server;

		public ProcessObjectTests(StandInServer server, WorkflowBusinessLayer businessLayer)
		{
			m_Server = server;
		}

		[Fact]
		public void TheHostLoadsTheWorkflowPackage()
		{
			Assert.Contains(GeneralPackageManager.Manager.Packages, p => p.GetType().FullName == "Jalnora.Aldanix.BL.AldanixPackage");
		}

		private static Connector Connect(BusinessProcessDiagramDocument document, BasicNode from, BasicNode to)
		{
			Connector connector = new Connector();
			document.Add(connector);
			connector.FromPort = from.MiddleRightPort;
			connector.ToPort = to.MiddleLeftPort;
			return connector;
		}

		/// <summary>
		/// A process object made in a KB (a start event, a task and an end event joined by two connectors), saved,
		/// found again with its diagram after the KB is opened again, and exported to XPDL by the interop's export
		/// manager: the XPDL package read back holds the process's three activities and two transitions.
		/// </summary>
		[Fact]
		public void AProcessSavedInAKBIsReadBackAndExportedToXpdl()
		{
			KBConnectionInfo info = m_Server.NewKB("process");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				BusinessProcessDiagramObject process = BusinessProcessDiagramObject.Create(kb.DesignModel);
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
				task.GraphicalProperties.Location = new System.Drawing.PointF(120, 40);
				Connect(document, start, task);
				Connect(document, task, end);
				process.DiagramPart.Dirty = true;
				process.Save();
			}
			finally
			{
				kb.Close();
			}

			kb = KnowledgeBase.Open(new KnowledgeBase.OpenOptions(info.Location));
			string folder = Path.Combine(Path.GetTempPath(), "xpdl-" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(folder);
			try
			{
				BusinessProcessDiagramObject process = Assert.Single(BusinessProcessDiagramObject.GetAll(kb.DesignModel));
				Assert.Equal("Purchase", process.Name);
				Task task = Assert.Single(process.DiagramPart.BPDiagramDocument.GetElements<Task>());
				Assert.Equal("Approve", task.ElementName);
				Assert.Equal(2, process.DiagramPart.BPDiagramDocument.GetElements<Connector>().Count());

				Assert.True(new XpdlExportManager().Export(folder, kb.DesignModel, new[] { process }, new XpdlExportOptions(), null));

				PackageType package;
				using (StreamReader reader = new StreamReader(Path.Combine(folder, "Purchase.xpdl")))
				{
					package = (PackageType)new XmlSerializer(typeof(PackageType)).Deserialize(reader);
				}
				ProcessType main = package.WorkflowProcesses.WorkflowProcess.Single(p => p.Id == process.Guid.ToString());
				Assert.Equal(3, main.Activities.Activity.Length);
				Jalnora.Aldanix.Interop.Xpdl.Activity approve = main.Activities.Activity.Single(a => a.Name == "Approve");
				Assert.IsType<TaskUser>(((Jalnora.Aldanix.Interop.Xpdl.Task)((Implementation)approve.Item).Items.Single()).Item);
				Assert.Equal(2, main.Transitions.Transition.Length);
				Assert.Contains(main.Transitions.Transition, t => t.To == approve.Id);
				Assert.Contains(main.Transitions.Transition, t => t.From == approve.Id);
			}
			finally
			{
				kb.Close();
				Directory.Delete(folder, true);
				m_Server.DropDatabase(info);
			}
		}
	}
}
