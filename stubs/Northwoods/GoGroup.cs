// Stand-in for Northwoods.Go (see Northwoods.Go.csproj): groups of objects, nodes and subgraphs.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Northwoods.Go
{
	/// <summary>An object made of child objects drawn in order; its bounds are the union of theirs.</summary>
	[Serializable]
	public class GoGroup : GoObject, IGoCollection
	{
		public const int ChangedAddedChild = 1051, ChangedRemovedChild = 1052;
		private List<GoObject> m_Children = new List<GoObject>();

		public bool Initializing { get; set; }
		/// <summary>Whether a click on the group's empty background picks the group (read by the group's own Pick).</summary>
		public virtual bool PickableBackground { get; set; }
		public int Count { get { return m_Children.Count; } }
		public bool IsEmpty { get { return m_Children.Count == 0; } }
		public GoObject this[int i] { get { return m_Children[i]; } }
		public GoObject First { get { return m_Children.Count > 0 ? m_Children[0] : null; } }
		public GoObject Last { get { return m_Children.Count > 0 ? m_Children[m_Children.Count - 1] : null; } }
		public bool Contains(GoObject obj) { return m_Children.Contains(obj); }
		public GoGroupEnumerator GetEnumerator() { return new GoGroupEnumerator(m_Children.ToArray()); }
		IEnumerator<GoObject> IEnumerable<GoObject>.GetEnumerator() { return GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		/// <summary>Moves the collection's objects into this group.</summary>
		public virtual IGoCollection AddCollection(IGoCollection coll, bool reparentLinks)
		{
			GoCollection added = new GoCollection();
			// The reparentLinks argument is ignored in this stub. In GoDiagram, when it is true,
			// links connected to the nodes being added are moved into their common subgraph, or
			// into a layer when there is none.
			foreach (GoObject o in coll.CopyArray()) { if (o == this || IsChildOf(o)) continue; Add(o); added.Add(o); }
			return added;
		}
		public GoObject[] CopyArray() { return m_Children.ToArray(); }
		public IEnumerable<GoObject> Backwards { get { for (int i = m_Children.Count - 1; i >= 0; i--) yield return m_Children[i]; } }

		public virtual void Add(GoObject obj) { Insert(m_Children.Count, obj); }
		public virtual void InsertBefore(GoObject child, GoObject obj) { int i = child == null ? 0 : m_Children.IndexOf(child); Insert(i < 0 ? 0 : i, obj); }
		public virtual void InsertAfter(GoObject child, GoObject obj) { int i = child == null ? m_Children.Count - 1 : m_Children.IndexOf(child); Insert(i < 0 ? m_Children.Count : i + 1, obj); }
		private void Insert(int index, GoObject obj)
		{
			if (obj == null || m_Children.Contains(obj)) return;
			if (obj.Parent != null) obj.Parent.Remove(obj);
			m_Children.Insert(index, obj);
			obj.SetParent(this);
			ComputeBoundsFromChildren();
			Changed(ChangedAddedChild, 0, null, NullRect, 0, obj, NullRect);
			if (!Initializing) LayoutChildren(obj);
			InvalidateViews();
		}
		public virtual void Remove(GoObject obj)
		{
			if (obj == null || !m_Children.Remove(obj)) return;
			obj.SetParent(null);
			ComputeBoundsFromChildren();
			Changed(ChangedRemovedChild, 0, obj, NullRect, 0, null, NullRect);
			InvalidateViews();
		}
		public virtual void Clear() { foreach (GoObject o in CopyArray()) Remove(o); }

		private bool m_Computing;
		/// <summary>The union of the visible children's bounds (NullRect when there are none).</summary>
		protected virtual RectangleF ComputeBounds()
		{
			RectangleF r = NullRect;
			foreach (GoObject c in m_Children) if (c.Visible) r = UnionBounds(r, c.Bounds);
			return r;
		}
		/// <summary>Sets this group's own bounds to ComputeBounds.</summary>
		protected void ComputeBoundsFromChildren()
		{
			if (m_Computing) return;
			RectangleF r = ComputeBounds();
			if (r.Width < 0) return;
			m_Computing = true;
			try { SetBoundsOnly(r); } finally { m_Computing = false; }
		}
		private bool m_Moving;
		private void SetBoundsOnly(RectangleF r) { m_Moving = true; try { base.Bounds = r; } finally { m_Moving = false; } }

		public override RectangleF Bounds
		{
			get { return base.Bounds; }
			set { base.Bounds = value; }
		}
		protected override void OnBoundsChanged(RectangleF old)
		{
			if (m_Moving || m_Computing) return;
			RectangleF now = base.Bounds;
			if (old.Size == now.Size)
			{
				float dx = now.X - old.X, dy = now.Y - old.Y;
				bool init = Initializing; Initializing = true;
				try { foreach (GoObject c in m_Children) c.Position = new PointF(c.Position.X + dx, c.Position.Y + dy); }
				finally { Initializing = init; }
			}
			else
			{
				bool init = Initializing; Initializing = true;
				try { RescaleChildren(old); } finally { Initializing = init; }
				LayoutChildren(null);
			}
		}

		/// <summary>Scales the children that rescale from the old bounds into the new ones.</summary>
		protected virtual void RescaleChildren(RectangleF old)
		{
			RectangleF now = base.Bounds;
			if (old.Width <= 0 || old.Height <= 0) return;
			float sx = now.Width / old.Width, sy = now.Height / old.Height;
			foreach (GoObject c in m_Children)
			{
				if (!c.AutoRescales) continue;
				RectangleF b = c.Bounds;
				c.Bounds = new RectangleF(now.X + (b.X - old.X) * sx, now.Y + (b.Y - old.Y) * sy, b.Width * sx, b.Height * sy);
			}
		}
		public virtual void LayoutChildren(GoObject childchanged) { ComputeBoundsFromChildren(); }

		public override void Paint(Graphics g, GoView view)
		{
			foreach (GoObject c in m_Children) if (c.Visible) c.Paint(g, view);
		}
		public override bool ContainsPoint(PointF p)
		{
			foreach (GoObject c in m_Children) if (c.Visible && c.ContainsPoint(p)) return true;
			return false;
		}
		/// <summary>The objects at p (visiting children, top-most first).</summary>
		public virtual IGoCollection PickObjects(PointF p, bool selectableOnly, IGoCollection coll, int max)
		{
			if (coll == null) coll = new GoCollection();
			for (int i = m_Children.Count - 1; i >= 0 && coll.Count < max; i--)
			{
				GoObject hit = m_Children[i].Pick(p, selectableOnly);
				if (hit != null) coll.Add(hit);
			}
			return coll;
		}
		public override GoObject Pick(PointF p, bool selectableOnly)
		{
			if (!CanView()) return null;
			for (int i = m_Children.Count - 1; i >= 0; i--)
			{
				GoObject hit = m_Children[i].Pick(p, selectableOnly);
				if (hit != null) return hit;
			}
			return null;
		}

		public override GoObject CopyObject(GoCopyDictionary env)
		{
			GoGroup copy = (GoGroup)base.CopyObject(env);
			copy.m_Children = new List<GoObject>();
			bool init = copy.Initializing; copy.Initializing = true;
			CopyChildren(copy, env);
			copy.Initializing = init;
			return copy;
		}
		protected virtual void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
		{
			foreach (GoObject c in m_Children)
			{
				GoObject cc = env.Copy(c);
				newgroup.m_Children.Add(cc);
				cc.SetParent(newgroup);
			}
		}
	}

	/// <summary>Goes over a group's children as they were when it was made.</summary>
	public class GoGroupEnumerator : IEnumerator<GoObject>
	{
		private readonly GoObject[] m_Items;
		private int m_Index = -1;
		internal GoGroupEnumerator(GoObject[] items) { m_Items = items; }
		public GoObject Current { get { return m_Items[m_Index]; } }
		object IEnumerator.Current { get { return Current; } }
		public bool MoveNext() { return ++m_Index < m_Items.Length; }
		public void Reset() { m_Index = -1; }
		public void Dispose() { }
		public GoGroupEnumerator GetEnumerator() { return this; }
	}

	/// <summary>Goes over a node's links (and can be enumerated itself).</summary>
	public class GoNodeLinkEnumerator : IEnumerator<IGoLink>, IEnumerable<IGoLink>
	{
		private readonly IGoLink[] m_Links;
		private int m_Index = -1;
		internal GoNodeLinkEnumerator(IGoLink[] links) { m_Links = links; }
		public IGoLink Current { get { return m_Links[m_Index]; } }
		object IEnumerator.Current { get { return Current; } }
		public bool MoveNext() { return ++m_Index < m_Links.Length; }
		public void Reset() { m_Index = -1; }
		public void Dispose() { }
		public int Count { get { return m_Links.Length; } }
		public IEnumerator<IGoLink> GetEnumerator() { return ((IEnumerable<IGoLink>)m_Links).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>A group joined to others by links through its ports.</summary>
	[Serializable]
	public class GoNode : GoGroup, IGoNode
	{
		public GoObject GoObject { get { return this; } }
		public IEnumerable<IGoPort> Ports
		{
			get { foreach (GoObject o in this) { IGoPort p = o as IGoPort; if (p != null) yield return p; } }
		}
		public GoNodeLinkEnumerator Links
		{
			get { return new GoNodeLinkEnumerator(Ports.SelectMany(p => p.Links).Distinct().ToArray()); }
		}
		IEnumerable<IGoLink> IGoNode.Links { get { return Links; } }
		/// <summary>The links coming into this node (whose to-port is one of its ports).</summary>
		public GoNodeLinkEnumerator SourceLinks { get { return new GoNodeLinkEnumerator(Ports.SelectMany(p => p.Links.Where(l => l.ToPort == p)).ToArray()); } }
		/// <summary>The links going out of this node (whose from-port is one of its ports).</summary>
		public GoNodeLinkEnumerator DestinationLinks { get { return new GoNodeLinkEnumerator(Ports.SelectMany(p => p.Links.Where(l => l.FromPort == p)).ToArray()); } }
		public IEnumerable<IGoNode> Sources { get { foreach (IGoLink l in SourceLinks) if (l.FromNode != null) yield return l.FromNode; } }
		public IEnumerable<IGoNode> Destinations { get { foreach (IGoLink l in DestinationLinks) if (l.ToNode != null) yield return l.ToNode; } }
		public virtual string Text { get; set; }
		public virtual void AddPort(IGoPort port) { Add(port.GoObject); }
		public virtual void RemovePort(IGoPort port) { Remove(port.GoObject); }
	}

	/// <summary>A node whose children are nodes and links of their own.</summary>
	[Serializable]
	public class GoSubGraphBase : GoNode
	{
		public virtual GoText Label { get; set; }
		/// <summary>
		/// This does nothing in this stub. In GoDiagram it makes obj a child of the subgraph that
		/// holds both a and b, or a top-level object in layer when there is no such subgraph.
		/// </summary>
		public static void ReparentToCommonSubGraph(GoObject obj, GoObject a, GoObject b, bool behind, GoLayer layer) { }
	}

	[Serializable]
	public class GoSubGraph : GoSubGraphBase
	{
		private readonly Dictionary<GoObject, RectangleF> m_SavedBounds = new Dictionary<GoObject, RectangleF>();
		public GoSubGraph()
		{
			Initializing = true;
			Label = CreateLabel(); if (Label != null) Add(Label);
			Handle = CreateHandle(); if (Handle != null) Add(Handle);
			Initializing = false;
		}
		protected virtual GoText CreateLabel() { return new GoText(); }
		protected virtual GoSubGraphHandle CreateHandle() { return new GoSubGraphHandle(); }
		public GoSubGraphHandle Handle { get; set; }
		public GoPort Port { get; set; }
		public GoObject CollapsedObject { get; set; }
		public bool IsExpanded { get; private set; } = true;
		public virtual void Toggle() { if (IsExpanded) Collapse(); else Expand(); }
		public bool WasExpanded { get; set; }
		public RectangleF BorderBounds { get { return ComputeBounds(); } }
		/// <summary>Hides the children (but the handle and label) at the handle, keeping their bounds.</summary>
		public virtual void Collapse()
		{
			if (!IsExpanded) return;
			RectangleF r = Bounds;
			foreach (GoObject c in this) if (c != Handle && c != Label) { SaveChildBounds(c, r); CollapseChild(c, r); }
			IsExpanded = false;
			LayoutChildren(null);
		}
		/// <summary>Shows the children again at their saved places.</summary>
		public virtual void Expand()
		{
			if (IsExpanded) return;
			PointF hpos = Handle != null ? Handle.Position : Position;
			IsExpanded = true;
			foreach (GoObject c in this) if (c != Handle && c != Label) ExpandChild(c, hpos);
			LayoutChildren(null);
		}
		protected virtual void SaveChildBounds(GoObject child, RectangleF sgrect) { m_SavedBounds[child] = child.Bounds; }
		protected virtual void CollapseChild(GoObject child, RectangleF sgrect) { child.Visible = false; }
		protected virtual void ExpandChild(GoObject child, PointF hpos)
		{
			RectangleF saved;
			if (m_SavedBounds.TryGetValue(child, out saved)) child.Bounds = saved;
			child.Visible = true;
		}
		public bool Collapsible { get; set; }
		public Color BackgroundColor { get; set; }
		public float Opacity { get; set; }
	}

	/// <summary>A list of children placed one after another.</summary>
	[Serializable]
	public class GoListGroup : GoGroup
	{
		public System.Windows.Forms.Orientation Orientation { get; set; } = System.Windows.Forms.Orientation.Vertical;
		public float Spacing { get; set; }
		/// <summary>The room left before the first child and after the last.</summary>
		public SizeF TopLeftMargin { get; set; }
		public SizeF BottomRightMargin { get; set; }
		/// <summary>Places the children one after another along Orientation, inside the margins.</summary>
		public override void LayoutChildren(GoObject childchanged)
		{
			if (Initializing) return;
			bool init = Initializing; Initializing = true;
			try
			{
				float x = Left + TopLeftMargin.Width, y = Top + TopLeftMargin.Height;
				foreach (GoObject c in this)
				{
					if (!c.Visible) continue;
					c.Position = new PointF(x, y);
					if (Orientation == System.Windows.Forms.Orientation.Vertical) y += c.Height + Spacing; else x += c.Width + Spacing;
				}
			}
			finally { Initializing = init; }
			base.LayoutChildren(childchanged);
		}
	}

	/// <summary>A node drawn as a background shape with a text label over it.</summary>
	[Serializable]
	public class GoTextNode : GoNode
	{
		private GoObject m_Background;
		private GoText m_Label;

		public GoTextNode()
		{
			Initializing = true;
			m_Background = CreateBackground();
			m_Label = CreateLabel();
			if (m_Background != null) Add(m_Background);
			if (m_Label != null) { Add(m_Label); m_Label.Selectable = false; }
			Initializing = false;
		}
		protected virtual GoObject CreateBackground() { GoRectangle r = new GoRectangle(); r.Selectable = false; return r; }
		protected virtual GoText CreateLabel() { GoText t = new GoText(); t.Alignment = Middle; return t; }

		public GoObject Background
		{
			get { return m_Background; }
			set { if (m_Background != null) Remove(m_Background); m_Background = value; if (value != null) InsertBefore(m_Label, value); }
		}
		public virtual GoText Label
		{
			get { return m_Label; }
			set { if (m_Label != null) Remove(m_Label); m_Label = value; if (value != null) Add(value); }
		}
		public override string Text { get { return m_Label == null ? null : m_Label.Text; } set { if (m_Label != null) m_Label.Text = value; } }
		/// <summary>
		/// These four ports are plain properties in this stub: they stay null unless set and are
		/// never added as children. GoDiagram's GoTextNode creates four ports as its children, one
		/// on each side.
		/// </summary>
		public GoPort LeftPort { get; set; }
		public GoPort RightPort { get; set; }
		public GoPort TopPort { get; set; }
		public GoPort BottomPort { get; set; }
		public SizeF TopLeftMargin { get; set; }
		public SizeF BottomRightMargin { get; set; }
		public bool AutoResizes { get; set; } = true;
		public GoShape Shape { get { return m_Background as GoShape; } }
		public Pen Pen { get { return Shape == null ? null : Shape.Pen; } set { if (Shape != null) Shape.Pen = value; } }
		public Brush Brush { get { return Shape == null ? null : Shape.Brush; } set { if (Shape != null) Shape.Brush = value; } }

		public override void LayoutChildren(GoObject childchanged)
		{
			if (Initializing || m_Background == null || m_Label == null) return;
			if (AutoResizes)
				m_Background.Bounds = new RectangleF(m_Label.Left - TopLeftMargin.Width, m_Label.Top - TopLeftMargin.Height,
					m_Label.Width + TopLeftMargin.Width + BottomRightMargin.Width, m_Label.Height + TopLeftMargin.Height + BottomRightMargin.Height);
			else
				m_Label.Center = m_Background.Center;
		}
		protected override void CopyChildren(GoGroup newgroup, GoCopyDictionary env)
		{
			base.CopyChildren(newgroup, env);
			GoTextNode n = (GoTextNode)newgroup;
			n.m_Background = (GoObject)env[m_Background];
			n.m_Label = (GoText)env[m_Label];
		}
	}
}
