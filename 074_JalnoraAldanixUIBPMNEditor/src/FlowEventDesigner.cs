/*
 * Shared base for event designers, which draw an event as a 32x32 circular icon with a label. The
 * constructor builds the image and binds the label, then lays out once. InitializeFromModel and
 * UpdateFromModel turn the model's stored location and size into the node's center. Each subclass
 * picks the icon through UpdateEventImage, which is always called through InternalUpdateEventImage
 * so the node keeps its place when the picture changes. Links attach to the circle's edge through
 * GetProjectedPointInContour.
 */
using System;
using System.Drawing;

using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;

using Northwoods.Go;

using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public abstract class FlowEventDesigner : ImageNodeDesigner
	{
		public FlowEventDesigner(FlowEvent evt)
			: base(evt)
		{
			// Initializing stays true while the image and label are set up, and layout runs once
			// at the end instead.
			Initializing = true;
			Image = new BpmnResourceImage();

			LabelDesigner labelDesigner = LabelDesigner;
			if (evt != null && labelDesigner != null)
			{
				labelDesigner.Element = evt.Label;
			}
			Initializing = false;
			LayoutChildren(null);
		}

		public override void InitializeFromModel()
		{
			GraphicalProperties props = this.Element.GraphicalProperties;
			SizeF size = props.Size;
			// Events larger than 32 in either direction are reset to 32x32 before the base class
			// reads the size.
			if ((size.Width > 32) || (size.Height > 32))
			{
				props.SilentSetPropertyValue("Size", new SizeF(32, 32));
			}
			base.InitializeFromModel();
			PointF location = props.Location;
			size = this.Element.GraphicalProperties.Size;
			// The model position is offset by half the size, so location (100,50) with size 32x32
			// gives (116,66).
			Location = new PointF(location.X + size.Width / 2, location.Y + size.Height / 2);
			InternalUpdateEventImage();
		}

		public override void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
		{
			// Only geometry changes and trigger changes are handled here; other property changes
			// are not passed to the base class.
			if (args.Owner == this.Element.GraphicalProperties)
			{
				PointF location = this.Element.GraphicalProperties.Location;
				SizeF size = this.Element.GraphicalProperties.Size;
				Center = new PointF(location.X + size.Width / 2, location.Y + size.Height / 2);
			}

			if (args.Owner == this.Element && args.Name == "PWFEventTrigger")
				InternalUpdateEventImage();
		}

		/// <summary>
		/// Calculates a point of intersection between the Side of this designer and the line defined 
		/// by the center of this designer and the specified point.
		/// </summary>
		/// <param name="point">The point to intersect designer with.</param>
		/// <returns>The resulting point.</returns>
		public override PointF GetProjectedPointInContour(PointF point)
		{
			// The event is treated as a circle whose radius is half the image height.
			RectangleF bounds = Image.Bounds;
			// Ellipse radius
			float r = bounds.Height / 2;

			PointF center = new PointF(bounds.X + bounds.Width / 2, bounds.Y + bounds.Height / 2);

			// This solves a*t^2 + c = 0 for the line center + t*(point - center), where a is the
			// squared distance to the point, so t = r/d. For example, with r = 16 and a point 32
			// units right of center: a = 1024, c = -256, root = 1024, t = 0.5, and the first point
			// is 16 units right of center.
			float a = (point.X - center.X) * (point.X - center.X) + (point.Y - center.Y) * (point.Y - center.Y);
			float c = -r * r;
			float igual0 = -4 * a * c;
			float root = (float)Math.Sqrt(igual0);
			float t = root / (2 * a);

			PointF firstpoint = new PointF(center.X + t * (point.X - center.X), center.Y + t * (point.Y - center.Y));
			PointF secondpoint = new PointF(center.X - t * (point.X - center.X), center.Y - t * (point.Y - center.Y));

			float distA = (point.X - firstpoint.X) * (point.X - firstpoint.X) + (point.Y - firstpoint.Y) * (point.Y - firstpoint.Y);
			float distB = (point.X - secondpoint.X) * (point.X - secondpoint.X) + (point.Y - secondpoint.Y) * (point.Y - secondpoint.Y);
			// The two solutions lie on opposite sides of the circle, and the one nearer the given
			// point is returned.
			if (distA < distB)
				return firstpoint;

			return secondpoint;
		}

		public override void Paint(Graphics g, GoView view)
		{
			base.Paint(g, view);
			if (Highlight && Image != null)
			{
				DiagramView dv = view as DiagramView;
				// The highlight ellipse is drawn only on screen, never when printing or exporting.
				if ((dv != null) && (!dv.IsPrinting && !dv.IsExporting))
				{
					RectangleF rect = Image.Bounds;
					GoShape.DrawEllipse(g, view, DiagramView.HighlightPen, Brushes.Transparent, rect.X, rect.Y, rect.Width, rect.Height);
				}
			}
		}

		private void InternalUpdateEventImage()
		{
			PointF loc = Location;
			UpdateEventImage();
			// The saved location is put back after the icon changes, but a location of (0,0)
			// equals PointF.Empty and is not restored.
			if (loc != PointF.Empty)
				Location = loc;
		}

		protected abstract void UpdateEventImage();
	}
}
