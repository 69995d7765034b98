using System;
using CaldaTro.WebIdeProxy;
using CaldaTro.WebIdeProxy.Objects;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Architecture.Common.Objects;
using Jalnora.KBStore.Tests;
using Jalnora.Udm.Layers.Common;
using Xunit;

namespace Aldanix.BL.Tests
{
	[Collection(WorkflowBusinessLayerCollection.Collection)]
	public class WebIdeProcessTests
	{
		readonly StandInServer m_Server;

		public WebIdeProcessTests(StandInServer server)
		{
			m_Server = server;
		}

		/// <summary>
		/// A process of a KB got by its key through the web IDE's KB facade (057): a process diagram object, with its
		/// relevant data and documentation parts.
		/// </summary>
		[Fact]
		public void AProcessIsGotByTheWebIdeAsAProcessDiagramObjectWithItsParts()
		{
			KBConnectionInfo info = m_Server.NewKB("webprocess");
			KnowledgeBase kb = KnowledgeBase.Create(info, null, info.Location, false, DateTime.UtcNow);
			try
			{
				BusinessProcessDiagramObject process = BusinessProcessDiagramObject.Create(kb.DesignModel);
				process.Name = "Purchase";
				process.Save();

				GxBusinessProcessDiagramObject found = Assert.IsType<GxBusinessProcessDiagramObject>(new GxKBModel(kb.DesignModel).Get(new GxEntityKey(process.Key)));
				Assert.Equal("Purchase", found.Name);
				Assert.Equal(new GxKBObjectPart[] { found.RelevantDataSet, found.Documentation }, found.Parts);
			}
			finally
			{
				kb.Close();
				m_Server.DropDatabase(info);
			}
		}
	}
}
