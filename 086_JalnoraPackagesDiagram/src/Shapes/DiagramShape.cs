using Nevron.Diagram;
using CaldaTro.Common.Parts.Diagram;

namespace Jalnora.Packages.Diagram.Shapes
{
	/// <summary>
	/// A node of the diagram: a group of shapes the diagram saves as a graph node and whose tracked object becomes
	/// the editor's selection.
	/// </summary>
	public abstract class DiagramShape : NGroup
	{
		/// <summary>The graph node that stores this shape.</summary>
		public abstract Node CreateNode();

		/// <summary>Hooks the shape's own event handlers again (after it was cloned or inserted).</summary>
		public virtual void CheckSubscriptions()
		{
		}

		/// <summary>The object the shape stands for, or null.</summary>
		public virtual object GetTrackedObject()
		{
			return null;
		}
	}
}
