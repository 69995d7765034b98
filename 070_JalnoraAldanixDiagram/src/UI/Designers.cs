/*
 * Builds the Northwoods Go objects that stand for diagram model elements on screen and keeps them
 * in step with that model. The abstract link designer wraps a DiagramLink and owns a
 * LinkLabelDesigner child. It copies model path points into its stroke, and it turns a dragged
 * label into offset and segment data that later layouts use to place the label again. The port
 * designer draws a highlight outline around a port. The selection snaps resize handles to whole
 * pixels and keeps one resize marquee per object, and the toolbox item hands a designer over as
 * drag data.
 */
using System;
using Jalnora.Aldanix.Diagram;
using System.Collections.Generic;
using System.Windows.Forms;
using Northwoods.Go;
using System.ComponentModel;
using System.Xml.Serialization;
using System.Drawing;
using Jalnora.Architecture.UI.Framework.Services;
using System.Linq;
using Jalnora.Architecture.UI.Framework.Helper;

namespace Jalnora.Aldanix.Diagram.UI
{
	[Serializable()]
	public abstract class DiagramLinkDesigner 
		: GoLabeledLink, IDiagramLinkDesigner
	{
		#region Fields
		private DiagramLink m_Link;
		#endregion

		#region Initialization
		/// <summary>
		/// Both link and link.Label are dereferenced here, so neither may be null; the label starts
		/// with the model's visibility flag and acts as its own bounds controller.
		/// </summary>
		public DiagramLinkDesigner(DiagramLink link)
		{
			this.m_Link = link;

			this.Editable = true;

			LinkLabelDesigner childLabel = new LinkLabelDesigner()
			{
				Element = link.Label,
				Visible = link.Label.GraphicalProperties.Visible
			};
			childLabel.BoundsController = childLabel;

			this.Add(childLabel);
		}

		#endregion

		#region LabelDesigner

		public LinkLabelDesigner LabelDesigner
		{
			get 
			{ 
				// Yields the first label child, or null when there is none; the Select is an
				// identity step.
				return this.OfType<LinkLabelDesigner> ().Select (child=>child).FirstOrDefault(); 
			} 
		}
		#endregion

		#region Base class overrides
		public override void LayoutChildren(GoObject childchanged)
		{
			// Layout is skipped while the link is initializing; label placement reads the stroke's
			// points, so base layout runs before the labels are placed.
			if(this.Initializing)
				return;

			base.LayoutChildren(childchanged);

			foreach(GoObject child in this)
			{
				LinkLabelDesigner labelDesigner = child as LinkLabelDesigner;
				if(labelDesigner != null)
					PositionLinkLabel(labelDesigner, childchanged);
			}
		}

		/// <summary>
		/// Editing the link edits its label instead; a hidden label is shown in both the designer
		/// and the model first, and the label child is dereferenced without a null check.
		/// </summary>
		public override void DoBeginEdit(GoView view)
		{
			LinkLabelDesigner labelDesigner = this.LabelDesigner;
			if (!labelDesigner.Visible)
			{
				labelDesigner.Visible = true;
				labelDesigner.Element.GraphicalProperties.Visible = true;
			}
			labelDesigner.DoBeginEdit(view);
		}

		public override void Remove(GoObject obj)
		{
			// A label is never detached: removing it only clears its visibility in both designer
			// and model, so DoBeginEdit can show it again.
			if (obj is LabelDesigner)
			{
				LabelDesigner labelDesigner = (LabelDesigner)obj;
				labelDesigner.Visible = false;
				labelDesigner.Element.GraphicalProperties.Visible = false;
				return;
			}
			base.Remove(obj);
		}

		public override GoObject CopyObject(GoCopyDictionary env)
		{
			// The copy keeps no model link, so Element must be assigned before model-driven calls
			// such as InitializeFromModel are made on it.
			DiagramLinkDesigner result = (DiagramLinkDesigner)base.CopyObject(env);
			result.m_Link = null;
			return result;
		}

		public override GoLink CreateRealLink()
		{
			return new DiagramInternalLink();
		}
		#endregion

		#region Private methods
		private void PositionLinkLabel(LinkLabelDesigner labelDesigner, GoObject childChanged)
		{
			// When the label itself moved, its place is stored relative to the link; for any other
			// change the label is placed again from those stored values.
			if (labelDesigner == childChanged)
			{
				PointF center = childChanged.Center;
				GoStroke link = this.RealLink;
				// Squared distances are compared, and the huge start value lets the first segment
				// always win; a stroke with fewer than two points has no segment, so
				// closestSegment stays -1 and nothing is stored.
				float dist = 1e+21f;
				PointF closestPoint = new PointF();
				int closestSegment = -1;
				for (int i = 0; i < link.PointsCount - 1; i++)
				{
					PointF p1 = link.GetPoint(i);
					PointF p2 = link.GetPoint(i + 1);
					PointF newClosestPoint;
					GoStroke.NearestPointOnLine(p1, p2, center, out newClosestPoint);
					float tempDist = (newClosestPoint.X - center.X)*(newClosestPoint.X - center.X)
						+ (newClosestPoint.Y - center.Y)*(newClosestPoint.Y - center.Y);
					if (tempDist < dist)
					{
						dist = tempDist;
						closestPoint = newClosestPoint;
						closestSegment = i;
					}
				}
				if (closestSegment > -1)
				{
					// For example, with a label center at (50,30) on the segment (0,10)-(100,10),
					// the nearest point is (50,10), so Offset is (0,20), Segment is that segment's
					// index and SegmentPercentage is 50*100/100 = 50.
					labelDesigner.Offset = new SizeF(center.X - closestPoint.X, center.Y - closestPoint.Y);
					labelDesigner.Segment = closestSegment;
					PointF anchorPoint = link.GetPoint(closestSegment);
					PointF anchorPointNext = link.GetPoint(closestSegment + 1);
					PointF closestPointOnSegment = closestPoint;
					double distTo = Math.Sqrt(
						(anchorPoint.X - closestPointOnSegment.X)*(anchorPoint.X - closestPointOnSegment.X) 
						+ (anchorPoint.Y - closestPointOnSegment.Y)*(anchorPoint.Y - closestPointOnSegment.Y));
					double segmentTotal = Math.Sqrt(
						(anchorPoint.X - anchorPointNext.X)*(anchorPoint.X - anchorPointNext.X) 
						+ (anchorPoint.Y - anchorPointNext.Y)*(anchorPoint.Y - anchorPointNext.Y));
					// A zero-length segment gets 0 percent, which avoids a division by zero.
					if (segmentTotal <= 0)
						labelDesigner.SegmentPercentage = 0;
					else
						labelDesigner.SegmentPercentage = (float)(distTo * 100 / segmentTotal);
				}
			}
			else //Now we update the designer position according to the model.
			{
				SizeF offset = labelDesigner.Offset;
				PointF anchorPoint = labelDesigner.LinkLabelConnectionPoint;
				// The label center is the anchor point given by the label designer plus the stored
				// offset.
				labelDesigner.Center = new PointF(anchorPoint.X + offset.Width, anchorPoint.Y + offset.Height);
			}
		}

		private void UpdatePoints(PointF[] points)
		{
			// Stored points are applied as given with End adjusting; null or empty input makes the
			// link calculate its own route.
			if (points != null && points.Length > 0)
			{
				RealLink.AdjustingStyle = GoLinkAdjustingStyle.End;
                ((GoStroke)RealLink).SetPoints(points);
			}
			else
			{
				RealLink.AdjustingStyle = GoLinkAdjustingStyle.Calculate;
				RealLink.CalculateRoute();
			}
		}
		#endregion

		public GraphicalElement Element
		{
			get { return m_Link; }
			set
			{
				// A value that is not a DiagramLink sets the field to null, and then the label's
				// element is left unchanged.
				m_Link = value as DiagramLink;
				if ((m_Link != null) && (this.LabelDesigner != null))
				{
					this.LabelDesigner.Element = m_Link.Label;
				}
			}
		}

		public virtual RectangleF DesignerBounds
		{
			// The getter reports only the stroke's bounds, while the setter sets the bounds of
			// this whole labeled link.
			get { return this.RealLink.Bounds; }
			set { this.Bounds = value; }
		}

		public virtual GoObject DesignerObject
		{
			get { return this; }
		}

		public virtual void InitializeFromModel()
		{
			PathGraphicalProperties linkGeom = this.Element.GraphicalProperties as PathGraphicalProperties;
			if (linkGeom != null)
			{
				PointF[] points = linkGeom.Points;
				UpdatePoints(points);
			}
			LinkLabelDesigner labelDesigner = this.LabelDesigner;
			if (labelDesigner != null)
			{
				PointF location = labelDesigner.Element.GraphicalProperties.Location;
				// A label location of negative infinity on both axes gets a default place before
				// the label reads the model.
				if ((location.X == float.NegativeInfinity) && (location.Y == float.NegativeInfinity))
				{
					GoStroke realLink = this.RealLink;
					if (realLink.PointsCount >= 2)
					{
						// The middle segment is chosen: 4 points give index 1 (points 1 to 2), and
						// 3 points give index 0. The label goes at that segment's x midpoint, 20
						// units above its first point, with size 10x10.
						int idxCenter = realLink.PointsCount / 2 - 1;
						PointF p1 = realLink.GetPoint(idxCenter);
						PointF p2 = realLink.GetPoint(idxCenter + 1);
						PointF newLocation = new PointF(p1.X + (p2.X - p1.X) / 2, p1.Y - 20);
						GraphicalProperties labelGeometry = labelDesigner.Element.GraphicalProperties;
						// Location and size are written back into the model with
						// SilentSetPropertyValue.
						labelGeometry.SilentSetPropertyValue("Location", newLocation);
						labelGeometry.SilentSetPropertyValue("Size", new SizeF(10, 10));
					}
				}
				labelDesigner.InitializeFromModel();
			}
		}

		public virtual void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
		{
			// Only a "PathPoints" change on this link's own properties is handled; a value that is
			// not a PointF[] becomes null and so triggers route calculation.
			if ((args.Owner == this.Element.GraphicalProperties) && (args.Name == "PathPoints"))
			{
				PointF[] linePoints = args.Value as PointF[];
				UpdatePoints(linePoints);
			}
		}

		public virtual GoObject GetHighlightObject(Pen highlightPen)
		{
			// The highlight is a separate stroke with this link's pen and a copy of the real
			// link's vertices.
			GoStroke highlight = new GoStroke();
			highlight.Pen = this.Pen;

			GoLink real = this.RealLink;

			highlight.ClearPoints();

			for (int i = 0; i < real.PointsCount; i++)
			{
				highlight.AddPoint(real.GetPoint(i));
			}

			return highlight;
		}

		public virtual PointF GetProjectedPointInContour(PointF point)
		{
			GoLink link = this.RealLink;
			PointF[] linkVertices = new PointF[link.PointsCount];
			for (int i = 0; i < linkVertices.Length; i++)
			{
				linkVertices[i] = link.GetPoint(i);
			}
			// The stroke's vertices are copied into an array so that MathHelper can project the
			// point onto the nearest segment.
			return MathHelper.ProjectPointInNearestSegment(linkVertices, point);
		}

        #region IHighlighable Members

        /// <summary>
        /// The interface property is mapped onto the Highlight inherited from GoLabeledLink.
        /// </summary>
        bool IGraphicalElementDesigner.Highlight
        {
            get
            {
                return this.Highlight;
            }
            set
            {
                this.Highlight = value;
            }
        }

        #endregion
    }

