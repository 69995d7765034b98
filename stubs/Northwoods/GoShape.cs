// Stand-in for Northwoods.Go (see Northwoods.Go.csproj): shapes, strokes, links, ports and handles.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Northwoods.Go
{
	/// <summary>
	/// Imitates the library's drawable shapes: a pen-and-brush base with rectangle, ellipse and
	/// rounded-rectangle forms, and a stroke through a list of points. It also has links that
	/// register with their ports and reroute when a port's bounds change, and a labeled link that
	/// forwards to a real link child. Ports track their links, and handles mark a selection.
	/// </summary>
	public enum GoStrokeArrowheadStyle { Polygon, Circle, Cross, Slash, BackSlash, DoubleLine, None }
	public enum GoStrokeStyle { Line, Bezier }
	public enum GoLinkAdjustingStyle { Calculate, Scale, Stretch, End }
	public enum GoPortStyle { None, Object, Ellipse, Triangle, Rectangle, Diamond, Plus, Times, PlusTimes, Slash, BackSlash }

	/// <summary>An object drawn with a pen and a brush.</summary>
	[Serializable]
	public class GoShape : GoObject
	{
		[NonSerialized] private Pen m_Pen = Pens.Black;
		[NonSerialized] private Brush m_Brush;
		public virtual Pen Pen { get { return m_Pen; } set { m_Pen = value; InvalidateViews(); } }
		public virtual Brush Brush { get { return m_Brush; } set { m_Brush = value; InvalidateViews(); } }
		public float PenWidth { get { return m_Pen == null ? 0 : m_Pen.Width; } set { m_Pen = new Pen(PenColor, value); } }
		public Color PenColor { get { return m_Pen is Pen p ? p.Color : Color.Empty; } set { m_Pen = new Pen(value, PenWidth <= 0 ? 1 : PenWidth); } }
		public Color BrushColor { get { return m_Brush is SolidBrush b ? b.Color : Color.Empty; } set { m_Brush = new SolidBrush(value); } }
		public virtual GraphicsPath MakePath() { GraphicsPath p = new GraphicsPath(); p.AddRectangle(Bounds); return p; }
		/// <summary>The shape's outline as MakePath gives it now.</summary>
		public GraphicsPath GetPath() { return MakePath(); }
		public bool Shadowed { get; set; }
		public SizeF GetShadowOffset(GoView view) { return view == null ? new SizeF(5, 5) : view.ShadowOffset; }
		public Brush GetShadowBrush(GoView view) { return new SolidBrush(view == null ? Color.FromArgb(63, Color.Gray) : view.ShadowColor); }
		public Pen GetShadowPen(GoView view, float width) { return new Pen(view == null ? Color.FromArgb(63, Color.Gray) : view.ShadowColor, width); }
		/// <summary>
		/// Shadowed is ignored here and no shadow is ever painted. The library first paints an
		/// offset shadow when the shape is shadowed and the view shows shadows.
		/// </summary>
		public override void Paint(Graphics g, GoView view)
		{
			using (GraphicsPath path = MakePath()) DrawPath(g, view, Pen, Brush, path);
		}

		public static void DrawPath(Graphics g, GoView view, Pen pen, Brush brush, GraphicsPath path)
		{
			if (brush != null) g.FillPath(brush, path);
			if (pen != null) g.DrawPath(pen, path);
		}
		public static void DrawRectangle(Graphics g, GoView view, Pen pen, Brush brush, float x, float y, float width, float height)
		{
			if (brush != null) g.FillRectangle(brush, x, y, width, height);
			if (pen != null) g.DrawRectangle(pen, x, y, width, height);
		}
		public static void DrawEllipse(Graphics g, GoView view, Pen pen, Brush brush, float x, float y, float width, float height)
		{
			if (brush != null) g.FillEllipse(brush, x, y, width, height);
			if (pen != null) g.DrawEllipse(pen, x, y, width, height);
		}
		public static void DrawPolygon(Graphics g, GoView view, Pen pen, Brush brush, PointF[] points)
		{
			if (brush != null) g.FillPolygon(brush, points);
			if (pen != null) g.DrawPolygon(pen, points);
		}
		public static void DrawRoundedRectangle(Graphics g, GoView view, Pen pen, Brush brush, float x, float y, float width, float height, float corner, float cornerHeight)
		{
			using (GraphicsPath p = RoundedPath(new RectangleF(x, y, width, height), corner, cornerHeight)) DrawPath(g, view, pen, brush, p);
		}
		internal static GraphicsPath RoundedPath(RectangleF r, float cw, float ch)
		{
			GraphicsPath p = new GraphicsPath();
			cw = Math.Min(cw, r.Width / 2); ch = Math.Min(ch, r.Height / 2);
			if (cw <= 0 || ch <= 0) { p.AddRectangle(r); return p; }
			p.AddArc(r.X, r.Y, cw * 2, ch * 2, 180, 90);
			p.AddArc(r.Right - cw * 2, r.Y, cw * 2, ch * 2, 270, 90);
			p.AddArc(r.Right - cw * 2, r.Bottom - ch * 2, cw * 2, ch * 2, 0, 90);
			p.AddArc(r.X, r.Bottom - ch * 2, cw * 2, ch * 2, 90, 90);
			p.CloseFigure();
			return p;
		}
	}

	[Serializable]
	public class GoRectangle : GoShape
	{
		public override void Paint(Graphics g, GoView view) { RectangleF b = Bounds; DrawRectangle(g, view, Pen, Brush, b.X, b.Y, b.Width, b.Height); }
	}

	[Serializable]
	public class GoEllipse : GoShape
	{
		public override GraphicsPath MakePath() { GraphicsPath p = new GraphicsPath(); p.AddEllipse(Bounds); return p; }
	}

	[Serializable]
	public class GoRoundedRectangle : GoShape
	{
		public SizeF Corner { get; set; } = new SizeF(10, 10);
		public override GraphicsPath MakePath() { return RoundedPath(Bounds, Corner.Width, Corner.Height); }
	}

	/// <summary>A line through a list of points, with optional arrowheads.</summary>
	[Serializable]
	public class GoStroke : GoShape
	{
		private List<PointF> m_Points = new List<PointF>();
		public GoStroke() { Resizable = false; }

		public int PointsCount { get { return m_Points.Count; } }
		public virtual PointF GetPoint(int i) { return m_Points[i]; }
		public virtual void SetPoint(int i, PointF p) { m_Points[i] = p; PointsChanged(); }
		public virtual int AddPoint(PointF p) { m_Points.Add(p); PointsChanged(); return m_Points.Count - 1; }
		public virtual void InsertPoint(int i, PointF p) { m_Points.Insert(i, p); PointsChanged(); }
		public virtual void RemovePoint(int i) { m_Points.RemoveAt(i); PointsChanged(); }
		public virtual void SetPoints(PointF[] points) { m_Points = new List<PointF>(points ?? new PointF[0]); PointsChanged(); }
		public PointF[] CopyPointsArray() { return m_Points.ToArray(); }
		public virtual void ClearPoints() { m_Points.Clear(); PointsChanged(); }
		public PointF FirstPoint { get { return m_Points[0]; } }
		public PointF LastPoint { get { return m_Points[m_Points.Count - 1]; } }

		private bool m_InPointsChanged;
		protected virtual void PointsChanged()
		{
			if (m_InPointsChanged) return;
			m_InPointsChanged = true;
			try
			{
				RectangleF r = NullRect;
				foreach (PointF p in m_Points) r = UnionBounds(r, new RectangleF(p, SizeF.Empty));
				if (r.Width >= 0) base.Bounds = r;
			}
			finally { m_InPointsChanged = false; }
		}
		public override RectangleF Bounds
		{
			get { return base.Bounds; }
			set
			{
				RectangleF old = base.Bounds;
				if (!m_InPointsChanged && m_Points.Count > 0)
				{
					float dx = value.X - old.X, dy = value.Y - old.Y;
					for (int i = 0; i < m_Points.Count; i++) m_Points[i] = new PointF(m_Points[i].X + dx, m_Points[i].Y + dy);
				}
				base.Bounds = value;
			}
		}

		public GoStrokeStyle Style { get; set; }
		public bool ToArrow { get; set; }
		public bool FromArrow { get; set; }
		public bool ToArrowFilled { get; set; }
		public bool FromArrowFilled { get; set; }
		public GoStrokeArrowheadStyle ToArrowStyle { get; set; }
		public GoStrokeArrowheadStyle FromArrowStyle { get; set; }
		public float ToArrowLength { get; set; } = 10;
		public float FromArrowLength { get; set; } = 10;
		public float ToArrowShaftLength { get; set; } = 8;
		public float FromArrowShaftLength { get; set; } = 8;
		public float ToArrowWidth { get; set; } = 8;
		public float FromArrowWidth { get; set; } = 8;
		public float HighlightWidth { get; set; }
		public Pen HighlightPen { get; set; }
		public bool Highlight { get; set; }

		public override bool ContainsPoint(PointF p) { return GetSegmentNearPoint(p, Math.Max(PenWidth, 1) + 3) >= 0; }

		/// <summary>The index of the first segment within fuzz of p, or -1.</summary>
		public int GetSegmentNearPoint(PointF p) { return GetSegmentNearPoint(p, Math.Max(PenWidth, 1) + 3); }
		public int GetSegmentNearPoint(PointF p, float fuzz)
		{
			for (int i = 0; i < m_Points.Count - 1; i++)
			{
				PointF q;
				NearestPointOnLine(m_Points[i], m_Points[i + 1], p, out q);
				float dx = q.X - p.X, dy = q.Y - p.Y;
				if (dx * dx + dy * dy <= fuzz * fuzz) return i;
			}
			return -1;
		}

		/// <summary>The point of segment a-b nearest to p.</summary>
		public static bool NearestPointOnLine(PointF a, PointF b, PointF p, out PointF result)
		{
			float dx = b.X - a.X, dy = b.Y - a.Y, len = dx * dx + dy * dy;
			float t = len == 0 ? 0 : ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len;
			bool inside = t >= 0 && t <= 1;
			t = Math.Max(0, Math.Min(1, t));
			result = new PointF(a.X + t * dx, a.Y + t * dy);
			return inside;
		}

		public override void Paint(Graphics g, GoView view)
		{
			// Highlight and HighlightPen are never drawn here, unlike the library, which paints a
			// wider highlight stroke under the line.
			if (m_Points.Count < 2 || Pen == null) return;
			PointF[] pts = m_Points.ToArray();
			// Here a curve is drawn only when there are exactly four points, and any other count
			// gives straight segments. The library's Bezier style accepts any count of the form
			// 3n+1.
			if (Style == GoStrokeStyle.Bezier && pts.Length == 4) g.DrawBezier(Pen, pts[0], pts[1], pts[2], pts[3]);
			else g.DrawLines(Pen, pts);
			if (ToArrow) DrawArrow(g, pts[pts.Length - 2], pts[pts.Length - 1], ToArrowLength, ToArrowWidth, ToArrowFilled, ToArrowStyle);
			if (FromArrow) DrawArrow(g, pts[1], pts[0], FromArrowLength, FromArrowWidth, FromArrowFilled, FromArrowStyle);
		}
		private void DrawArrow(Graphics g, PointF from, PointF tip, float length, float width, bool filled, GoStrokeArrowheadStyle style)
		{
			float dx = tip.X - from.X, dy = tip.Y - from.Y, len = (float)Math.Sqrt(dx * dx + dy * dy);
			if (len == 0) return;
			dx /= len; dy /= len;
			PointF back = new PointF(tip.X - dx * length, tip.Y - dy * length);
			PointF left = new PointF(back.X - dy * width / 2, back.Y + dx * width / 2);
			PointF right = new PointF(back.X + dy * width / 2, back.Y - dx * width / 2);
			// The shaft lengths are never read here. Every style other than Circle, Slash and
			// BackSlash gives the same triangle, even None, while the library draws each named
			// style.
			if (style == GoStrokeArrowheadStyle.Circle) g.DrawEllipse(Pen, back.X - width / 2, back.Y - width / 2, width, width);
			else if (style == GoStrokeArrowheadStyle.BackSlash || style == GoStrokeArrowheadStyle.Slash) g.DrawLine(Pen, left, new PointF(tip.X + dy * width / 2, tip.Y - dx * width / 2));
			else if (filled) g.FillPolygon(Pen.Brush, new[] { tip, left, right });
			else g.DrawPolygon(Pen, new[] { tip, left, right });
		}

		public override GoObject CopyObject(GoCopyDictionary env)
		{
			GoStroke copy = (GoStroke)base.CopyObject(env);
			copy.m_Points = new List<PointF>(m_Points);
			return copy;
		}
	}

	/// <summary>A stroke between two ports, routed again when either port moves.</summary>
	[Serializable]
	public class GoLink : GoStroke, IGoLink
	{
		private IGoPort m_FromPort, m_ToPort;
		public GoObject GoObject { get { return this; } }
		public GoLabeledLink AbstractLink { get; set; }
		public IGoPort FromPort { get { return m_FromPort; } set { Reconnect(ref m_FromPort, value); } }
		public IGoPort ToPort { get { return m_ToPort; } set { Reconnect(ref m_ToPort, value); } }
		public IGoNode FromNode { get { return m_FromPort == null ? null : m_FromPort.Node; } }
		public IGoNode ToNode { get { return m_ToPort == null ? null : m_ToPort.Node; } }
		public bool IsSelfLoop { get { return m_FromPort != null && m_FromPort == m_ToPort; } }
		public GoLinkAdjustingStyle AdjustingStyle { get; set; }
		public bool AvoidsNodes { get; set; }
		public bool Orthogonal { get; set; }
		public bool DraggableOrthogonalSegments { get; set; }
		public bool Relinkable { get; set; } = true;
		public object UserObject { get; set; }

		private void Reconnect(ref IGoPort field, IGoPort value)
		{
			GoPort old = field as GoPort;
			if (old != null) old.RemoveLink(this);
			field = value;
			GoPort now = value as GoPort;
			if (now != null) now.AddLink(this);
			CalculateRoute();
		}
		public void Unlink() { FromPort = null; ToPort = null; }

		/// <summary>Routes the link straight from the from-port to the to-port; with End only the end points move.</summary>
		public virtual void CalculateRoute()
		{
			// Here the route is always a straight line between the two port centers. FromSpot,
			// ToSpot, Orthogonal and AvoidsNodes are ignored, whereas the library starts and ends
			// at the spots and can route orthogonal, node-avoiding paths.
			if (m_FromPort == null || m_ToPort == null) return;
			PointF a = m_FromPort.GoObject.Center, b = m_ToPort.GoObject.Center;
			if (AdjustingStyle == GoLinkAdjustingStyle.End && PointsCount >= 2)
			{
				SetPoint(0, a);
				SetPoint(PointsCount - 1, b);
			}
			else SetPoints(new[] { a, b });
		}
		internal void PortMoved() { CalculateRoute(); }
		public override void Remove() { Unlink(); base.Remove(); }
	}

	/// <summary>A link made of a real link (the line) and label objects around it.</summary>
	[Serializable]
	public class GoLabeledLink : GoGroup, IGoLink
	{
		private GoLink m_RealLink;
		public GoLabeledLink()
		{
			Initializing = true;
			m_RealLink = CreateRealLink();
			m_RealLink.AbstractLink = this;
			m_RealLink.Selectable = false;
			Add(m_RealLink);
			Initializing = false;
		}
		public virtual GoLink CreateRealLink() { return new GoLink(); }
		public GoLink RealLink { get { return m_RealLink; } }
		public GoObject GoObject { get { return this; } }
		public IGoPort FromPort { get { return m_RealLink.FromPort; } set { m_RealLink.FromPort = value; } }
		public IGoPort ToPort { get { return m_RealLink.ToPort; } set { m_RealLink.ToPort = value; } }
		public IGoNode FromNode { get { return m_RealLink.FromNode; } }
		public IGoNode ToNode { get { return m_RealLink.ToNode; } }
		public Pen Pen { get { return m_RealLink.Pen; } set { m_RealLink.Pen = value; } }
		public Brush Brush { get { return m_RealLink.Brush; } set { m_RealLink.Brush = value; } }
		public bool Highlight { get { return m_RealLink.Highlight; } set { m_RealLink.Highlight = value; } }
		public Pen HighlightPen { get { return m_RealLink.HighlightPen; } set { m_RealLink.HighlightPen = value; } }
		public GoStrokeStyle Style { get { return m_RealLink.Style; } set { m_RealLink.Style = value; } }
		public bool ToArrow { get { return m_RealLink.ToArrow; } set { m_RealLink.ToArrow = value; } }
		public bool FromArrow { get { return m_RealLink.FromArrow; } set { m_RealLink.FromArrow = value; } }
		public bool ToArrowFilled { get { return m_RealLink.ToArrowFilled; } set { m_RealLink.ToArrowFilled = value; } }
		public bool FromArrowFilled { get { return m_RealLink.FromArrowFilled; } set { m_RealLink.FromArrowFilled = value; } }
		public GoStrokeArrowheadStyle ToArrowStyle { get { return m_RealLink.ToArrowStyle; } set { m_RealLink.ToArrowStyle = value; } }
		public GoStrokeArrowheadStyle FromArrowStyle { get { return m_RealLink.FromArrowStyle; } set { m_RealLink.FromArrowStyle = value; } }
		public float ToArrowLength { get { return m_RealLink.ToArrowLength; } set { m_RealLink.ToArrowLength = value; } }
		public float FromArrowLength { get { return m_RealLink.FromArrowLength; } set { m_RealLink.FromArrowLength = value; } }
		public float ToArrowShaftLength { get { return m_RealLink.ToArrowShaftLength; } set { m_RealLink.ToArrowShaftLength = value; } }
		public float FromArrowShaftLength { get { return m_RealLink.FromArrowShaftLength; } set { m_RealLink.FromArrowShaftLength = value; } }
		public float ToArrowWidth { get { return m_RealLink.ToArrowWidth; } set { m_RealLink.ToArrowWidth = value; } }
		public float FromArrowWidth { get { return m_RealLink.FromArrowWidth; } set { m_RealLink.FromArrowWidth = value; } }
		public GoLinkAdjustingStyle AdjustingStyle { get { return m_RealLink.AdjustingStyle; } set { m_RealLink.AdjustingStyle = value; } }
		public bool Orthogonal { get { return m_RealLink.Orthogonal; } set { m_RealLink.Orthogonal = value; } }
		public bool AvoidsNodes { get { return m_RealLink.AvoidsNodes; } set { m_RealLink.AvoidsNodes = value; } }
		public object UserObject { get; set; }
		public void Unlink() { m_RealLink.Unlink(); }
		public virtual void CalculateRoute() { m_RealLink.CalculateRoute(); }
		protected override void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
		{
			base.CopyChildren(newgroup, env);
			GoLabeledLink l = (GoLabeledLink)newgroup;
			l.m_RealLink = (GoLink)env[m_RealLink];
			l.m_RealLink.AbstractLink = l;
		}
		public override void Remove() { Unlink(); base.Remove(); }
	}

	/// <summary>A place on a node that links connect to.</summary>
	[Serializable]
	public class GoPort : GoShape, IGoPort
	{
		/// <summary>Whether a link from this port to toPort may be drawn.</summary>
		public virtual bool IsValidLink(IGoPort toPort) { return toPort != null && IsValidFrom && (toPort is GoPort p ? p.IsValidTo : true) && (IsValidSelfNode || toPort.Node != Node); }
		[NonSerialized] private List<IGoLink> m_Links = new List<IGoLink>();
		public GoPort() { Size = new SizeF(6, 6); Selectable = false; Movable = false; }
		public GoObject GoObject { get { return this; } }
		public IEnumerable<IGoLink> Links { get { return (m_Links ?? (m_Links = new List<IGoLink>())).ToArray(); } }
		public int LinksCount { get { return m_Links == null ? 0 : m_Links.Count; } }
		public IGoNode Node { get { for (GoObject o = Parent; o != null; o = o.Parent) if (o is IGoNode) return (IGoNode)o; return null; } }
		public GoPortStyle Style { get; set; }
		public GoObject PortObject { get; set; }
		public int FromSpot { get; set; } = Middle;
		public int ToSpot { get; set; } = Middle;
		public bool IsValidFrom { get; set; } = true;
		public bool IsValidTo { get; set; } = true;
		public bool IsValidSelfNode { get; set; }
		/// <summary>
		/// Nothing here reads this flag, so IsValidLink never rejects a second link between the
		/// same two ports. The library refuses such a duplicate when this is false.
		/// </summary>
		public bool IsValidDuplicateLinks { get; set; } = true;
		internal void AddLink(GoLink l) { if (m_Links == null) m_Links = new List<IGoLink>(); if (!m_Links.Contains(l)) m_Links.Add(l); }
		internal void RemoveLink(GoLink l) { if (m_Links != null) m_Links.Remove(l); }
		protected override void OnBoundsChanged(RectangleF old)
		{
			if (m_Links == null) return;
			foreach (IGoLink l in m_Links.ToArray()) ((GoLink)l).PortMoved();
		}
		public override void Paint(Graphics g, GoView view)
		{
			// Here every style other than None draws a plain rectangle. The library draws the
			// shape that each GoPortStyle names, such as an ellipse, triangle, diamond or cross.
			if (Style == GoPortStyle.None) return;
			RectangleF b = Bounds; DrawRectangle(g, view, Pen, Brush, b.X, b.Y, b.Width, b.Height);
		}
		public override GoObject CopyObject(GoCopyDictionary env)
		{
			GoPort copy = (GoPort)base.CopyObject(env);
			copy.m_Links = new List<IGoLink>();
			return copy;
		}
	}

	/// <summary>A selection handle drawn around or on a selected object.</summary>
	[Serializable]
	public class GoHandle : GoShape, IGoHandle
	{
		public GoHandle() { Selectable = false; Brush = null; Pen = new Pen(Color.DimGray, 1) { DashStyle = DashStyle.Dot }; }
		public GoObject GoObject { get { return this; } }
		public GoObject SelectedObject { get; set; }
		public int HandleID { get; set; }
		public GoObject HandledObject { get; set; }
		public GoHandleStyle Style { get; set; }
		public string CursorName { get; set; }
		public override void Paint(Graphics g, GoView view) { RectangleF b = Bounds; DrawRectangle(g, view, Pen, Brush, b.X, b.Y, b.Width, b.Height); }
	}
	public enum GoHandleStyle { None, Rectangle, Ellipse, Diamond, TriangleTopLeft }

	[Serializable]
	public class GoSubGraphHandle : GoHandle { }
}
