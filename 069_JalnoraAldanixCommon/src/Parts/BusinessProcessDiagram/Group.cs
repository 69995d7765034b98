using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
	/// <summary>
	/// Represents an FlowNodesGroup of Business Process Diagram
	/// </summary>
	[Serializable]
	[ObjectPropertyDefinition("Artifact", DefinitionLoader = "CaldaTro.Resolvers.ArtifactDefinitionLoader, Jalnora.Aldanix.Resolvers")]
	public class Group : Artifact, IFlowNodeSet
	{
		/// <summary>
		/// Key under which Initialize registers the compartment that holds the group's children.
		/// </summary>
		public const string CHILDREN_COMPARTMENT_ID = "ChildrenCompartment";

		/// <summary>
		/// Create an Group
		/// </summary>
		public Group()
		{
			// Only this constructor calls Initialize; the serialization constructor sets neither
			// the default size nor the children compartment.
			Initialize();
		}

		/// <summary>
		/// Create an Group from serilized info
		/// </summary>
		public Group(System.Runtime.Serialization.SerializationInfo information, System.Runtime.Serialization.StreamingContext context)
			: base(information, context)
		{
		}

		void Initialize()
		{
			GraphicalProperties.Size = new System.Drawing.SizeF(200, 200);
			var childCompartment = new CompositeElementCompartment(this, CHILDREN_COMPARTMENT_ID);
			base.AddCompartment(childCompartment);
		}

		/// <summary>
		/// Group element type name
		/// </summary>
		public override string Type { get { return Messages.Group; } }

		/// <summary>
		/// Type name, can be useful in Menu/Dialog/...
		/// </summary>
		public override string Description { get { return ElementName; } }
		
		/// <summary>
		/// A readonly Group is ok?
		/// </summary>
		public override bool IsReadOnly
		{
			get { return false; }
		}

		/// <summary>
		/// Gets all the FlowNodes of the set
		/// </summary>
		/// <returns>collection of FlowNodes</returns>
		public IEnumerable<FlowNode> GetFlowNodes()
		{
			// Breadth-first and lazy: a nested group is queued and read only after the current
			// group's children are yielded. Groups themselves are never returned.
			Queue<Group> queue = new Queue<Group>();
			queue.Enqueue(this);
			while (queue.Count > 0)
			{
				foreach (DiagramElement element in queue.Dequeue().GetChildren())
				{
					// Elements that are neither a FlowNode nor a Group are skipped.
					if (element is FlowNode)
						yield return ((FlowNode)element);
					else if (element is Group)
						queue.Enqueue((Group)element);
				}
			}
		}
	}
}
