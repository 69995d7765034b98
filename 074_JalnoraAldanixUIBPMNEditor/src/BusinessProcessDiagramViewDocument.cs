/*
 * Keeps the business process model in step with edits made in the diagram view.
 * CreateElementDesigner picks the drawing designer for each model element. OnUIObjectChanged turns
 * view changes into model changes: renamed text, newly added links, expanded embedded
 * sub-processes, and boundary events added to or removed from activities.
 * OnGraphicalElementPropertyValueChanged goes the other way: gateway or task property edits reset
 * the subtype of their outgoing sequence flows. Every connector whose kind or subtype is set here
 * then goes through TriggerResolvers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Northwoods.Go;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class BusinessProcessDiagramViewDocument : DiagramViewDocument
	{
		/// <summary>
		/// Only top-level objects (those with no parent) are passed on to grow the document bounds,
		/// so objects nested inside a node never widen the document by themselves.
		/// </summary>
		public override void UpdateDocumentBounds(Northwoods.Go.GoObject obj)
		{
			if (obj.Parent != null)
				return;

			base.UpdateDocumentBounds(obj);
		}

		/// <summary>
		/// Tests the element's type in a fixed order and returns the first matching designer; any
		/// element type not listed here yields null.
		/// </summary>
		protected override IGraphicalElementDesigner CreateElementDesigner(DiagramElement element)
		{
			if (element is Task)
				return new TaskDesigner((Task)element);

			if (element is StartEvent)
				return new StartEventDesigner((StartEvent)element);

			if (element is IntermediateEvent)
				return new IntermediateEventDesigner((IntermediateEvent)element);

			if (element is EndEvent)
				return new EndEventDesigner((EndEvent)element);

			if (element is Gateway)
				return new GatewayDesigner((Gateway)element);

			if (element is SubProcess)
			{
				SubProcess subProcess = (SubProcess)element;
				// A sub-process gets the reusable designer only for the ReusableSubProcess type;
				// every other sub-process type falls through to the embedded designer.
				if (subProcess.SubProcessType == Common.Properties.SubProcess.Type_Enum.ReusableSubProcess)
					return new ReusableSubProcessDesigner(subProcess);

				return new EmbeddedSubProcessDesigner(subProcess);
			}

			if (element is Connector)
				return new ConnectorDesigner((Connector)element);

			if (element is TextAnnotation)
				return new TextAnnotationDesigner((TextAnnotation)element);

			if (element is Group)
				return new GroupDesigner((Group)element);

			if (element is Pool)
				return new PoolDesigner((Pool)element);

			if (element is Lane)
				return new LaneDesigner((Lane)element);

			return null;
		}

		/// <summary>
		/// Runs the base handling first, then applies up to three independent reactions based on
		/// the change's sub-hint; a name change returns early, so the later regions never see it.
		/// </summary>
		protected override void OnUIObjectChanged(GoChangedEventArgs args, ModelChangeType changeType, IList<IGraphicalElementDesigner> designersToRefresh)
		{
			base.OnUIObjectChanged(args, changeType, designersToRefresh);

			#region Element Name Changed

			if (args.SubHint == DiagramHint.ElementNameChanged)
			{
				IGraphicalElementDesigner designer = args.GoObject as IGraphicalElementDesigner;
				GoObject parent = args.GoObject.Parent;
				// The changed object may be a text part deep inside a node, so this climbs parents
				// until it reaches the nearest object that is a designer; if none is found, the
				// rename is ignored.
				while (designer == null && parent != null)
				{
					designer = parent as IGraphicalElementDesigner;
					parent = parent.Parent;
				}

				if (designer != null)
				{
					GraphicalElement element = designer.Element;
					if (element != null)
					{
						// Takes the old value for DELETE changes and the new value otherwise; for
						// a TextShape the TextKey replaces either one.
						string newValue = (string)args.GetValue(changeType == ModelChangeType.DELETE);
						if (args.GoObject is TextShape)
						{
							newValue = ((TextShape)args.GoObject).TextKey;
						}

						// Flow nodes and groups store the text as their element name and text
						// annotations as their body text; other element kinds keep their model
						// unchanged.
						if (element is FlowNode || element is Group)
						{
							((INamedDiagramElement)element).ElementName = newValue;
						}
						else if (element is TextAnnotation)
						{
							((TextAnnotation)element).Text = newValue;
						}
					}
				}

				return;
			}
			#endregion

			#region Adjust Connector
			IGraphicalElementDesigner connectorDesigner = args.GoObject as IGraphicalElementDesigner;

			if (connectorDesigner != null && connectorDesigner.Element != null)
			{
				// For a new link the changed object is a port, and the added ConnectorDesigner is
				// carried as the value; since DELETE is excluded here, the new value is always
				// read.
				if (args.SubHint == DiagramHint.LinkAdded && changeType != ModelChangeType.DELETE)
				{
					ConnectorDesigner connector = args.GetValue(changeType == ModelChangeType.DELETE) as ConnectorDesigner;
					if (connector != null)
					{
						this.AdjustConnectorType(connector.Connector);

						// Both the link and the port's owning node are queued for refresh, so the
						// node redraws with its new connection.
						designersToRefresh.Add(connector);

						//Port Designer => node Designer con Links -> Refresh
						IDiagramNodeDesigner nodeDesigner = ((IGoPort)connectorDesigner).Node as IDiagramNodeDesigner;
						if (nodeDesigner != null)
						{
							designersToRefresh.Add(nodeDesigner);
						}
					}
				}
				else if (args.SubHint == SubProcessHint.Expanded)
				{
					EmbeddedSubProcessDesigner embeddedSubProcessDesigner = connectorDesigner as EmbeddedSubProcessDesigner;
					if (embeddedSubProcessDesigner != null)
					{
						SubProcess subProcess = embeddedSubProcessDesigner.SubProcess;
						ExpandableGraphicalProperties properties = (ExpandableGraphicalProperties)subProcess.GraphicalProperties;
						// Copies the expanded flag, saved location, saved size and current bounds
						// into the sub-process's graphical properties so the model matches what
						// the view now shows.
						properties.IsExpanded = (bool)args.GetValue(changeType == ModelChangeType.DELETE);
						properties[GraphicalProperties.SAVED_LOCATION] = embeddedSubProcessDesigner.Location;
						properties[GraphicalProperties.SAVED_SIZE] = embeddedSubProcessDesigner.SavedSize;
						properties.Bounds = embeddedSubProcessDesigner.Bounds;
					}
				}
			}
			#endregion

			#region Resolvers Element trigger updated
			ActivityEventsCompartmentDesigner compartment = args.GoObject as ActivityEventsCompartmentDesigner;
			if (compartment != null)
			{
				switch (args.SubHint)
				{
					// A boundary event attached to an activity is set to catching (IsThrow false)
					// unless this is a DELETE change; resolvers run in both cases.
					case (int)HintCode.ACTIVITY_BOUNDARY_EVENT_ADDED:
						FlowEventDesigner activityEventDesigner = args.NewValue as FlowEventDesigner;
						if (activityEventDesigner != null)
						{
							IntermediateEvent intermediateEvent = (IntermediateEvent)activityEventDesigner.Element;
							if (changeType != ModelChangeType.DELETE)
							{
								intermediateEvent.IsThrow = false;
							}
							TriggerResolvers(intermediateEvent);
						}
						break;
					case (int)HintCode.ACTIVITY_BOUNDARY_EVENT_DELETED:
						// The removed event designer is read from OldValue; unlike the added case,
						// IsThrow is cleared only when the change type is DELETE.
						FlowEventDesigner evDesigner = (FlowEventDesigner)args.OldValue;
						IntermediateEvent ie = (IntermediateEvent)evDesigner.Element;
						if (changeType == ModelChangeType.DELETE)
						{
							ie.IsThrow = false;
						}
						TriggerResolvers(ie);
						break;
				}
			}

			#endregion

		}

		/// <summary>
		/// Reacts after the base class has stored the new property value; only gateways and tasks
		/// are handled, and only their outgoing connectors of kind SequenceFlow are changed.
		/// </summary>
		protected override void OnGraphicalElementPropertyValueChanged(GraphicalElementPropertyValueChangedEventArgs args)
		{
			base.OnGraphicalElementPropertyValueChanged(args);

			GraphicalElement element = args.Element;
			if (element is Gateway)
			{
				Gateway gateway = (Gateway)element;

				if (args.Name == "PWFNSCndPrg" || args.Name == "PWFGatewayType")
				{
					Jalnora.Aldanix.Common.Properties.Gateway.Type_Enum gatewayType = gateway.GatewayType;

					foreach (IDiagramLink link in gateway.OutgoingLinks)
					{
						Connector connector = link as Connector;
						if (connector != null && connector.ConnectorType == Common.Parts.BusinessProcessDiagram.CustomTypes.ConnectorType.SequenceFlow)
						{
							// For example, switching a gateway to Decision makes every outgoing
							// sequence flow ConditionalOrDefault; switching it to any type other
							// than Decision or Eventbased sets them back to Regular.
							if (gatewayType == Common.Properties.Gateway.Type_Enum.Decision ||
								gatewayType == Common.Properties.Gateway.Type_Enum.Eventbased)
							{
								connector.SequenceFlowConnectorType = SequenceFlowConnectorType.ConditionalOrDefault;
							}
							else
							{
								connector.SequenceFlowConnectorType = SequenceFlowConnectorType.Regular;
							}
							TriggerResolvers(connector);
						}
					}
				}
			}
			else if (element is Task)
			{
				Task task = (Task)element;
				if (args.Name == "PWFTaskType")
				{
					// Any task type value other than "U" resets the task's outgoing sequence flows
					// to Regular; setting the value to "U" leaves them as they are.
					if (!"U".Equals(args.Value))
					{
						foreach (IDiagramLink link in task.OutgoingLinks)
						{
							Connector connector = link as Connector;
							if (connector != null && connector.ConnectorType == Common.Parts.BusinessProcessDiagram.CustomTypes.ConnectorType.SequenceFlow)
							{
								connector.SequenceFlowConnectorType = SequenceFlowConnectorType.Regular;
								TriggerResolvers(connector);
							}
						}
					}
				}				
			}
						
		}

		/// <summary>
		/// Sets a new connector's kind from its end points. A link that touches a Pool directly is
		/// a MessageFlow. When both ends are flow nodes, the kind follows their root pools: for
		/// example, a task in pool A linked to a task in pool B gives MessageFlow, while two tasks
		/// in the same pool give SequenceFlow. If either end is not a flow node, the link is Scope.
		/// </summary>
		private void AdjustConnectorType(Connector connector)
		{
			if (connector.From is Pool || connector.To is Pool)
			{
				connector.SilentSetPropertyValue("PWFConnType",
							ConnectorType.MessageFlow);
				return;
			}

			FlowNode from = connector.From as FlowNode;
			FlowNode to = connector.To as FlowNode;

			if (from != null && to != null)
			{
				Pool fromPool = from.Root as Pool;
				Pool toPool = to.Root as Pool;
				// Two flow nodes with no Pool root also compare equal here (null == null), so they
				// are treated as being in the same pool.
				if (fromPool == toPool)
				{
					// A link that leaves an intermediate event with a Link trigger is a Scope
					// connector, even inside one pool.
					if (from is IntermediateEvent &&
						((IntermediateEvent)from).Trigger == FlowEventTrigger.Link)
					{
						connector.SilentSetPropertyValue("PWFConnType",
							ConnectorType.Scope);
					}
					else
						connector.SilentSetPropertyValue("PWFConnType",
							 ConnectorType.SequenceFlow);
				}
				else
				{
					connector.SilentSetPropertyValue("PWFConnType",
							ConnectorType.MessageFlow);
				}
			}
			else
			{
				connector.SilentSetPropertyValue("PWFConnType",
						ConnectorType.Scope);
			}
			// Adjust if we drag a connector from Gateway Activato to a No Gateway
			if (connector.ConnectorType == ConnectorType.SequenceFlow)
			{
				// The kind was just set above and is read back here. From a Decision or Eventbased
				// gateway the subtype becomes ConditionalOrDefault; other gateway types keep their
				// current subtype.
				if (from is Gateway)
				{
					Gateway gateway = (Gateway)from;
					if (gateway.GatewayType == Common.Properties.Gateway.Type_Enum.Decision ||
						gateway.GatewayType == Common.Properties.Gateway.Type_Enum.Eventbased)
					{
						connector.SilentSetPropertyValue("PWFSeqConnType", SequenceFlowConnectorType.ConditionalOrDefault);
					}
				}
				else if (!(from is Task))
				{
					// For sources that are neither gateways nor tasks, an Association subtype is
					// changed to Regular; a task source keeps whatever subtype it had.
					if (connector.SequenceFlowConnectorType == SequenceFlowConnectorType.Association)
					{
						connector.SilentSetPropertyValue("PWFSeqConnType", SequenceFlowConnectorType.Regular);
					}
				}
				
				// Resolvers run only for connectors that ended up as SequenceFlow; Scope and
				// MessageFlow links are set without triggering them.
				TriggerResolvers(connector);
			}
		}

		/// <summary>
		/// Flips the boolean "ResolversTrigger" property instead of setting a fixed value, so each
		/// call stores a value that differs from the previous one and always counts as a real
		/// change of that property.
		/// </summary>
		private static void TriggerResolvers(DiagramElement flowElement)
		{
			bool oldResolverTrigger = flowElement.GetPropertyValue<bool>("ResolversTrigger");
			flowElement.SetPropertyValue("ResolversTrigger", !oldResolverTrigger);
		}
	}
}
