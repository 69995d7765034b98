using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Diagram.UI;
using System.Drawing;
using Jalnora.Common.Helpers.Drawing;
using Northwoods.Go;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	/// <summary>
	/// Groups the <see cref="LaneDesigner"/>s of a <see cref="PoolDesigner"/>.
	/// </summary>
	/// <remarks>
	/// This class doesn't have a model counterpart, which means that any
	/// element added to a LanesCompartmentDesigner will be serialized as
	/// children of the parent of the LanesCompartmentDesigner in the diagram.
	/// </remarks>
	[Serializable]
	public class LanesCompartmentDesigner : GoListGroup, ICompositeElementCompartmentDesigner
	{
		/// <summary>
		/// Creates a new empty LanesCompartmentDesigner.
		/// </summary>
		public LanesCompartmentDesigner()
		{
			// Property changes are wrapped in Initializing so that layout does not run until all
			// three are set.
			Initializing = true;

			// With zero spacing and zero margins the lanes sit edge to edge and fill the
			// compartment exactly.
			Spacing = 0;
			TopLeftMargin = new SizeF(0, 0);
			BottomRightMargin = new SizeF(0, 0);

			Initializing = false;
		}

		/// <summary>
		/// Computes the union of the bounds of all the children.
		/// </summary>
		protected override RectangleF ComputeBounds()
		{
			// The result is seeded from the first child rather than from Empty, because a union
			// with Empty would stretch the rectangle back to the origin.
			RectangleF rect = RectangleF.Empty;
			bool first = true;
			foreach (GoObject goobj in this)
			{
				if (first)
				{
					rect = goobj.Bounds;
					first = false;
				}
				else
					rect = RectangleF.Union(rect, goobj.Bounds);
			}
			// With no children, or children whose union is Empty, the current bounds are kept so
			// the compartment does not collapse to the origin.
			if (rect != RectangleF.Empty)
				return rect;
			return Bounds;
		}

		/// <summary>
		/// Changes the size of the first and last lanes so the parent is changed
		/// intuitively. When the computed bounds don't change because of this,
		/// no containment actions are invoked, so if the first or last lane
		/// increases in size the pool does not grow accordingly. This is necessary
		/// to prevent a cycle: pool growth -> containment action -> lane growth -> pool growth...
		/// </summary>
		protected override void RescaleChildren(RectangleF old)
		{
			int count = Count;
			if (count == 0)
				return;

			// Bounds already holds the new rectangle. The old one is passed in as a parameter.
			RectangleF rect = Bounds;

			// A single lane always takes the whole compartment rectangle.
			if (count == 1)
			{
				var child = this[0];
				child.Bounds = new RectangleF(rect.X, rect.Y, rect.Width, rect.Height);
				return;
			}

			// In a vertical stack only the outer lanes change height. The first lane keeps its
			// bottom edge and the last lane keeps its top edge, so interior boundaries stay put.
			// Every lane takes the new width.
			if (Orientation == Orientation.Vertical)
			{
				var child = this[0];
				var childBounds = child.Bounds;
				child.Bounds = RectangleF.FromLTRB(rect.Left, rect.Top, rect.Right, childBounds.Bottom);

				child = this[count - 1];
				childBounds = child.Bounds;
				child.Bounds = RectangleF.FromLTRB(rect.Left, childBounds.Top, rect.Right, rect.Bottom);

				if (count > 2)
				{
					for (int i = 1; i < this.Count - 1; i++)
					{
						child = this[i];
						childBounds = child.Bounds;
						child.Bounds = new RectangleF(rect.X, childBounds.Y, rect.Width, childBounds.Height);
					}
				}
				return;
			}
			else
			{
				// In the other orientation the first lane absorbs a shift of the left edge. For
				// example, old X 100 and new X 80 make the first lane 20 wider.
				var child = this[0];
				var childBounds = child.Bounds;
				child.Bounds = RectangleF.FromLTRB(rect.Left, rect.Top, childBounds.Right, rect.Bottom);

				// The last lane absorbs any shift of the right edge. For example, old right 800 and new
				// right 900 make it 100 wider.
				child = this[count - 1];
				childBounds = child.Bounds;
				child.Bounds = RectangleF.FromLTRB(childBounds.Left, rect.Top, rect.Right, rect.Bottom);

				for (int i = 1; i < count - 1; i++)
				{
					child = this[i];
					childBounds = child.Bounds;
					child.Bounds = new RectangleF(childBounds.X, rect.Y, childBounds.Width, rect.Height);
				}
			}
		}

		#region ICompositeElementCompartmentDesigner Members

		/// <summary>
		/// See <see cref="ICompositeElementCompartmentDesigner.Id"/>.
		/// </summary>
		public string Id
		{
			// This is a fixed identifier. Every lanes compartment has the same Id.
			get { return "Lanes"; }
		}

		/// <summary>
		/// See <see cref="ICompositeElementCompartmentDesigner.CompositeElementDesigner"/>.
		/// </summary>
		public ICompositeElementDesigner CompositeElementDesigner
		{
			// Returns null when the parent is not an ICompositeElementDesigner.
			get { return this.Parent as ICompositeElementDesigner; }
		}

		/// <summary>
		/// See <see cref="ICompositeElementCompartmentDesigner.GetElementDesigners"/>.
		/// </summary>
		public IEnumerable<IGraphicalElementDesigner> GetElementDesigners()
		{
			// Children that are not IGraphicalElementDesigner are skipped.
			foreach (GoObject goobj in this)
			{
				var element = goobj as IGraphicalElementDesigner;
				if (element != null)
					yield return element;
			}
		}

		#endregion

		/// <summary>
		/// Checks if a certain point is inside a rectangle.
		/// </summary>
		private static bool ContainsRect(RectangleF a, PointF b)
		{
			return a.X <= b.X && b.X <= a.X + a.Width && a.Y <= b.Y && b.Y <= a.Y + a.Height;
		}
	}
}
