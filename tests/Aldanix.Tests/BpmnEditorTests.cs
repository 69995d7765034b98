/*
 * Tests the process diagram editor on a small process: a start event, a parallel gateway and a
 * task, joined by two connectors. NewProcess builds a fresh document for each test and hands back
 * the gateway and the gateway-to-task connector so the assertions can reach them. Two tests load
 * that document into a view document and inspect the designers it makes or the flow types it sets.
 * The third test checks the condition validator against a resolver built with the single data name
 * Amount.
 */
using System.Linq;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.UI.BPMNEditor;
using Jalnora.Aldanix.UI.BPMNEditor.Rules;
using Jalnora.Aldanix.Parser;
using Northwoods.Go;
using Xunit;

namespace Aldanix.Tests
{
	/// <summary>
	/// The process diagram editor (074): the view document that shows a process's elements, the
	/// sequence flows it retypes when a gateway changes, and the condition editor's validator.
	/// </summary>
	public class BpmnEditorTests
	{
		/// <summary>
		/// xUnit makes a new instance for each test, so these static assignments run before every
		/// test.
		/// </summary>
		public BpmnEditorTests()
		{
			// The elements' and relevant data's properties reach the host's services and package manager.
			Jalnora.Architecture.Common.Services.Services.Provider = Jalnora.Layers.Framework.GxServiceManager.Services;
			Jalnora.Architecture.Common.Packages.PackageManager.Manager = Jalnora.Layers.Framework.GeneralPackageManager.Manager;
		}

		private static BusinessProcessDiagramDocument NewProcess(out Gateway gateway, out Connector toTask)
		{
			BusinessProcessDiagramDocument document = new BusinessProcessDiagramDocument();
			StartEvent start = new StartEvent();
			gateway = new Gateway { GatewayType = Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Parallel };
			Task task = new Task();
			document.Add(start);
			document.Add(gateway);
			document.Add(task);
			Connector toGateway = new Connector();
			document.Add(toGateway);
			toGateway.FromPort = start.MiddleRightPort;
			toGateway.ToPort = gateway.MiddleLeftPort;
			toTask = new Connector();
			document.Add(toTask);
			toTask.FromPort = gateway.MiddleRightPort;
			toTask.ToPort = task.MiddleLeftPort;
			return document;
		}

		[Fact]
		public void TheViewDocumentShowsEachElementOfTheProcessByItsDesignerJoinedByItsConnectors()
		{
			Gateway gateway;
			Connector toTask;
			BusinessProcessDiagramViewDocument view = new BusinessProcessDiagramViewDocument();
			// Setting ModelDocument is what fills the view with designers, so the view's contents
			// are read only after this line.
			view.ModelDocument = NewProcess(out gateway, out toTask);

			GoObject[] designers = view.ToArray();
			Assert.Single(designers.OfType<StartEventDesigner>());
			Assert.Single(designers.OfType<GatewayDesigner>());
			Assert.Single(designers.OfType<TaskDesigner>());
			// The view has two connector designers, so this picks the one for toTask and checks
			// both of its ends.
			ConnectorDesigner link = designers.OfType<ConnectorDesigner>().Single(c => c.Connector == toTask);
			Assert.Same(gateway, ((GatewayDesigner)link.FromNode).Element);
			Assert.IsType<TaskDesigner>(link.ToNode);
		}

		[Fact]
		public void AnExclusiveGatewaysFlowsBecomeConditionalAndAParallelOnesFixed()
		{
			Gateway gateway;
			Connector toTask;
			BusinessProcessDiagramViewDocument view = new BusinessProcessDiagramViewDocument();
			view.ModelDocument = NewProcess(out gateway, out toTask);

			// The retyping lands on the model connector itself, so toTask is read directly after
			// each change to the gateway.
			gateway.GatewayType = Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Exclusive;
			Assert.Equal(SequenceFlowConnectorType.Conditional, toTask.SequenceFlowConnectorType);

			gateway.GatewayType = Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Parallel;
			Assert.Equal(SequenceFlowConnectorType.Fixed, toTask.SequenceFlowConnectorType);
		}

		[Fact]
		public void TheConditionEditorAcceptsAConditionOnTheProcessDataAndRejectsABrokenOne()
		{
			ConditionalRuleValidator validator = new ConditionalRuleValidator(new ConditionParserTests.RelevantDataResolver("Amount"));
			string message;

			// A valid condition leaves message null, and broken syntax leaves a non-empty message.
			// A name the resolver does not know is also rejected.
			Assert.True(validator.Validate("&Amount > 100", out message));
			Assert.Null(message);
			Assert.False(validator.Validate("&Amount >", out message));
			Assert.False(string.IsNullOrEmpty(message));
			Assert.False(validator.Validate("&Unknown > 1", out message));
		}
	}
}
