using System;
using Jalnora.Aldanix.Diagram;
using System.Collections.Generic;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Common.Properties;
using System.Linq;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// Abstract representation of a swimlane in BussinessProcess Diagram
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("Artifact", DefinitionLoader = "CaldaTro.Resolvers.ArtifactDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	public abstract class SwimLane : BasicNode, INamedDiagramElement, IFlowNodeSet
	{
		public const string INTER_LANE_CONNECTORS_COMPARTMENT_ID = "InterLanesConnectors";
		public const string LANES_COMPARTMENT_ID = "Lanes";
		public const string CHILDREN_COMPARTMENT_ID = "Children";

		/// <summary>
		/// Create a SwimLane
		/// </summary>
		public SwimLane()
		{
			// Only the default constructor creates these three compartments. Lanes and
			// GetFlowNodes look them up by these ids.
			CompositeElementCompartment innerShapeCompartment = new CompositeElementCompartment(this, CHILDREN_COMPARTMENT_ID);
			this.AddCompartment(innerShapeCompartment);

			var laneCompartment = new CompositeElementCompartment(this, LANES_COMPARTMENT_ID);
			this.AddCompartment(laneCompartment);

			var connectorsCompartment = new CompositeElementCompartment(this, INTER_LANE_CONNECTORS_COMPARTMENT_ID);
			this.AddCompartment(connectorsCompartment);
		}

		/// <summary>
		/// Create a SwimLane from serilized info
		/// </summary>
		public SwimLane(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Lane Name
		/// </summary>
		public string ElementName
		{
			get { return GetPropertyValue<string>("PWFArtifactName"); }
			set { SetPropertyValue("PWFArtifactName", value); }
		}

		/// <summary>
		/// Get the child lanes of the swim lane
		/// </summary>
		public IEnumerable<Lane> Lanes
		{
			get
			{
				// Only lanes directly inside this element's Lanes compartment; GetAllLanes also
				// returns nested ones.
				foreach (Lane lane in GetCompartment(LANES_COMPARTMENT_ID).OfType<Lane>())
				{
					yield return lane;
				}
			}
		}

		/// <summary>
		/// Get the lanes among all descendants of the current swimlane
		/// </summary>
		public IEnumerable<Lane> GetAllLanes()
		{
			foreach (Lane lane in GetDescendants().OfType<Lane>())
			{
				yield return lane;
			}
		}

		/// <summary>
		/// Gets the top level SwimLane (include current element if necessary)
		/// </summary>
		public SwimLane GetTopLevelSwimLane()
		{
			SwimLane current = this;
			// Climbs while the parent is a SwimLane and stops at the first parent of another type.
			// It returns this element when it has no SwimLane parent.
			while(current.Parent != null && current.Parent is SwimLane)
				current = (SwimLane)current.Parent;
			return current;
		}

		/// <summary>
		/// Gets all the FlowNodes of the set
		/// </summary>
		/// <returns>collection of FlowNodes</returns>
		public IEnumerable<FlowNode> GetFlowNodes()
		{
			// Breadth-first and lazy. Only each element's Children compartment is scanned, with
			// any Group there expanded through Group.GetFlowNodes. Nodes held in other
			// compartments are not returned.
			Queue<SwimLane> queue = new Queue<SwimLane>();
			queue.Enqueue(this);
			while (queue.Count > 0)
			{
				SwimLane swimLane = queue.Dequeue();
				foreach (DiagramElement element in swimLane.GetCompartment(CHILDREN_COMPARTMENT_ID))
				{
					if (element is FlowNode)
						yield return (FlowNode)element;
					else if (element is Group)
					{
						foreach (FlowNode groupNode in ((Group)element).GetFlowNodes())
						{
							yield return groupNode;
						}
					}
				}
				// Child lanes are queued after this level's nodes, so outer nodes come before
				// those of nested lanes.
				foreach (Lane l in swimLane.Lanes)
				{
					queue.Enqueue(l);
				}
			}
		}
	}
}
