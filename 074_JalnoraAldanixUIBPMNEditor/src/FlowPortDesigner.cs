using System;
using System.Linq;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class FlowPortDesigner : DiagramPortDesigner
	{
		public FlowPortDesigner()
		{
		}

		public FlowPortDesigner(DiagramPort port)
			: base(port)
		{
		}

		/// <summary>
		/// Flow-link rules checked before the base port's own checks.
		/// </summary>
		public override bool IsValidLink(IGoPort toPort)
		{
			FlowPortDesigner toFlowPortDesigner = toPort as FlowPortDesigner;
			if (toFlowPortDesigner != null)
			{
				IGoNode toFlowNodeDesigner = toFlowPortDesigner.Node;
				// An intermediate event accepts at most one incoming flow connector and none when
				// attached to an activity's boundary.
				if (toFlowNodeDesigner is IntermediateEventDesigner)
				{
					// If this event is in one of the compartments, don't allow links
					if (toFlowNodeDesigner.GoObject.Parent is ActivityEventsCompartmentDesigner)
					{
						return false;
					}

					// Don't allow a link to an IntermediateEvent that already has an incoming flow connector
					if (toFlowNodeDesigner.SourceLinks.Cast<IGoLink>().Any(link => link is ConnectorDesigner && link.FromPort is FlowPortDesigner))
					{
						return false;
					}
				}
				else if (toFlowNodeDesigner is StartEventDesigner)
				{
					return false;
				}
				else
				{
					// Only one connector between the same two nodes
					if (toFlowNodeDesigner.SourceLinks.Cast<IGoLink>().Any(link => link is ConnectorDesigner && link.FromPort.Node == Node))
					{
						return false;
					}
				}
			}

			return base.IsValidLink(toPort);
		}
	}
}
