/*
 * Builds the children compartment of an embedded subprocess: a subgraph whose visible frame is a
 * white rounded rectangle, and that frame doubles as the drop target. A drop moves the dragged
 * selection, or the external drag object, into the compartment inside one document transaction.
 * The compartment takes its bounds from the frame and places new children after the leading frame
 * and nested subgraphs. It hides children on collapse and snaps points to the nearest edge of the
 * frame, inset by 5 units. A clickable image climbs its parent groups to a reusable subprocess
 * designer and passes the click to it.
 */
namespace Jalnora.Aldanix.UI.BPMNEditor
{
	using System;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using System.Linq;
	using System.Windows.Forms;
	using System.Collections;
	using System.Collections.Generic;
	using Northwoods.Go;
	using Jalnora.Architecture.Common.Properties;
	using Jalnora.Architecture.Common.Helpers;
	using Jalnora.Architecture.Common.Objects;
	using Jalnora.Architecture.Common.Services;
	using Jalnora.Architecture.UI.Framework.CommandHandlers;
	using Jalnora.Architecture.UI.Framework.Services;
	using Jalnora.Architecture.UI.Framework.Composition;
	using Jalnora.Architecture.UI.Framework.High;
	using Jalnora.Common.Framework.Commands;
	using Jalnora.Aldanix.Common;
	using Jalnora.Aldanix.Common.Parts;
	using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
	using Jalnora.Aldanix.Diagram;
	using Jalnora.Aldanix.Diagram.UI;
	using Jalnora.Aldanix.UI.BPMNEditor;

	[Serializable]
	public class EmbeddedSubProcessChildrenDragDropTarget : RoundedRectangleShape, IDragDropTarget
	{
		#region Properties
		/// <summary>
		/// Null when this frame is not directly inside a children compartment; OnDropOver then
		/// declines the drop.
		/// </summary>
		private EmbeddedSubProcessChildrenCompartmentDesigner Compartment
		{
			get { return this.Parent as EmbeddedSubProcessChildrenCompartmentDesigner; }
		}
		#endregion
		#region Methods
		public bool IsInDropArea(PointF point)
		{
			return this.ContainsPoint(point);
		}

		public void OnDragOver(DragEventArgs args, DiagramView view, bool external)
		{
		}

		public bool OnDropOver(DragEventArgs args, DiagramView view, bool external)
		{
			EmbeddedSubProcessChildrenCompartmentDesigner compartment = this.Compartment;
			// A detached or collapsed compartment refuses the drop by returning false.
			if (compartment == null || !compartment.IsExpanded)
				return false;

			GoCollection children = new GoCollection();
			if (external)
			{
				children.Add(view.DraggingObject);
			}
			else
			{
				// Labels are skipped, as are objects already directly in this compartment and any
				// object that contains the compartment, such as the enclosing subprocess, which
				// could not be nested into its own child.
				foreach (GoObject child in view.Selection)
					if (!(child is LabelDesigner) && child.Parent != compartment && !((GoObject)compartment).IsChildOf(child))
						children.Add(child);
			}

			// The transaction groups the add and the bounds update into one step; without a
			// document they run without one.
			GoDocument doc = this.Document;
			if (doc != null)
				doc.StartTransaction();

			compartment.AddCollection(children, true);

			if (external)
			{
				// External drops have the size of the element being dropped,
				// it should be changed to the size of the element.
				IGraphicalElementDesigner gd = view.DraggingObject as IGraphicalElementDesigner;
				if (gd != null)
				{
					// Writing the dragged object's bounds into the element's graphical properties
					// keeps the model's location and size in line with the dropped shape.
					RectangleF bounds = view.DraggingObject.Bounds;
					GraphicalProperties gp = gd.Element.GraphicalProperties;
					gp.Location = bounds.Location;
					gp.Size = bounds.Size;
				}
			}

			if (doc != null)
				doc.FinishTransaction("Add children to embedded subprocess");

			return true;
		}

