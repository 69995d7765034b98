// Stand-in for Northwoods.Go (see Northwoods.Go.csproj): the base of every object a view draws.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Northwoods.Go
{
	/// <summary>
	/// Imitates the base object of the Northwoods.Go diagram library. An object keeps its bounds
	/// and spot positions, reaches its document and view through its parent group and layer, and
	/// tells observers and the document of each change. It also replays recorded changes for undo.
	/// Several members do less here than in the library.
	/// </summary>
	public interface IGoHandle { GoObject GoObject { get; } GoObject SelectedObject { get; set; } int HandleID { get; set; } }
	public interface IGoPort { GoObject GoObject { get; } IEnumerable<IGoLink> Links { get; } IGoNode Node { get; } }
	public interface IGoNode
	{
		GoObject GoObject { get; }
		IEnumerable<IGoPort> Ports { get; }
		IEnumerable<IGoLink> Links { get; }
		GoNodeLinkEnumerator SourceLinks { get; }
		GoNodeLinkEnumerator DestinationLinks { get; }
		IEnumerable<IGoNode> Sources { get; }
		IEnumerable<IGoNode> Destinations { get; }
	}
	public interface IGoLink { GoObject GoObject { get; } IGoPort FromPort { get; set; } IGoPort ToPort { get; set; } IGoNode FromNode { get; } IGoNode ToNode { get; } }
	public interface IGoUndoableEdit { void Undo(); void Redo(); bool CanUndo(); bool CanRedo(); void Clear(); string PresentationName { get; } }
	public interface IGoDragSnapper { }
	public interface IGoControlObject { GoControl GoControl { get; set; } GoView GoView { get; set; } }
	public interface IGoTree { }
	public interface IGoObjects { }

	/// <summary>An object of a diagram document: bounds, flags, drawing, selection and editing hooks.</summary>
	[Serializable]
	public class GoObject
	{
		public const int NoSpot = 0, Middle = 1, TopLeft = 2, TopRight = 4, BottomRight = 8, BottomLeft = 16,
			MiddleTop = 32, MiddleRight = 64, MiddleBottom = 128, MiddleLeft = 256,
			TopCenter = MiddleTop, BottomCenter = MiddleBottom, LeftCenter = MiddleLeft, RightCenter = MiddleRight;
		public const int ChangedBounds = 1001, ChangedVisible = 1003, ChangedZOrder = 1020;
		public static readonly RectangleF NullRect = new RectangleF(0, 0, -1, -1);

		private RectangleF m_Bounds = new RectangleF(0, 0, 10, 10);
		[NonSerialized] private GoGroup m_Parent;
		[NonSerialized] internal GoLayer m_Layer;

		public GoObject() { Visible = true; Selectable = true; Movable = true; Resizable = true; Deletable = true; Copyable = true; Printable = true; AutoRescales = true; }

		public virtual RectangleF Bounds
		{
			get { return m_Bounds; }
			set
			{
				RectangleF old = m_Bounds;
				if (old == value) return;
				m_Bounds = value;
				OnBoundsChanged(old);
				Changed(ChangedBounds, 0, null, old, 0, null, value);
				if (m_Parent != null && !m_Parent.Initializing) m_Parent.LayoutChildren(this);
				InvalidateViews();
			}
		}
		protected virtual void OnBoundsChanged(RectangleF old) { }

		public virtual PointF Position { get { return Bounds.Location; } set { Bounds = new RectangleF(value, Bounds.Size); } }
		public virtual PointF Location { get { return Position; } set { Position = value; } }
		public virtual SizeF Size { get { return Bounds.Size; } set { Bounds = new RectangleF(Bounds.Location, value); } }
		public float Width { get { return Bounds.Width; } set { Size = new SizeF(value, Height); } }
		public float Height { get { return Bounds.Height; } set { Size = new SizeF(Width, value); } }
		public float Left { get { return Bounds.Left; } set { Position = new PointF(value, Top); } }
		public float Top { get { return Bounds.Top; } set { Position = new PointF(Left, value); } }
		public float Right { get { return Bounds.Right; } }
		public float Bottom { get { return Bounds.Bottom; } }
		public virtual PointF Center
		{
			get { RectangleF b = Bounds; return new PointF(b.X + b.Width / 2, b.Y + b.Height / 2); }
			set { RectangleF b = Bounds; Position = new PointF(value.X - b.Width / 2, value.Y - b.Height / 2); }
		}

		public PointF GetSpotLocation(int spot)
		{
			RectangleF b = Bounds;
			switch (spot)
			{
				case TopLeft: return new PointF(b.Left, b.Top);
				case TopRight: return new PointF(b.Right, b.Top);
				case BottomRight: return new PointF(b.Right, b.Bottom);
				case BottomLeft: return new PointF(b.Left, b.Bottom);
				case MiddleTop: return new PointF(b.X + b.Width / 2, b.Top);
				case MiddleRight: return new PointF(b.Right, b.Y + b.Height / 2);
				case MiddleBottom: return new PointF(b.X + b.Width / 2, b.Bottom);
				case MiddleLeft: return new PointF(b.Left, b.Y + b.Height / 2);
				default: return Center;
			}
		}
		public void SetSpotLocation(int spot, PointF p)
		{
			PointF now = GetSpotLocation(spot);
			Position = new PointF(Position.X + p.X - now.X, Position.Y + p.Y - now.Y);
		}

		public GoGroup Parent { get { return m_Parent; } }
		internal void SetParent(GoGroup parent) { m_Parent = parent; }
		public GoObject TopLevelObject { get { GoObject o = this; while (o.Parent != null) o = o.Parent; return o; } }
		public bool IsTopLevel { get { return m_Parent == null; } }
		public GoLayer Layer { get { return TopLevelObject.m_Layer; } }
		public GoDocument Document { get { GoLayer l = Layer; return l == null ? null : l.Document; } }
		public GoView View { get { GoDocument d = Document; return d == null ? null : d.FirstView; } }
		public bool IsInDocument { get { return Document != null; } }
		public bool IsInView { get { return View != null; } }
		public bool IsChildOf(GoObject obj)
		{
			for (GoGroup p = m_Parent; p != null; p = p.Parent) if (p == obj) return true;
			return false;
		}

		public bool Visible { get; set; }
		public bool Selectable { get; set; }
		public bool Movable { get; set; }
		public bool Resizable { get; set; }
		public bool Reshapable { get; set; }
		public bool Deletable { get; set; }
		public bool Copyable { get; set; }
		public bool Editable { get; set; }
		public bool Printable { get; set; }
		public bool AutoRescales { get; set; }
		public bool ResizesRealtime { get; set; }
		public bool DragsNode { get; set; }
		public bool CanView() { return Visible && (m_Parent == null || m_Parent.CanView()); }
		/// <summary>
		/// Here each of these checks reads only its own flag. In Northwoods.Go the layer's and the
		/// document's Allow permissions also decide whether an object may be selected, moved,
		/// resized, deleted, copied or edited.
		/// </summary>
		public bool CanSelect() { return Selectable; }
		public bool CanMove() { return Movable; }
		public bool CanResize() { return Resizable; }
		public bool CanReshape() { return Reshapable; }
		public bool CanDelete() { return Deletable; }
		public bool CanCopy() { return Copyable; }
		public bool CanEdit() { return Editable; }

		public virtual GoObject SelectionObject { get { return this; } }
		public virtual bool ContainsPoint(PointF p) { return Bounds.Contains(p); }
		public virtual bool ContainedByRectangle(RectangleF r) { return r.Contains(Bounds); }
		public virtual GoObject Pick(PointF p, bool selectableOnly) { return (CanView() && ContainsPoint(p) && (!selectableOnly || Selectable)) ? this : null; }

		public virtual void Paint(Graphics g, GoView view) { }
		public void InvalidateViews() { GoView v = View; if (v != null) v.Invalidate(); }

		public virtual GoObject CopyObject(GoCopyDictionary env)
		{
			GoObject copy = (GoObject)MemberwiseClone();
			copy.m_Parent = null;
			copy.m_Layer = null;
			env[this] = copy;
			return copy;
		}

		[NonSerialized] private List<GoObject> m_Observers;
		/// <summary>The observer is told of each change of this object (OnObservedChanged).</summary>
		public void AddObserver(GoObject observer) { if (m_Observers == null) m_Observers = new List<GoObject>(); if (!m_Observers.Contains(observer)) m_Observers.Add(observer); }
		public void RemoveObserver(GoObject observer) { if (m_Observers != null) m_Observers.Remove(observer); }
		protected virtual void OnObservedChanged(GoObject observed, int subhint, int oldI, object oldVal, RectangleF oldRect, int newI, object newVal, RectangleF newRect) { }
		/// <summary>The area painting this object touches (bounds plus pen and shadow).</summary>
		public virtual RectangleF ExpandPaintBounds(RectangleF rect, GoView view) { return RectangleF.Inflate(rect, 2, 2); }

		public virtual void Changed(int subhint, int oldI, object oldVal, RectangleF oldRect, int newI, object newVal, RectangleF newRect)
		{
			if (m_Observers != null) foreach (GoObject o in m_Observers.ToArray()) o.OnObservedChanged(this, subhint, oldI, oldVal, oldRect, newI, newVal, newRect);
			GoDocument doc = Document;
			if (doc != null) doc.RaiseChanged(new GoChangedEventArgs(GoLayer.ChangedObject, subhint, this, oldI, oldVal, oldRect, newI, newVal, newRect));
		}

		internal bool SubHintUndoable(int subhint) { return true; }
		/// <summary>Puts back the old (undo) or new value of a change this object recorded.</summary>
		public virtual void ChangeValue(GoChangedEventArgs e, bool undo)
		{
			// Only layer insert and remove, child add and remove, bounds changes and text changes
			// are put back here. Every other subhint, such as ChangedVisible, is silently ignored,
			// whereas the library restores those properties too.
			if (e.Hint == GoLayer.InsertedObject) { if (undo) ((GoLayer)e.NewValue).Remove(this); else ((GoLayer)e.NewValue).Add(this); }
			else if (e.Hint == GoLayer.RemovedObject) { if (undo) ((GoLayer)e.OldValue).Add(this); else ((GoLayer)e.OldValue).Remove(this); }
			else if (e.SubHint == GoGroup.ChangedAddedChild && this is GoGroup) { if (undo) ((GoGroup)this).Remove((GoObject)e.NewValue); else ((GoGroup)this).Add((GoObject)e.NewValue); }
			else if (e.SubHint == GoGroup.ChangedRemovedChild && this is GoGroup) { if (undo) ((GoGroup)this).Add((GoObject)e.OldValue); else ((GoGroup)this).Remove((GoObject)e.OldValue); }
			else if (e.SubHint == ChangedBounds) Bounds = undo ? e.OldRect : e.NewRect;
			else if (e.SubHint == GoText.ChangedText && this is GoText) ((GoText)this).Text = (string)e.GetValue(undo);
		}

		public virtual void Remove()
		{
			if (m_Parent != null) m_Parent.Remove(this);
			else if (m_Layer != null) m_Layer.Remove(this);
		}

		// Selection handles
		public virtual void AddSelectionHandles(GoSelection sel, GoObject selectedObj) { sel.CreateBoundingHandle(this, selectedObj); }
		public virtual void RemoveSelectionHandles(GoSelection sel) { sel.RemoveHandles(this); }
		public virtual IGoHandle CreateBoundingHandle() { GoHandle h = new GoHandle(); h.Bounds = RectangleF.Inflate(Bounds, 2, 2); return h; }
		public virtual void OnGotSelection(GoSelection sel) { AddSelectionHandles(sel, this); }
		public virtual void OnLostSelection(GoSelection sel) { RemoveSelectionHandles(sel); }

		// Input
		public virtual bool OnSingleClick(GoInputEventArgs evt, GoView view) { return false; }
		public virtual bool OnDoubleClick(GoInputEventArgs evt, GoView view) { return false; }
		public virtual bool OnContextClick(GoInputEventArgs evt, GoView view) { return false; }
		public virtual string GetCursorName(GoView view) { return Movable ? "move" : null; }
		public virtual void DoBeginEdit(GoView view) { }
		public virtual void DoEndEdit(GoView view) { }
		public virtual void DoMove(GoView view, PointF origLoc, PointF newLoc) { Location = newLoc; }
		/// <summary>
		/// The body is empty here, so dragging a resize handle leaves the bounds as they were. The
		/// library's DoResize computes the new bounds from the handle and the min and max sizes,
		/// and then sets them.
		/// </summary>
		public virtual void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max) { }

		/// <summary>The point where the line p1-p2 first crosses this object's bounds, nearest to p1.</summary>
		public virtual bool GetNearestIntersectionPoint(PointF p1, PointF p2, out PointF result)
		{
			RectangleF b = Bounds;
			PointF[] corners = { new PointF(b.Left, b.Top), new PointF(b.Right, b.Top), new PointF(b.Right, b.Bottom), new PointF(b.Left, b.Bottom) };
			bool found = false; float best = float.MaxValue; result = p1;
			for (int i = 0; i < 4; i++)
			{
				PointF q;
				if (!SegmentsIntersect(p1, p2, corners[i], corners[(i + 1) % 4], out q)) continue;
				float d = (q.X - p1.X) * (q.X - p1.X) + (q.Y - p1.Y) * (q.Y - p1.Y);
				if (d < best) { best = d; result = q; found = true; }
			}
			return found;
		}
		internal static bool SegmentsIntersect(PointF a, PointF b, PointF c, PointF d, out PointF result)
		{
			result = PointF.Empty;
			float den = (b.X - a.X) * (d.Y - c.Y) - (b.Y - a.Y) * (d.X - c.X);
			if (den == 0) return false;
			float t = ((c.X - a.X) * (d.Y - c.Y) - (c.Y - a.Y) * (d.X - c.X)) / den;
			float u = ((c.X - a.X) * (b.Y - a.Y) - (c.Y - a.Y) * (b.X - a.X)) / den;
			if (t < 0 || t > 1 || u < 0 || u > 1) return false;
			result = new PointF(a.X + t * (b.X - a.X), a.Y + t * (b.Y - a.Y));
			return true;
		}

		/// <summary>The bounds a resize handle gives: the handle's corner or side follows newPoint, within min and max;
		/// without reshape the proportions stay.</summary>
		protected RectangleF ComputeResize(RectangleF origRect, PointF newPoint, int whichHandle, SizeF min, SizeF max, bool reshape)
		{
			float left = origRect.Left, top = origRect.Top, right = origRect.Right, bottom = origRect.Bottom;
			if (whichHandle == TopLeft || whichHandle == MiddleLeft || whichHandle == BottomLeft) left = newPoint.X;
			if (whichHandle == TopRight || whichHandle == MiddleRight || whichHandle == BottomRight) right = newPoint.X;
			if (whichHandle == TopLeft || whichHandle == MiddleTop || whichHandle == TopRight) top = newPoint.Y;
			if (whichHandle == BottomLeft || whichHandle == MiddleBottom || whichHandle == BottomRight) bottom = newPoint.Y;
			float w = Math.Max(min.Width, Math.Min(max.Width, right - left)), h = Math.Max(min.Height, Math.Min(max.Height, bottom - top));
			if (!reshape && origRect.Width > 0 && origRect.Height > 0)
			{
				float scale = Math.Max(w / origRect.Width, h / origRect.Height);
				w = origRect.Width * scale; h = origRect.Height * scale;
			}
			if (left != origRect.Left) left = origRect.Right - w;
			if (top != origRect.Top) top = origRect.Bottom - h;
			return new RectangleF(left, top, w, h);
		}

		/// <summary>Whether the changes of this object's document are kept out of the undo manager.</summary>
		public bool SkipsUndoManager
		{
			get { GoDocument d = Document; return d != null && d.SkipsUndoManager; }
			set { GoDocument d = Document; if (d != null) d.SkipsUndoManager = value; }
		}

		public static RectangleF UnionBounds(RectangleF a, RectangleF b)
		{
			if (a.Width < 0 || a.Height < 0) return b;
			if (b.Width < 0 || b.Height < 0) return a;
			return RectangleF.Union(a, b);
		}
		public static bool ContainsRect(RectangleF a, RectangleF b) { return a.Contains(b); }
	}
}
