using System;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.KBStore.Tests;
using Jalnora.Udm.Layers.Common;
using Xunit;

namespace Jalnora.IDE.Tests
{
	/// <summary>
	/// A KB holding a process (a start event, a task and an end event) made with the IDE's packages (the workflow
	/// package 066 among them, its build puts it in the IDE's Packages/).
	/// </summary>
	[Collection("IDE")]
	public class ProcessKBTests
	{
		readonly StandInServer m_Server;

		public ProcessKBTests(KBServiceTests.StartedIDE ide)
		{
			m_Server = ide.Server;
		}

		/// <summary>
		/// The process's start event reads its properties' resolvers, which name 072's handlers (a library of the
		/// packages' folder); opened in the IDE with no generator environment, the workflow's migration fails after
		/// the KB was announced opened, and the failed KB is not left the current one (the explorer's KB).
		/// </summary>
		[Fact]
		public void AKBWhoseOpenFailsInAKBOpenedHandlerIsNotLeftTheCurrentOne()
		{
			// Outside xunit's test synchronization context, as KBServiceTests.NewKB.
			System.Threading.SynchronizationContext.SetSynchronizationContext(null);
			KBConnectionInfo info = m_Server.NewKB("process");
			KnowledgeBase made = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			BusinessProcessDiagramObject process = BusinessProcessDiagramObject.Create(made.DesignModel);
			process.Name = "Purchase";
			BusinessProcessDiagramDocument document = process.DiagramPart.BPDiagramDocument;
			StartEvent start = new StartEvent();
			Task task = new Task { ElementName = "Approve" };
			EndEvent end = new EndEvent();
			document.Add(start);
			document.Add(task);
			document.Add(end);
			process.DiagramPart.Dirty = true;
			process.Save();
			made.Close();
			try
			{
				Assert.ThrowsAny<Exception>(() => Jalnora.Architecture.UI.Framework.Commands.Commands.Core.OpenKnowledgeBase(info.Location));
				Assert.Null(UIServices.KB.CurrentKB);
			}
			finally
			{
				if (UIServices.KB.CurrentKB != null)
					UIServices.KB.CurrentKB.Close();
				m_Server.DropDatabase(info);
			}
		}
	}
}