		public void OnDragLeave()
		{
		}

		#endregion
	}

	[Serializable]
	public class EmbeddedSubProcessChildrenCompartmentDesigner : SubGraphShape, ICompositeElementCompartmentDesigner
	{
		#region Fields

		/// <summary>
		/// Frame that gives the compartment its bounds and receives drops; CopyChildren rebinds it
		/// in copies.
		/// </summary>
		EmbeddedSubProcessChildrenDragDropTarget m_Border;

		#endregion
		#region Constructors

		public EmbeddedSubProcessChildrenCompartmentDesigner()
		{
			// Initializing stays true while the frame is built, then LayoutChildren is called once
			// explicitly.
			Initializing = true;
			this.Editable = false;
			this.BackgroundColor = Color.Transparent;
			// A transparent background and zero opacity leave only the frame visible.
			this.Opacity = 0;

			m_Border = new EmbeddedSubProcessChildrenDragDropTarget();
			m_Border.Brush = Brushes.White;
			m_Border.Pen = Pens.DarkGray;
			m_Border.AutoRescales = true;
            m_Border.Reshapable = true;
            m_Border.Resizable = true;
			m_Border.Selectable = false;
			// Goes through the InsertBefore override below; the group is empty here, so the anchor
			// stays null.
			InsertBefore(null, m_Border);

			Initializing = false;
			LayoutChildren(null);
		}
		#endregion
		#region Methods
		/// <summary>
		/// A null child means append. The new object goes right after the leading run of frame and
		/// nested subgraphs, not at the end. Example: with children [frame, subA, taskX] the anchor
		/// is subA, so the new object lands between subA and taskX.
		/// </summary>
		public override void InsertBefore(GoObject child, GoObject newobj)
		{
			if (child == null)
			{
				GoObject anchor = null;
				foreach (GoObject o in this)
					if (o != m_Border && !(o is GoSubGraphBase))
						break;
					else
						anchor = o;
				InsertAfter(anchor, newobj);
			}
			else
				base.InsertBefore(child, newobj);
		}

		protected override GoSubGraphHandle CreateHandle()
		{
			// Embedded subprocesses don't have handle
			return null;
		}

		protected override GoText CreateLabel()
		{
			// Embedded subprocesses don't have labels
			return null;
		}

		protected override void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
		{
			base.CopyChildren(newgroup, env);
			EmbeddedSubProcessChildrenCompartmentDesigner newCompartment = (EmbeddedSubProcessChildrenCompartmentDesigner)newgroup;
			// The base copy leaves m_Border pointing at the original frame; looking it up in env
			// binds the copy to its own frame.
			newCompartment.m_Border = (EmbeddedSubProcessChildrenDragDropTarget)env[m_Border];
		}

		protected override void RescaleChildren(RectangleF prevRect)
		{
			// Rescaling resizes only the frame to the new bounds; other children keep their
			// positions.
			if (m_Border != null)
				m_Border.Bounds = this.Bounds;
		}
		
		protected override RectangleF ComputeBounds()
		{
			// Bounds follow the frame, so children placed outside it do not enlarge the
			// compartment.
			return (m_Border != null) ? m_Border.Bounds : base.ComputeBounds();
		}

		protected override void SaveChildBounds(GoObject child, RectangleF sgrect)
		{
			// Do not save child bounds.
			// There's no handle nor label, and child's bounds should be relative to the child compartment,
			// but now child bounds is relative to the KB Object designer
		}

		protected override void CollapseChild(GoObject child, RectangleF sgrect)
		{
			// Handle and Label are null here because CreateHandle and CreateLabel return null.
			if (child != Handle && child != Label && child != Port && child != CollapsedObject)
			{
				child.Visible = false;
				child.Printable = false;
			}
		}

		protected override void ExpandChild(GoObject child, PointF hpos)
		{
			if (child != CollapsedObject)
			{
				child.Visible = true;
				child.Printable = true;
			}
		}

