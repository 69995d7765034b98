using System;
using System.Drawing;

using Northwoods.Go;

namespace Jalnora.Aldanix.Diagram.UI
{
	/// <summary>
	/// Resizable node with four side ports (top, bottom, left, right) bound to the matching model
	/// ports, plus any extra model ports.
	/// </summary>
	[Serializable]
	public class BasicNodeDesigner : DiagramNodeDesigner
	{
		public BasicNodeDesigner() : this(new BasicNode())
		{
		}

		public BasicNodeDesigner(BasicNode node) : base(node)
		{
			// Initializing suppresses LayoutChildren while properties are set; layout runs once
			// after it is cleared.
			Initializing = true;

			AutoRescales = false;
			Resizable = true;
			ResizesRealtime = true;

			Initializing = false;
			LayoutChildren(null);
		}

		// Private fields
		IDiagramPortDesigner m_MiddleLeftPortDesigner;
		IDiagramPortDesigner m_MiddleRightPortDesigner;
		IDiagramPortDesigner m_MiddleTopPortDesigner;
		IDiagramPortDesigner m_MiddleBottomPortDesigner;

		// Easy access to basic ports.
		public IDiagramPortDesigner MiddleTopPortDesigner
		{
			get
			{
				return m_MiddleTopPortDesigner;
			}
		}

		// Easy access to basic ports.
		public IDiagramPortDesigner MiddleBottomPortDesigner
		{
			get
			{
				return m_MiddleBottomPortDesigner;
			}
		}

		// Easy access to basic ports.
		public IDiagramPortDesigner MiddleLeftPortDesigner
		{
			get
			{
				return m_MiddleLeftPortDesigner;
			}
		}

		// Easy access to basic ports.
		public IDiagramPortDesigner MiddleRightPortDesigner
		{
			get
			{
				return m_MiddleRightPortDesigner;
			}
		}

		/// <summary>
		/// Creates a new port designer (not resolved, for linking) at a specified location of the node.
		/// </summary>
		/// <param name="position">The point over the surface of the shape.</param>
		/// <returns>A new port designer ready to be added.</returns>
		public override IDiagramPortDesigner CreatePortDesigner(PointF position)
		{
			// Dividing by width or height yields infinity or NaN for a zero-sized node.
			RectangleF bounds = DesignerBounds;

			// The position of the port is relative to the size of the node.
			PointF relativePosition = new PointF(
				(position.X - bounds.X) / bounds.Width,
				(position.Y - bounds.Y) / bounds.Height);

			// Relative coordinates run from 0 at the left/top edge to 1 at the right/bottom edge.
			IDiagramPortDesigner node = CreatePortDesignerInRelativePosition(relativePosition);
			return node;
		}

		/// <summary>
		/// Initialize the designer using its underlying model node.
		/// </summary>
		public override void InitializeFromModel()
		{
			// Layout is held off while ports are created so partially built port sets are not
			// positioned.
			base.Initializing = true;

			GraphicalProperties props = Element.GraphicalProperties;
			InitializePortDesignersFromModel();

			// Call the usual inialization code.
			// Fix: 12429
			base.Initializing = false;
			// Ports are laid out before the model bounds are applied; setting DesignerBounds
			// afterwards repositions them against the final size.
			LayoutChildren(null);

			DesignerBounds = new RectangleF(props.Location, props.Size);
		}

		/// <summary>
		/// Internaly init the ports from the underlining model.
		/// </summary>
		protected virtual void InitializePortDesignersFromModel()
		{
			BasicNode node = Element as BasicNode;

			if (node != null)
			{
				foreach (IDiagramPort port in node.Ports)
				{
					// 0.0 is the left/up corner of the node.
					// 1.0 is the right/bottom corner of the node.
					if (GetPortDesignerByModelId(port.Id) == null)
					{
						if (port == node.MiddleBottomPort)
						{
							m_MiddleBottomPortDesigner = CreatePortDesignerInRelativePosition(port, new PointF(0.5F, 1F));
						}
						else
							if (port == node.MiddleTopPort)
							{
								m_MiddleTopPortDesigner = CreatePortDesignerInRelativePosition(port, new PointF(0.5F, 0F));
							}
							else
								if (port == node.MiddleLeftPort)
								{
									m_MiddleLeftPortDesigner = CreatePortDesignerInRelativePosition(port, new PointF(0F, 0.5F));
								}
								else
									if (port == node.MiddleRightPort)
									{
										m_MiddleRightPortDesigner = CreatePortDesignerInRelativePosition(port, new PointF(1F, 0.5F));
									}
									else
									{
										// Calculate the relative position using the model.
										RectangleF bounds = this.Element.GraphicalProperties.Bounds;
										// Other ports keep their stored place: their centre is
										// expressed relative to the node's model bounds, e.g.
										// centre (30,20) in bounds (10,10,40,20) gives (0.5, 0.5).
										RectangleF portBounds = ((GraphicalElement)port).GraphicalProperties.Bounds;
										PointF position = new PointF(portBounds.X + portBounds.Width / 2, portBounds.Y + portBounds.Height / 2);
										PointF relativePosition = new PointF(
											(position.X - bounds.X) / bounds.Width,
											(position.Y - bounds.Y) / bounds.Height);

										CreatePortDesignerInRelativePosition(port, relativePosition);
									}
					}
				}
			}
		}