	[Serializable()]
	public class DiagramPortDesigner : GoPort, IDiagramPortDesigner
	{
		#region Fields
		private DiagramPort m_Port;
		private PointF m_RelativePosition;
		private bool m_Highlight;
		#endregion

		#region Initialization
		/// <summary>
		/// The parameterless form builds a new DiagramPort of its own.
		/// </summary>
		public DiagramPortDesigner() : this(new DiagramPort())
		{
		}

		public DiagramPortDesigner(DiagramPort port)
		{
			m_Port = port;
		}
		#endregion

		public bool Highlight
		{
			get { return m_Highlight; }
			set
			{
				m_Highlight = value;
				// Views are invalidated so that Paint redraws with or without the outline.
				InvalidateViews();
			}
		}

        public PointF RelativePosition
		{
			get { return m_RelativePosition; }
			set { m_RelativePosition = value; }
		}

		#region Overrides
		public override string GetCursorName(GoView view)
		{
			return null;
		}

		public override GoObject CopyObject(GoCopyDictionary env)
		{
			DiagramPortDesigner result = (DiagramPortDesigner)base.CopyObject(env);
			// The copy keeps no model port, so Element must be set again.
			result.m_Port = null;
			return result;
		}
		#endregion

		public GraphicalElement Element
		{
			get { return m_Port; }
			set { m_Port = value as DiagramPort; }
		}

