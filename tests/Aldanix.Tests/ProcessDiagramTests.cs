/*
 * Round-trips a business process diagram through DiagramDocumentXmlSerializer. Each test builds a
 * document, serializes it to an XML string, deserializes that into a fresh document and compares
 * the two. CreateSerializer registers one element serializer per element type under a tag name.
 * Writing and reading each use a newly built serializer, so those registrations are all the two
 * sides share. Both tests set the static service provider and package manager before creating
 * elements, because element properties need them during building and serialization.
 */
using System.Linq;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.Serialization;
using Jalnora.Common.Properties;
using Xunit;

namespace Aldanix.Tests
{
	/// <summary>
	/// A process diagram (start event, task, end event and the connectors between them) written
	/// as the diagram part stores it and read back.
	/// </summary>
	public class ProcessDiagramTests
	{
		/// <summary>
		/// Nodes are registered with BasicNodeXmlSerializer and the connector, which is a link,
		/// with DiagramLinkXmlSerializer. Each one is registered under the tag name given here.
		/// </summary>
		private static DiagramDocumentXmlSerializer CreateSerializer()
		{
			DiagramDocumentXmlSerializer serializer = new DiagramDocumentXmlSerializer();
			serializer.RegisterElementSerializer(new BasicNodeXmlSerializer("StartEvent", typeof(StartEvent)));
			serializer.RegisterElementSerializer(new BasicNodeXmlSerializer("Task", typeof(Task)));
			serializer.RegisterElementSerializer(new BasicNodeXmlSerializer("EndEvent", typeof(EndEvent)));
			serializer.RegisterElementSerializer(new DiagramLinkXmlSerializer("Connector", typeof(Connector)));
			return serializer;
		}

		/// <summary>
		/// Adds the connector to the document first, then runs it from the source's middle-right
		/// port to the target's middle-left port. These ports produce the SourceNodes and
		/// DestinationNodes that the asserts follow.
		/// </summary>
		private static Connector Connect(BusinessProcessDiagramDocument document, BasicNode from, BasicNode to)
		{
			Connector connector = new Connector();
			document.Add(connector);
			connector.FromPort = from.MiddleRightPort;
			connector.ToPort = to.MiddleLeftPort;
			return connector;
		}

		[Fact]
		public void AProcessDiagramIsWrittenAndReadBackWithItsEventsTaskAndConnectors()
		{
			// The host's package manager, which the element properties' reference settings ask for
			// object types.
			Jalnora.Architecture.Common.Services.Services.Provider = Jalnora.Layers.Framework.GxServiceManager.Services;
			Jalnora.Architecture.Common.Packages.PackageManager.Manager = Jalnora.Layers.Framework.GeneralPackageManager.Manager;

			BusinessProcessDiagramDocument document = new BusinessProcessDiagramDocument();
			StartEvent start = new StartEvent();
			Task task = new Task();
			EndEvent end = new EndEvent();
			document.Add(start);
			document.Add(task);
			document.Add(end);
			// Name, task type and location are given non-default values so the read-back asserts
			// show that each one was stored.
			task.ElementName = "Approve";
			task.TaskType = Jalnora.Aldanix.Common.Properties.Task.Type_Enum.User;
			task.GraphicalProperties.Location = new System.Drawing.PointF(120, 40);
			Connect(document, start, task);
			Connect(document, task, end);

			string xml = CreateSerializer().Serialize<StringStorage>(document, new DiagramXmlSerializationOptions());

			BusinessProcessDiagramDocument read = new BusinessProcessDiagramDocument();
			CreateSerializer().Deserialize<StringStorage>(xml, read);

			// Three nodes plus two connectors give 5 elements.
			Assert.Equal(5, read.Count);
			Task readTask = read.GetElements<Task>().Single();
			Assert.Equal("Approve", readTask.ElementName);
			Assert.Equal(Jalnora.Aldanix.Common.Properties.Task.Type_Enum.User, readTask.TaskType);
			Assert.Equal(new System.Drawing.PointF(120, 40), readTask.GraphicalProperties.Location);
			StartEvent readStart = read.GetElements<StartEvent>().Single();
			EndEvent readEnd = read.GetElements<EndEvent>().Single();
			// Assert.Same shows that the connectors were rebuilt as links between the read
			// elements themselves, not between copies of them.
			Assert.Same(readTask, readStart.DestinationNodes.Single());
			Assert.Same(readEnd, readTask.DestinationNodes.Single());
			Assert.Same(readStart, readTask.SourceNodes.Single());
		}

		[Fact]
		public void ATasksMetadataWithAnEmptyValueOrASeparatorIsReadBackWhole()
		{
			Jalnora.Architecture.Common.Services.Services.Provider = Jalnora.Layers.Framework.GxServiceManager.Services;
			Jalnora.Architecture.Common.Packages.PackageManager.Manager = Jalnora.Layers.Framework.GeneralPackageManager.Manager;

			BusinessProcessDiagramDocument document = new BusinessProcessDiagramDocument();
			Task task = new Task();
			document.Add(task);
			ActivityMetadata metadata = new ActivityMetadata();
			// The stored edge cases are an empty value and a value containing a semicolon.
			metadata.Add("Priority", "");
			metadata.Add("Route", "north;south");
			task.SetPropertyValue("PWFTaskMetadata", metadata);

			string xml = CreateSerializer().Serialize<StringStorage>(document, new DiagramXmlSerializationOptions());

			BusinessProcessDiagramDocument read = new BusinessProcessDiagramDocument();
			CreateSerializer().Deserialize<StringStorage>(xml, read);

			ActivityMetadata readMetadata = read.GetElements<Task>().Single().GetPropertyValue<ActivityMetadata>("PWFTaskMetadata");
			// The count must stay 2, so neither entry was dropped or split into extra entries on
			// the way back.
			Assert.Equal(2, readMetadata.Count);
			Assert.Equal("", readMetadata.GetValue("Priority"));
			Assert.Equal("north;south", readMetadata.GetValue("Route"));
		}
	}
}