		/// <summary>
		/// Template method to instantiate a new port designer with its children (if any).
		/// </summary>
		/// <returns>A new port designer.</returns>
		protected virtual IDiagramPortDesigner CreatePortDesigner()
		{
			DiagramPortDesigner portDesigner = new DiagramPortDesigner();

			portDesigner.Style = GoPortStyle.None;
			portDesigner.AutoRescales = false;
			// A 1x1 port with no style is invisible; it only anchors links at its centre.
			portDesigner.Size = new SizeF(1, 1);

			return portDesigner;
		}

		/// <summary>
		/// Assigns the new node (commonly created by CopyObject) the external port designers.
		/// </summary>
		/// <param name="newgroup">The new node.</param>
		/// <param name="env">The copy dictionay.</param>
		protected override void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
		{
			base.CopyChildren(newgroup, env);

			BasicNodeDesigner newnode = (BasicNodeDesigner)newgroup;
			// Port references are remapped through the copy dictionary so the copy points at its
			// own copied ports, not the source's.
			newnode.m_MiddleBottomPortDesigner = (IDiagramPortDesigner)env[m_MiddleBottomPortDesigner];
			newnode.m_MiddleLeftPortDesigner = (IDiagramPortDesigner)env[m_MiddleLeftPortDesigner];
			newnode.m_MiddleRightPortDesigner = (IDiagramPortDesigner)env[m_MiddleRightPortDesigner];
			newnode.m_MiddleTopPortDesigner = (IDiagramPortDesigner)env[m_MiddleTopPortDesigner];
		}

		/// <summary>
		/// Adds SelectionHandles which allow the user to change the size and shape of this node.
		/// </summary>
		public override void AddSelectionHandles(GoSelection sel, GoObject selectedObj)
		{
			// Make sure we really selected an object.
			if (selectedObj == null)
			{
				return;
			}

			// Old handles are cleared first so reselecting never stacks duplicate handles.
			RemoveSelectionHandles(sel);

			// Determine if the user can reshape / resize
			GoView view = sel.View;
			bool canResize = view == null || view.CanResizeObjects();
			bool canReshape = view == null || view.CanReshapeObjects();

			// Create selection handles based on whether or not the user can resize or reshape
			// and whether or not this node is Resizable and/or Reshapable
			if (!CanResize() || !canResize)
			{
				// Create simple bounding selection handle.
				sel.CreateBoundingHandle(this, selectedObj);
				return;
			}
			else
			{
				// Core the code behind the resize mechanics: 
				// only create selection elements on the corners (and for lines, the center of the sides)
				RectangleF b = DesignerBounds;

				// Fix: 12054
				DiagramSelection diagramSelection = sel as DiagramSelection;

				if (diagramSelection != null)
				{
					// Fix 5275
					// Inflate the rectangle with some extra space to get it outside of the bounds.
					RectangleF marqueeArea = b;
					// The marquee is drawn 6 points outside the bounds, matching the 6-point
					// offset of the handles below.
					marqueeArea.Inflate(new SizeF(6, 6));

					diagramSelection.CreateResizeMarquee(selectedObj, marqueeArea);
				}

				// Handles sit 6 points outside the node so they do not cover its edge or ports.
				float x = b.X - 6;
				float cx = b.X + b.Width / 2;
				float x2 = b.X + b.Width + 6;

				float y = b.Y - 6;
				float cy = b.Y + b.Height / 2;
				float y2 = b.Y + b.Height + 6;

				// Corners
				sel.CreateResizeHandle(this, selectedObj, new PointF(x, y), GoObject.TopLeft, true);
				sel.CreateResizeHandle(this, selectedObj, new PointF(x2, y), GoObject.TopRight, true);
				sel.CreateResizeHandle(this, selectedObj, new PointF(x2, y2), GoObject.BottomRight, true);
				sel.CreateResizeHandle(this, selectedObj, new PointF(x, y2), GoObject.BottomLeft, true);

				// Reshape
				if (CanReshape())
				{
					if (canReshape)
					{
						sel.CreateResizeHandle(this, selectedObj, new PointF(cx, y), GoObject.MiddleTop, true);
						sel.CreateResizeHandle(this, selectedObj, new PointF(x2, cy), GoObject.MiddleRight, true);
						sel.CreateResizeHandle(this, selectedObj, new PointF(cx, y2), GoObject.MiddleBottom, true);
						sel.CreateResizeHandle(this, selectedObj, new PointF(x, cy), GoObject.MiddleLeft, true);
					}
				}
			}
		}