		public virtual RectangleF DesignerBounds
		{
			get { return this.Bounds; }
			set { this.Bounds = value; }
		}

		public virtual GoObject DesignerObject
		{
			get { return this; }
		}

		public virtual void InitializeFromModel()
		{
		}

		public virtual void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
		{
		}
		public virtual PointF GetProjectedPointInContour(PointF point)
		{
			// Any point projects to the port's own Position.
			return Position;
		}
		public override void Paint(Graphics g, GoView view)
		{
			base.Paint(g, view);
			if (Highlight)
			{
				DiagramView diagView = view as DiagramView;
				// The outline is drawn only on a DiagramView that is neither printing nor
				// exporting; the 1-pixel pen takes the highlight color and is disposed after
				// drawing.
				if (diagView != null && !diagView.IsPrinting && !diagView.IsExporting)
				{
					RectangleF bounds = this.Bounds;
					using (Pen outlinePen = new Pen(DiagramView.HighlightPen.Color, 1f))
					{
						GoShape.DrawRectangle(g, view, outlinePen, outlinePen.Brush, bounds.X, bounds.Y, bounds.Width, bounds.Height);
					}
				}
			}
		}
	}

	public class MarqueeObject : GoRectangle
	{
		/// <summary>
		/// The marquee never reports a hit, so it cannot be clicked or picked.
		/// </summary>
		public override bool ContainsPoint(PointF p)
		{
			return false;
		}
	}

