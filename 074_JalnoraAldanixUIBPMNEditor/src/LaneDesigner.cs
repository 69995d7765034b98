using System;
using System.Drawing;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Common.Helpers.Drawing;
using Jalnora.Aldanix.Diagram.UI;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	/// <summary>
	/// A designer corresponding to an <see cref="Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.Lane"/>.
	/// </summary>
	[Serializable]
	public class LaneDesigner : SwimLaneDesigner
	{
		/// <summary>
		/// Creates a new <see cref="LaneDesigner"/> initialized with a new <see cref="Lane"/>.
		/// </summary>
		public LaneDesigner() : this(new Lane())
		{
			// The default lane is 800 by 200, a default pool is 800 by 400, so two default lanes
			// fill one default pool.
			Bounds = new RectangleF(0, 0, 800, 200);
		}

		/// <summary>
		/// Creates a new <see cref="LaneDesigner"/> and associates it to a given <see cref="Lane"/>.
		/// </summary>
		/// <param name="lane">Lane used to initialize the lane designer.</param>
		public LaneDesigner(Lane lane) : base(lane, 20)
		{
			// Lanes are not resized directly. The compartment's RescaleChildren sets their bounds
			// when the pool changes.
			Resizable = false;
			SelectionObject.Resizable = false;
		}

		/// <summary>
		/// See <see cref="IDiagramNodeDesigner.GetNodeDesignerForLinking"/>.
		/// </summary>
		/// <returns>
		/// The PoolDesigner associated with this LaneDesigner.
		/// </returns>
		public override IDiagramNodeDesigner GetNodeDesignerForLinking()
		{
			// A lane links through its pool. It returns null when the lane is not inside a
			// LanesCompartmentDesigner or the compartment's parent is not a PoolDesigner.
			var compartment = this.Parent as LanesCompartmentDesigner;
			if (compartment != null)
				return compartment.Parent as PoolDesigner;
			return null;
		}

		/// <summary>
		/// This method is empty because Lanes don't have children.
		/// </summary>
		protected override void InitializePortDesignersFromModel() { }
	}
}