		#endregion
		#region ICompositeElementCompartmentDesigner Members

		public string Id
		{
			get { return "Children"; }
		}

		internal RectangleF BorderBounds
		{
			get { return m_Border.Bounds; }
		}

		public ICompositeElementDesigner CompositeElementDesigner
		{
			get { return this.Parent as EmbeddedSubProcessDesigner; }
		}

		public IEnumerable<IGraphicalElementDesigner> GetElementDesigners()
		{
			foreach (GoObject o in this)
				if (o is IGraphicalElementDesigner)
					yield return (IGraphicalElementDesigner)o;
		}

		#endregion

		#region ICompositeElementCompartmentDesigner Members


		/// <summary>
		/// Returns true only for a point on an object inside this compartment that lies outside the
		/// frame, and never while a selected item contains this compartment.
		/// </summary>
		public bool CanSnapPoint(PointF p, GoObject obj, GoView view)
		{
			// Items being moved cannot be snapped to
			if (view.Selection.Cast<GoObject>().Any(item => IsChildOf(item)))
                return false;

            return obj.IsChildOf(this) && !m_Border.Bounds.Contains(p);
		}

		public bool SnapOpaque
		{
			get { return true; }
		}

		public PointF SnapPoint(PointF point, GoObject obj, GoView view)
		{
			// The moving object is restricted to be inside the region,
			// so we do not need to check if it is outside the subprocess bounds

			// Find nearest point on subprocess border
			RectangleF r = m_Border.Bounds;
			// Snapped points sit 5 units inside the frame edge.
			r.Inflate(-5, -5);

			// Clamp the point into the inset rectangle before measuring distances.
			if (point.X < r.X)
				point.X = r.X;
			else if (point.X > r.Right)
				point.X = r.Right;

			if (point.Y < r.Y)
				point.Y = r.Y;
			else if (point.Y > r.Bottom)
				point.Y = r.Bottom;

			PointF p1 = new PointF(point.X, r.Y);
			PointF p2 = new PointF(point.X, r.Bottom);
			PointF p3 = new PointF(r.X, point.Y);
			PointF p4 = new PointF(r.Right, point.Y);

			// Distance to each of the four edges. Example: with inset r = (0,0,100,50) and point
			// (90,20), the distances are 20, 30, 90 and 10, so the right edge point (100,20) is
			// returned.
			float d1 = Math.Abs(point.Y - p1.Y);
			float d2 = Math.Abs(point.Y - p2.Y);
			float d3 = Math.Abs(point.X - p3.X);
			float d4 = Math.Abs(point.X - p4.X);

			// Each test is strict, so on a tie the right edge point p4 wins unless d3 alone is
			// smallest.
			if (d1 < d2 && d1 < d3 && d1 < d4)
				return p1;
			if (d2 < d1 && d2 < d3 && d2 < d4)
				return p2;
			if (d3 < d1 && d3 < d2 && d3 < d4)
				return p3;

			return p4;
		}


		#endregion
    }

    [Serializable]
    internal class ClickableBpmnResourceImage : BpmnResourceImage
    {
        /// <summary>
        /// Walks up the parent groups to the first ReusableSubProcessDesigner; without one the
        /// click is not handled and false is returned.
        /// </summary>
        public override bool OnSingleClick(GoInputEventArgs evt, GoView view)
        {
            ReusableSubProcessDesigner reusableSubProcessDesigner = null;

            GoGroup designer = this.Parent;
            while ((reusableSubProcessDesigner == null) && (designer != null))
            {
                if (designer is ReusableSubProcessDesigner)
                    reusableSubProcessDesigner = (ReusableSubProcessDesigner)designer;
                else
                    designer = designer.Parent;
            }

            return (reusableSubProcessDesigner != null) && reusableSubProcessDesigner.OnPlusImageClick(evt, view);
        }
    }
}