	public class DiagramSelection : GoSelection
	{
		/// <summary>
		/// Maps each object being resized to the marquee drawn for it.
		/// </summary>
		private readonly Dictionary<GoObject, GoObject> m_ResizeMarquees = new Dictionary<GoObject, GoObject>();

        public DiagramSelection(GoView view)
            : base(view)
        {
        }

		public void CreateResizeMarquee(GoObject obj, RectangleF bounds)
		{
			// The position is floored and the size ceiled, for example (10.4, 20.7, 30.2, 40.1)
			// becomes (10, 20, 31, 41).
			MarqueeObject marquee = new MarqueeObject()
			{
				Bounds = new RectangleF(
					(float)Math.Floor(bounds.X),
					(float)Math.Floor(bounds.Y),
					(float)Math.Ceiling(bounds.Width),
					(float)Math.Ceiling(bounds.Height)),
				Pen = new Pen(Color.LightGray, 1)
			};
			// The indexer replaces any marquee already recorded for the same object.
			m_ResizeMarquees[obj] = marquee;

			this.View.Layers.Default.Add(marquee);
		}

		public void RemoveResizeMarquee(GoObject obj)
		{
			GoObject marquee;
			// Removing with no recorded marquee does nothing; otherwise the marquee leaves its
			// layer and the map.
			if (m_ResizeMarquees.TryGetValue(obj, out marquee))
			{
				marquee.Remove();
				m_ResizeMarquees.Remove(obj);
			}
		}

		public override IGoHandle CreateResizeHandle(GoObject obj, GoObject selectedObj, PointF loc, 
			int handleid, bool filled)
		{
            IGoHandle result = base.CreateResizeHandle(obj, selectedObj, loc, handleid, filled);
			GoShape handle = result.GoObject as GoShape;
			if (handle != null)
			{
				// Handles are snapped to whole pixels, and the pen is built from the fill brush so
				// the outline matches the fill.
				handle.Position = new PointF(
					(float)Math.Floor(handle.Position.X),
					(float)Math.Floor(handle.Position.Y));
				handle.Pen = new Pen(handle.Brush);
			}
			return result;
		}

	}

	public class DiagramToolboxItem : ToolboxItem
	{
		private readonly IGraphicalElementDesigner m_Designer;

		public DiagramToolboxItem(string name, Icon icon, IGraphicalElementDesigner designer)
			: base(name, icon)
		{
			m_Designer = designer;
		}

		public override object DragDataObject
		{
			// Each read creates a new DataObject under the "Jalnora.Aldanix.Diagram" format,
			// holding the same designer instance.
			get { return new System.Windows.Forms.DataObject("Jalnora.Aldanix.Diagram", m_Designer); }
		}
	}
}
