/*
 * Hosts the event designers attached to an activity: a sub-graph whose background shape carries
 * the pen, brush, text and bounds, while intermediate event designers sit on the background's
 * border. LayoutChildren stores each event's position as fractions of the background bounds.
 * Resizing the background moves the events proportionally, and moving an event records new
 * fractions. A drop adds the eligible intermediate events as children inside one document
 * transaction and snaps each one onto the nearest edge. UpdateBottomImages and UpdateText read
 * state from the parent activity designer to refresh the compensation image and the label.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;
using Northwoods.Go;
using Northwoods.Go.Tools;
using Northwoods.Go.History;
using Jalnora.Common.Framework.Selection;
using Jalnora.Architecture.UI.Framework;
using System.Drawing.Drawing2D;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class ActivityEventsCompartmentDesigner : GoSubGraphBase, IGoDragSnapper, IDragDropTarget, ICompositeElementCompartmentDesigner
	{
		private bool						m_Highlight;
		private BpmnResourceImage			m_CompensationImage;

		public ActivityEventsCompartmentDesigner()
			: base()
		{
			// LayoutChildren returns early while Initializing is set, so the children added below
			// are not laid out before the background exists.
			this.Initializing = true;

			this.Selectable = false;

			this.Background = CreateBackground();

			this.Background.TopLeftImage = CreateTopLeftImage();
			// m_CompensationImage is assigned only when the sequence from CreateBottomImages is
			// enumerated. UpdateBottomImages and CopyObject depend on that having happened.
			this.Background.BottomImages = CreateBottomImages();

			RoundedRectangleShapeEx r = new RoundedRectangleShapeEx();

			r.Resizable	= false;
			r.Reshapable = false;

			this.Background.Background = r;
			this.Background.Selectable = false;
			this.Background.Resizable = true;
			this.Background.Reshapable = true;

			InsertBefore(null, this.Background);

			TextShape ts = Label as TextShape;

			if (ts != null)
			{
				ts.AllowsCtrlReturnOnEdit = true;
				ts.AllowsReturnOnEdit = false;
				ts.AllowsTabOnEdit = false;
			}

			this.Initializing = false;

			// Initializing is cleared first; otherwise this first layout would be skipped.
			LayoutChildren(null);
		}

		public DecoratedTextShape Background { get; private set; }

		protected GoImage TopLeftImage
		{
			get { return this.Background != null ? this.Background.TopLeftImage : null; }
			set
			{
				if (this.Background != null)
				{
					this.Background.TopLeftImage = value;
				}
			}
		}

		/// <summary>
		/// Yields nothing when there is no background; the images are read lazily on each
		/// enumeration.
		/// </summary>
		protected IEnumerable<GoImage> BottomImages
		{
			get
			{
				if (this.Background != null)
				{
					foreach (GoImage img in this.Background.BottomImages)
					{
						yield return img;
					}
				}
			}
			set
			{
				if (this.Background != null)
				{
					this.Background.BottomImages = value;
				}
			}
		}

		public ActivityDesigner ParentActivityDesigner
		{
			get { return this.Parent as ActivityDesigner; }
		}

		public Pen Pen
		{
			get { return this.Background != null ? this.Background.Pen : null; }
			set
			{
				if (this.Background != null)
				{
					this.Background.Pen = value;
				}
			}
		}

		public Brush Brush
		{
			get { return this.Background != null ? this.Background.Brush : null; }
			set
			{
				if (this.Background != null)
				{
					this.Background.Brush = value;
				}
			}
		}

		/// <summary>
		/// The name shown on the shape: the background's text, drawn by its label (as Pen and Brush are the
		/// background's).
		/// </summary>
		public override string Text
		{
			get { return this.Background != null ? this.Background.Text : null; }
			set
			{
				if (this.Background != null)
				{
					this.Background.Text = value;
				}
			}
		}

		/// <summary>
		/// These are the background's bounds, not the group's. The group's bounds also cover events
		/// that stick out past the border, so drop tests and snapping use this rectangle instead.
		/// </summary>
		public RectangleF RealBounds
		{
			get { return this.Background != null ? this.Background.Bounds : this.Bounds; }
            set
            {
				if (this.Background != null)
				{
					this.Background.Bounds = value;
				}
				else
				{
					Bounds = value;
				}
			}
		}

		public bool Highlight
		{
			get { return m_Highlight; }
			set
			{
				m_Highlight = value;
				InvalidateViews();
			}
		}

		public override void Paint(Graphics g, GoView view)
		{
			base.Paint(g, view);

			if (Highlight)
			{
				DiagramView		dView = view as DiagramView;

				// The highlight is drawn only on screen, not when printing or exporting. It traces
				// the background shape's own path, so it follows the rounded corners.
				if (dView != null && !dView.IsPrinting && !dView.IsExporting && this.Background != null)
				{
					var		go = this.Background.Background as GoShape;

					if (go != null)
					{
						GoShape.DrawPath(g, view, DiagramView.HighlightPen, Brushes.Transparent, go.MakePath());
					}
				}
			}
		}

		public override void LayoutChildren(GoObject childchanged)
		{
			if (Initializing)
			{
				return;
			}

			IntermediateEventDesigner	ed;
			RectangleF					rt = this.Bounds;

			if (this.Background != null)
			{
				rt = this.Background.Bounds;
			}

			// When the layout is triggered by nothing or by the background, every event is placed
			// from its stored fractions. Example: with the background at (100,50) and size 200x80,
			// RelativePosition (1,0.5) gives (300,90).
			if (childchanged == null || childchanged == this.Background)
			{
				foreach (GoObject child in this)
				{
					ed = child as IntermediateEventDesigner;

					if (ed != null)
					{
						PointF	point = ed.RelativePosition;

						ed.Location = new PointF(rt.X + rt.Width * point.X, rt.Y + rt.Height * point.Y);
					}
				}
			}
			else
			{
				// When a single event has moved, its fractions are recomputed instead. Example:
				// with the same background, an event at (200,130) gets (0.5,1).
				ed = childchanged as IntermediateEventDesigner;

				if (ed != null)
				{
					PointF	point = ed.Location;

					ed.RelativePosition = new PointF((point.X - rt.X) / rt.Width, (point.Y - rt.Y) / rt.Height);
				}
			}
		}

		public override GoObject CopyObject(GoCopyDictionary env)
		{
			// env maps each original child to its copy. Looking the fields up in env makes the
			// copy point at its own background and compensation image, not at the original's.
			ActivityEventsCompartmentDesigner n = (ActivityEventsCompartmentDesigner)base.CopyObject(env);

			n.Background = (DecoratedTextShape)env[this.Background];
			n.m_CompensationImage = (BpmnResourceImage)env[m_CompensationImage];

			return n;
		}

		/// <summary>
		/// Returns the union of all children's bounds. With no children, it keeps the current
		/// Bounds.
		/// </summary>
		protected override RectangleF ComputeBounds()
		{
			RectangleF	rt = this.Bounds;
			bool		first = false;

			foreach (GoObject child in this)
			{
				RectangleF	childrt = child.Bounds;

				if (!first)
				{
					rt = childrt;
					first = true;
				}
				else
				{
					rt = RectangleF.Union(rt, childrt);
				}
			}

			return rt;
		}

		internal virtual void UpdatePen()
		{ }

		internal virtual void UpdateBrush()
		{ }

		internal virtual void UpdateTopImage()
		{ }

		/// <summary>
		/// Scans the parent's source links for a connector that ends at the parent activity and
		/// starts at an intermediate event with a Compensate trigger. The scan stops at the first
		/// match. The compensation image is shown only when such a connector is found.
		/// </summary>
		internal virtual void UpdateBottomImages()
		{
			ActivityDesigner	ad = this.ParentActivityDesigner;
			bool				catchActivity = false;

			if (ad != null)
			{
				ConnectorDesigner	link;
				IntermediateEventDesigner	ed;

				IEnumerator		oEnum = ad.SourceLinks;

				while (!catchActivity && oEnum.MoveNext())
				{
					if ((link = oEnum.Current as ConnectorDesigner) != null)
					{
						if (link.ToNode == this.ParentActivityDesigner)
						{
							if ((ed = link.FromNode as IntermediateEventDesigner) != null)
							{
								catchActivity = (ed.Event.Trigger == FlowEventTrigger.Compensate);
							}
						}
					}
				}
			}

			m_CompensationImage.Visible = catchActivity;

			m_CompensationImage.Image = catchActivity
											? Resources.Images.Compensation2
											: null;
		}

		/// <summary>
		/// Shows the activity's name (its ElementName); a null name keeps the text already shown.
		/// </summary>
		internal virtual void UpdateText()
		{
			// Without a parent activity or a named element, the text stays unchanged.
			ActivityDesigner ad = this.ParentActivityDesigner;
			INamedDiagramElement element = ad == null ? null : ad.Element as INamedDiagramElement;
			if (element != null && element.ElementName != null)
				this.Text = element.ElementName;
		}

		protected virtual GoImage CreateTopLeftImage()
		{
			return new BpmnResourceImage();
		}

		protected virtual IEnumerable<GoImage> CreateBottomImages()
		{
			BpmnResourceImage img = new BpmnResourceImage();

			img.Visible = false;

			m_CompensationImage = img;

			yield return m_CompensationImage;
		}

		protected virtual DecoratedTextShape CreateBackground()
		{
			return new DecoratedTextShape();
		}

		protected void LayoutBottomImages()
		{
			if (this.Background != null)
			{
				this.Background.LayoutChildren(null);
			}
		}

		/// <summary>
		/// Keeps only intermediate event designers whose event catches rather than throws, has no
		/// incoming links and is not a Multiple trigger. Every other dropped object is ignored.
		/// </summary>
		private static IGoCollection GetAttachableDesigners(IGoCollection objs)
		{
			GoCollection		coll = new GoCollection();

			foreach (GoObject obj in objs)
			{
				IntermediateEventDesigner ied = obj as IntermediateEventDesigner;
				if (ied != null)
				{
					IntermediateEvent ed = ied.Event;

					if (!ed.IsThrow && ed.IncomingLinksCount == 0 && ed.Trigger != FlowEventTrigger.Multiple)
					{
						coll.Add(obj);
					}
				}
			}

			return coll;
		}

		#region IDragDropTarget Members

		public bool IsInDropArea(PointF point)
		{
			return this.RealBounds.Contains(point);
		}

		public void OnDragOver(System.Windows.Forms.DragEventArgs args, DiagramView view, bool external)
		{
		}

		public bool OnDropOver(System.Windows.Forms.DragEventArgs args, DiagramView view, bool external)
		{
			// A hidden compartment refuses the drop, so another target can take it.
			if (!this.Visible)
			{
				return false;
			}

			GoCollection	objs = new GoCollection();

			// An internal drag attaches the whole selection; an external one attaches only the
			// dragged object.
			if (!external)
			{
				foreach (GoObject selObj in (GoCollection)view.Selection)
				{
					objs.Add(selObj);
				}
			}
			else
			{
				objs.Add(view.DraggingObject);
			}

			GoDocument doc = this.Document;

			if (doc != null)
			{
				// Adding the events and snapping their locations happen in one named transaction.
				doc.StartTransaction();
			}

			IGoCollection		designersObjs = GetAttachableDesigners(objs);

			this.AddCollection(designersObjs, false);

			foreach (GoObject designerObj in designersObjs)
			{
				designerObj.Location = SnapPoint(designerObj.Location, designerObj, view);
            }

			if (doc != null)
			{
				doc.FinishTransaction("Attach Events");
			}

			// Reports the drop as handled even when no dragged object was attachable.
			return true;
		}

		public void OnDragLeave()
		{
		}

		#endregion

		#region ICompositeElementCompartmentDesigner Members

		public string Id
		{
			// A fixed identifier for this compartment.
			get { return "Events"; }
        }

		public ICompositeElementDesigner CompositeElementDesigner
		{
			get { return this.ParentActivityDesigner; }
		}

		public IEnumerable<IGraphicalElementDesigner> GetElementDesigners()
		{
			foreach (GoObject obj in this)
			{
				if (obj is IGraphicalElementDesigner)
				{
					yield return (IGraphicalElementDesigner)obj;
				}
			}
		}

		#endregion

		#region Snapper

		/// <summary>
		/// Snapping is refused when a selected object contains this compartment, for example when
		/// the activity itself is being dragged, so the whole group moves without its events being
		/// pulled onto the border. Otherwise only flow event designers that are already children of
		/// this compartment snap.
		/// </summary>
		public virtual bool CanSnapPoint(PointF p, GoObject obj, GoView view)
		{
			if (this.Background == null)
			{
				return false;
			}

			if (view.Selection.Cast<GoObject>().Any(selObj => this.IsChildOf(selObj)))
			{
				return false;
            }

			RectangleF rect = this.Background.Bounds;

			rect.Inflate(10, 10);

			return obj is FlowEventDesigner && obj.IsChildOf(this);
        }

		public virtual bool SnapOpaque
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// First clamps the point into the background rectangle, then moves it to the nearest edge.
		/// Example: for a rectangle at (0,0) of size 100x50, the point (30,10) is 10 from the top,
		/// 40 from the bottom, 30 from the left and 70 from the right, so it becomes (30,0).
		/// </summary>
		public virtual PointF SnapPoint(PointF point, GoObject obj, GoView view)
		{
			RectangleF	rt = (this.Background != null ? this.Background.Bounds : this.Bounds);

			if (point.X < rt.X)
			{
				point.X = rt.X;
			}
			else if (point.X > rt.Right)
			{
				point.X = rt.Right;
			}

			if (point.Y < rt.Y)
			{
				point.Y = rt.Y;
			}
			else if (point.Y > rt.Bottom)
			{
				point.Y = rt.Bottom;
			}

			PointF		up = new PointF(point.X, rt.Y);
			PointF		down = new PointF(point.X, rt.Bottom);
			PointF		left = new PointF(rt.X, point.Y);
			PointF		right = new PointF(rt.Right, point.Y);
			float		k1 = Math.Abs(point.Y - up.Y);
			float		k2 = Math.Abs(point.Y - down.Y);
			float		k3 = Math.Abs(point.X - left.X);
			float		k4 = Math.Abs(point.X - right.X);

			// The comparisons are strict, so ties fall through to the right edge. For a 100x100
			// rectangle, its centre (50,50) snaps to (100,50).
			if (k1 < k2 && k1 < k3 && k1 < k4)
			{
				return up;
			}

			if (k2 < k1 && k2 < k3 && k2 < k4)
			{
				return down;
			}

			if (k3 < k1 && k3 < k2 && k3 < k4)
			{
				return left;
			}

			return right;
		}

		#endregion
    }
}
