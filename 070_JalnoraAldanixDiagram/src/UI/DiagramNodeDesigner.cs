using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	/// <summary>
	/// Base shape for diagram nodes: keeps its bounds in step with the DiagramNode model and places
	/// child port designers by their relative position.
	/// </summary>
	[Serializable]
	public abstract class DiagramNodeDesigner : GoSubGraphBase, IDiagramNodeDesigner
	{
		#region IGraphicalElementDesigner Members

		// Some handy strong-typed methods to keep the DiagramNode model synchronized with the UI.
		private DiagramNode m_Node;
		public virtual GraphicalElement Element
		{
			get
			{
				return m_Node;
			}
			set
			{
				// Anything that is not a DiagramNode leaves the element null rather than throwing.
				m_Node = value as DiagramNode;
			}
		}

		#endregion

		#region IDiagramObject Members

		public virtual RectangleF DesignerBounds
		{
			get
			{
				return Bounds;
			}
			set
			{
				Bounds = value;
			}
		}

		// Called by methods that need a pointer to the first object to call user methods on
		public virtual GoObject DesignerObject
		{
			get
			{
				return this;
			}
		}

		private bool m_Highlight = false;
		public virtual bool Highlight
		{
			get
			{
				return m_Highlight;
			}
			set
			{
				// Views are invalidated so the highlight markers appear or vanish at once instead
				// of on the next unrelated repaint.
				m_Highlight = value;
				// Fix bug 8702.
				InvalidateViews();
			}
		}

		/// <summary>
		/// Initialize this designer from the model element.
		/// </summary>
		public virtual void InitializeFromModel()
		{
			GraphicalProperties props = Element.GraphicalProperties;
			Bounds = new RectangleF(props.Location, props.Size);
		}

		/// <summary>
		/// Update this designer from the model element.
		/// </summary>
		/// <param name="args">The modification.</param>
		public virtual void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
		{
			// Only changes to this element's own graphical properties move or resize the designer;
			// other property changes are ignored.
			if (args.Owner == Element.GraphicalProperties)
			{
				GraphicalProperties props = Element.GraphicalProperties;
				Bounds = new RectangleF(props.Location, props.Size);
			}
		}

		#endregion

		#region DiagramNodeDesignerGeometry

		/// <summary>
		/// Create a descriptor for a new port to be added at a specific point. 
		/// It has to be resolved later by actually creating a designer at that point, <see cref="IDiagramPortDesigner"/>.
		/// </summary>
		/// <param name="position">The point on the surface of the shape.</param>
		/// <returns>A new port designer ready to be added.</returns>
		public abstract IDiagramPortDesigner CreatePortDesigner(PointF position);

		/// <summary>
		/// Gets the projected point onto the contour of the node. 
		/// </summary>
		/// <param name="point">Point to project.</param>
		/// <returns>A point in the contour of 'this'. The point is *not* necesseraly a port.</returns>
		public virtual PointF GetProjectedPointInContour(PointF point)
		{
			RectangleF bounds = DesignerBounds;
			PointF ul = new PointF(bounds.X, bounds.Y);
			PointF ur = new PointF(bounds.Right, bounds.Y);
			PointF lr = new PointF(bounds.Right, bounds.Bottom);
			PointF ll = new PointF(bounds.X, bounds.Bottom);

			// The first corner is repeated so the last segment closes the rectangle from lower
			// left back to upper left.
			PointF[] poly = new PointF[] { ul, ur, lr, ll, ul };
			return MathHelper.ProjectPointInNearestSegment(poly, point);
		}

		#endregion

		#region ClusterHelpers

		public DiagramNodeDesigner(DiagramNode node)
		{
			m_Node = node;
		}

		/// <summary>
		/// Gets the port designer of this node bound to the model port with the given id.
		/// </summary>
		/// <param name="id">The id of the model port.</param>
		/// <returns>The port designer, or null if none is found.</returns>
		public virtual IDiagramPortDesigner GetPortDesignerByModelId(Int32 id)
		{
			foreach (IGoPort tport in Ports)
			{
				IDiagramPortDesigner port = tport as IDiagramPortDesigner;
				if (port != null)
				{
					// Ports reached through Ports may belong to other nodes; only ports whose
					// parent is this node are matched.
					if (port.Node == this)
					{
						// This is a port designers, and the parent is me.
						if (((IDiagramPort)port.Element).Id == id)
						{
							return port;
						}
					}
				}
			}

			// Could not find.
			return null;
		}

		public override GoObject CopyObject(GoCopyDictionary env)
		{
			DiagramNodeDesigner copy = (DiagramNodeDesigner)base.CopyObject(env);
			// The copy is detached from the model so two designers never share one DiagramNode;
			// the caller must assign a new element.
			copy.m_Node = null;
			return copy;
		}

		/// <summary>
		/// Called to layout or update positions of the child objects inside this designer.
		/// </summary>
		/// <param name="childchanged">The child that request this event. null if scope is the entire group.</param>
		public override void LayoutChildren(GoObject childchanged)
		{
			// Skip while initializing.
			if (Initializing) return;

			// Loop over our layout ports and set their positions
			RectangleF currentBounds = DesignerBounds;
			// Each port is centred at bounds origin plus size times its relative position, e.g.
			// (0.5, 1) on a 100x40 node at (10,20) gives (60,60).
			foreach (IGoPort tport in Ports)
			{
				if (tport.Node == this)
				{
					IDiagramPortDesigner port = tport as IDiagramPortDesigner;
					if (port != null)
					{
						GoObject designer = port.GoObject;
						if (designer != null)
						{
							// Calculate an absolute location.
							PointF position = new PointF(
								currentBounds.X + currentBounds.Width * port.RelativePosition.X,
								currentBounds.Y + currentBounds.Height * port.RelativePosition.Y);

							designer.Center = position;
						}
					}
				}
			}
		}

		/// <summary>
		/// Clears all the port designers from this designer.
		/// </summary>
		protected void ClearPorts()
		{
			// Fix: 11260 InvalidOperationException
			// This code has to be executed in a separate list as the Ports enumeration 
			// fail if a port relation is removed while iterating or removing the port.
			List<IGoPort> ports = Ports.Cast<IGoPort>().ToList();

			// The snapshot list lets ports be removed without changing the collection being
			// enumerated.
			foreach (IGoPort p in ports)
			{
				this.Remove(p.GoObject);
			}
		}

		#endregion

		#region Guidelines

		protected static bool ContainsRect(RectangleF a, PointF b)
		{
			// Edges are inclusive, so a point lying on the border counts as inside.
			return a.X <= b.X && b.X <= a.X + a.Width &&
			       a.Y <= b.Y && b.Y <= a.Y + a.Height;
		}

		protected static bool ContainsRect(RectangleF a, RectangleF b)
		{
			// A rectangle with negative width or height never contains anything.
			return a.X <= b.X && b.X + b.Width <= a.X + a.Width &&
			       a.Y <= b.Y && b.Y + b.Height <= a.Y + a.Height &&
			       a.Width >= 0 && a.Height >= 0;
		}

		#endregion

		#region PartialDesigners

		public virtual IDiagramNodeDesigner GetNodeDesignerForLinking()
		{
			return this;
		}

		#endregion

		#region IGoObject Members

		public override string GetCursorName(GoView view)
		{
			DiagramView diagramView = view as DiagramView;
			if (diagramView != null)
			{
				// 'Fat' port contours.
				// This code implements the ability of using the contour of the node as a port to create links. 
				// This is useful if the ports that are inside the node are small, and the users want to draw 
				// lines with fast and un-precise movements, without worry about very accurate cursor movements.

				// This code sets the "hand" cursor if the mouse is within '<DiagramView.DesignersContourWidth>' points of the contour of the shape.
				// 1) Get the point in the contour of the shape.
				PointF docPoint = view.LastInput.DocPoint;
				PointF docCursorPointInContourProjection = GetProjectedPointInContour(docPoint);

				// Inflating by one point absorbs float rounding so projections lying exactly on
				// the border still count as on the contour.
				bool isContainedInNodesContour = RectangleF.Inflate(DesignerBounds, 1, 1).Contains(docCursorPointInContourProjection);

				// 2) See if the cursor is close enough to the contour point. If so, set the cursor as hand.
				if (isContainedInNodesContour)
				{
					// Squared distances are compared so no square root is needed; the threshold is
					// squared to match.
					float squaredDistance = (float)(Math.Pow(docPoint.X - docCursorPointInContourProjection.X, 2) + Math.Pow(docPoint.Y - docCursorPointInContourProjection.Y, 2));
					if (squaredDistance < (diagramView.DesignersContourWidth * diagramView.DesignersContourWidth))
					{
						return "hand";
					}
				}
			}

			return null;
		}

		#endregion
	}
}