		/// <summary>
		/// Remove all SelectionHandles for this object.
		/// </summary>
		/// <param name="sel">The selection list that we remove from.</param>
		public override void RemoveSelectionHandles(GoSelection sel)
		{
			base.RemoveSelectionHandles(sel);

			// Fix: 12054
			// Remove the resize marquee that is created to show the bounding area.
			DiagramSelection diagramSelection = sel as DiagramSelection;

			if (diagramSelection != null)
			{
				diagramSelection.RemoveResizeMarquee(this);
			}
		}

		/// <summary>
		/// Paints the designer.
		/// </summary>
		/// <param name="g">The graphics object.</param>
		/// <param name="view">The <see cref="GoView"/>.</param>
		public override void Paint(Graphics g, GoView view)
		{
			base.Paint(g, view);

			if (Highlight)
			{
				PaintHighlight(g, view);
			}
		}

		/// <summary>
		/// Paints the highlight for the node.
		/// </summary>
		/// <param name="g">The graphics object.</param>
		/// <param name="view">The <see cref="GoView"/>.</param>
		protected virtual void PaintHighlight(Graphics g, GoView view)
		{
			DiagramView diagramView = view as DiagramView;

			// Highlight markers are screen-only and are never drawn when printing or exporting.
			if (diagramView != null && !diagramView.IsPrinting && !diagramView.IsExporting)
			{
				// Draw a small square at the middle of each side of this node.
				using (Pen highlightPen = new Pen(DiagramView.HighlightPen.Color, 1))
				{
					float designerContourWidth = diagramView.DesignersContourWidth;
					RectangleF designersContourBounds = DesignerBounds;

					// Each square is one contour width wide, centred along its side and kept
					// inside the bounds: top, right, bottom, left in that order.
					GoShape.DrawRectangle(g, view, highlightPen, highlightPen.Brush, designersContourBounds.X + designersContourBounds.Width / 2 - designerContourWidth / 2, designersContourBounds.Y, designerContourWidth, designerContourWidth);
					GoShape.DrawRectangle(g, view, highlightPen, highlightPen.Brush, designersContourBounds.X + designersContourBounds.Width - designerContourWidth, designersContourBounds.Y + designersContourBounds.Height / 2 - designerContourWidth / 2, designerContourWidth, designerContourWidth);
					GoShape.DrawRectangle(g, view, highlightPen, highlightPen.Brush, designersContourBounds.X + designersContourBounds.Width / 2 - designerContourWidth / 2, designersContourBounds.Y + designersContourBounds.Height - designerContourWidth, designerContourWidth, designerContourWidth);
					GoShape.DrawRectangle(g, view, highlightPen, highlightPen.Brush, designersContourBounds.X, designersContourBounds.Y + designersContourBounds.Height / 2 - designerContourWidth / 2, designerContourWidth, designerContourWidth);
				}
			}
		}

		/// <summary>
		/// Internaly create a new port designer using a relative position.
		/// </summary>
		/// <param name="relativePosition">The position of the port relative to the size of the node.</param>
		/// <returns></returns>
		private IDiagramPortDesigner CreatePortDesignerInRelativePosition(PointF relativePosition)
		{
			IDiagramPortDesigner newPort = CreatePortDesigner();
			newPort.RelativePosition = relativePosition;

			// Depending on the position select the "spot".
			GoPort goport = newPort as GoPort;
			if (goport != null)
			{
				// From and to spots are the same, so links enter and leave on the same side.
				int spot = GetPortLinkSpot(relativePosition);

				goport.FromSpot = spot;
				goport.ToSpot = spot;
			}

			// Add the port to the collection of children.
			this.Add(newPort.GoObject);

			return newPort;
		}

		/// <summary>
		/// Internaly create a new port designer using a relative position and associating it to a model.
		/// </summary>
		/// <param name="port">The port model.</param>
		/// <param name="relativePosition">The position of the port relative to the size of the node.</param>
		/// <returns></returns>
		private IDiagramPortDesigner CreatePortDesignerInRelativePosition(IDiagramPort port, PointF relativePosition)
		{
			IDiagramPortDesigner portDesigner = CreatePortDesignerInRelativePosition(relativePosition);
			portDesigner.Element = (GraphicalElement)port;

			return portDesigner;
		}

		/// <summary>
		/// Gets the right spot (point of link) depending on the position of the port.
		/// </summary>
		private static int GetPortLinkSpot(PointF relativePosition)
		{
			int spot;

			// Top and bottom.
			if (0F < relativePosition.X &&
				relativePosition.X < 1F)
			{
				if (relativePosition.Y < 0.5F)
				{
					spot = GoObject.MiddleTop;
				}
				else
				{
					spot = GoObject.MiddleBottom;
				}
			}
			// Left o Right.
			else if (relativePosition.X <= 0.5F)
			{
				spot = GoObject.MiddleLeft;
			}
			else
			{
				spot = GoObject.MiddleRight;
			}

			return spot;
		}
	}
}
