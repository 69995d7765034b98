/*
 * Decides whether a diagram link may start at a node, end at a node, or join a given pair of
 * nodes. IsValidFrom and IsValidTo each judge one end alone. IsValid judges the pair in order:
 * nesting, text annotations, groups, duplicate links, intermediate-event flow limits and
 * event-based gateways. The first rule that applies decides the result.
 */
using System.Linq;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Diagram.UI;
using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	public class BpmnLinkDesignerValidator : IDiagramLinkDesignerValidator
	{
		public bool IsValidFrom(IDiagramNodeDesigner fromDesigner)
		{
			var endEventDesigner = fromDesigner as EndEventDesigner;
			// An end event can start a link only when its trigger is Terminate.
			if (endEventDesigner != null)
				return (((FlowEvent)endEventDesigner.Event).Trigger == FlowEventTrigger.Terminate);

			var laneDesigner = fromDesigner as LaneDesigner;
			if (laneDesigner != null)
				return false;

			return true;
		}

		public bool IsValidTo(IDiagramNodeDesigner toDesigner)
		{
			// Start events never accept an incoming link, and lanes can be neither end.
			var startEventDesigner = toDesigner as StartEventDesigner;
			if (startEventDesigner != null)
				return false;

			var laneDesigner = toDesigner as LaneDesigner;
			if (laneDesigner != null)
				return false;

			return true;
		}

		public bool IsValid(IDiagramNodeDesigner fromDesigner, IDiagramNodeDesigner toDesigner)
		{
			if (fromDesigner == null || toDesigner == null)
				return false;

			// A node cannot be linked to its own parent or child, in either direction.
			if (ExistsAncestorship(fromDesigner.GoObject, toDesigner.GoObject))
				return false;

			IGraphicalElementDesigner fromGraphicalElement = fromDesigner as IGraphicalElementDesigner;
			IGraphicalElementDesigner toGraphicalElement = toDesigner as IGraphicalElementDesigner;

			// This check runs before the group and duplicate checks, so an annotation may link to
			// a group.
			if (fromGraphicalElement.Element is TextAnnotation || toGraphicalElement.Element is TextAnnotation)
				return true;

			if (fromGraphicalElement.Element is Group)
				return false;

			if (toGraphicalElement.Element is Group)
				return false;

			// A second link from the same source to the same target is rejected.
			if (fromDesigner.Destinations.Cast<IGoNode>().Any(goNode => goNode == toDesigner))
				return false;

			if (fromDesigner is IntermediateEventDesigner)
			{
				// Any existing connector from this event to a flow node blocks a new outgoing
				// link.
				foreach (IGoLink destinationLink in fromDesigner.DestinationLinks)
				{
					ConnectorDesigner connectorDesigner = destinationLink as ConnectorDesigner;
					if (connectorDesigner == null)
						continue;

					IDiagramNodeDesigner toNode = connectorDesigner.ToNode as IDiagramNodeDesigner;
					if (toNode == null || !(toNode.Element is FlowNode))
						continue;

					return false;
				}
			}

			if (toDesigner is IntermediateEventDesigner)
			{
				var target = (IntermediateEventDesigner)toDesigner;
				// Attached events take no incoming links. Detached ones take at most one from a
				// flow node.
				if (target.Event.IsAttached)
					return false;

				foreach (IGoLink linkDesigner in toDesigner.SourceLinks)
				{
					ConnectorDesigner connectorDesigner = linkDesigner as ConnectorDesigner;
					if (connectorDesigner == null)
						continue;

					IDiagramNodeDesigner fromNode = connectorDesigner.FromNode as IDiagramNodeDesigner;
					if (fromNode == null || !(fromNode.Element is FlowNode))
						continue;

					return false;
				}
			}

			if (fromDesigner is GatewayDesigner)
			{
				Gateway gatewayData = (Gateway)fromGraphicalElement.Element;
				// From an event-based gateway, only intermediate events are valid targets.
				if (gatewayData.GatewayType == Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum.Event_based)
				{
					if (!(toDesigner is IntermediateEventDesigner))
						return false;
				}
			}

			return true;
		}

		private static bool ExistsAncestorship(GoObject obj1, GoObject obj2)
		{
			return
				obj1 != null && obj2 != null &&
				(obj1.IsChildOf(obj2) || obj2.IsChildOf(obj1));
		}
	}
}
