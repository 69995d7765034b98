// Stand-in for Northwoods.Go (see Northwoods.Go.csproj): documents, layers, collections, copying and undo.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;

namespace Northwoods.Go
{
	public interface IGoCollection : IEnumerable<GoObject>
	{
		int Count { get; }
		bool IsEmpty { get; }
		bool Contains(GoObject obj);
		void Add(GoObject obj);
		void Remove(GoObject obj);
		GoObject[] CopyArray();
		IEnumerable<GoObject> Backwards { get; }
	}

	/// <summary>A plain ordered set of objects.</summary>
	[Serializable]
	public class GoCollection : IGoCollection, ICollection
	{
		void ICollection.CopyTo(Array array, int index) { ((ICollection)m_Items).CopyTo(array, index); }
		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return m_Items; } }
		private readonly List<GoObject> m_Items = new List<GoObject>();
		public int Count { get { return m_Items.Count; } }
		public bool IsEmpty { get { return m_Items.Count == 0; } }
		public bool Contains(GoObject obj) { return m_Items.Contains(obj); }
		public virtual void Add(GoObject obj) { if (obj != null && !m_Items.Contains(obj)) m_Items.Add(obj); }
		public virtual void Remove(GoObject obj) { m_Items.Remove(obj); }
		public virtual void Clear() { m_Items.Clear(); }
		public void AddRange(IEnumerable<GoObject> objs) { foreach (GoObject o in objs) Add(o); }
		public GoObject[] CopyArray() { return m_Items.ToArray(); }
		public IEnumerable<GoObject> Backwards { get { for (int i = m_Items.Count - 1; i >= 0; i--) yield return m_Items[i]; } }
		public GoObject First { get { return m_Items.FirstOrDefault(); } }
		public IEnumerator<GoObject> GetEnumerator() { return new List<GoObject>(m_Items).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public void AddCollection(IGoCollection coll) { foreach (GoObject o in coll) Add(o); }
	}

	/// <summary>Maps each copied object to its copy while a collection is copied.</summary>
	public class GoCopyDictionary : Hashtable
	{
		public GoDocument DestinationDocument { get; set; }
		public IGoCollection SourceCollection { get; set; }
		public GoCollection Delayeds { get; } = new GoCollection();
		public override object this[object key] { get { return key == null ? null : base[key]; } set { base[key] = value; } }
		/// <summary>A copy of obj made with this dictionary.</summary>
		public GoObject CopyComplete(GoObject obj) { return Copy(obj); }
		public GoObject Copy(GoObject obj)
		{
			if (obj == null) return null;
			object done = this[obj];
			return done != null ? (GoObject)done : obj.CopyObject(this);
		}
	}

	/// <summary>One drawing layer of a document: an ordered list of top-level objects.</summary>
	public class GoLayer : IGoCollection
	{
		public const int ChangedObject = 901, InsertedObject = 902, RemovedObject = 903, ChangedObjectLayer = 904, ChangedZOrder = 905;
		private readonly List<GoObject> m_Items = new List<GoObject>();
		internal GoLayer(GoDocument doc) { Document = doc; AllowSelect = AllowMove = AllowCopy = AllowDelete = AllowEdit = AllowResize = AllowReshape = AllowLink = true; }
		public GoDocument Document { get; private set; }
		public object Identifier { get; set; }
		public bool IsInDocument { get { return Document != null; } }
		public bool IsInView { get { return false; } }
		public bool AllowSelect { get; set; }
		public bool AllowMove { get; set; }
		public bool AllowCopy { get; set; }
		public bool AllowDelete { get; set; }
		public bool AllowEdit { get; set; }
		public bool AllowResize { get; set; }
		public bool AllowReshape { get; set; }
		public bool AllowLink { get; set; }
		public bool Visible { get; set; } = true;
		public int Count { get { return m_Items.Count; } }
		public bool IsEmpty { get { return m_Items.Count == 0; } }
		public bool Contains(GoObject obj) { return m_Items.Contains(obj); }
		public GoObject[] CopyArray() { return m_Items.ToArray(); }
		public IEnumerator<GoObject> GetEnumerator() { return new List<GoObject>(m_Items).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public IEnumerable<GoObject> Backwards { get { for (int i = m_Items.Count - 1; i >= 0; i--) yield return m_Items[i]; } }

		public void Add(GoObject obj)
		{
			if (obj == null || m_Items.Contains(obj)) return;
			if (obj.Parent != null) obj.Parent.Remove(obj);
			else if (obj.m_Layer != null) obj.m_Layer.Remove(obj);
			m_Items.Add(obj);
			obj.m_Layer = this;
			if (Document != null) Document.RaiseChanged(new GoChangedEventArgs(InsertedObject, 0, obj, 0, null, GoObject.NullRect, 0, this, GoObject.NullRect));
			obj.InvalidateViews();
		}
		public void Remove(GoObject obj)
		{
			if (obj == null) return;
			if (obj.Parent != null) { obj.Parent.Remove(obj); return; }
			int index = m_Items.IndexOf(obj);
			if (index < 0) return;
			GoView view = obj.View;
			if (view != null) view.Selection.Remove(obj);
			m_Items.RemoveAt(index);
			obj.m_Layer = null;
			if (Document != null) Document.RaiseChanged(new GoChangedEventArgs(RemovedObject, 0, obj, index, this, GoObject.NullRect, -1, null, GoObject.NullRect));
			if (view != null) view.Invalidate();
		}
		public void Clear() { foreach (GoObject o in CopyArray()) Remove(o); }
		/// <summary>Moves the objects of the collection into this layer.</summary>
		public void AddCollection(IGoCollection coll, bool reparentLinks) { foreach (GoObject o in coll.CopyArray()) Add(o); }
		public void MoveTo(GoObject obj, int index)
		{
			int old = m_Items.IndexOf(obj);
			if (old < 0) return;
			m_Items.RemoveAt(old);
			index = Math.Max(0, Math.Min(index, m_Items.Count));
			m_Items.Insert(index, obj);
			if (Document != null) Document.RaiseChanged(new GoChangedEventArgs(ChangedZOrder, 0, obj, old, null, GoObject.NullRect, index, null, GoObject.NullRect));
		}
		public void MoveBefore(GoObject before, GoObject obj) { int i = before == null ? 0 : m_Items.IndexOf(before); MoveTo(obj, i < 0 ? 0 : i); }
		public void MoveAfter(GoObject after, GoObject obj) { int i = after == null ? m_Items.Count : m_Items.IndexOf(after) + 1; MoveTo(obj, i); }

		/// <summary>The top-most object at p (visiting children), or null.</summary>
		public GoObject PickObject(PointF p, bool selectableOnly)
		{
			foreach (GoObject o in Backwards)
			{
				GoObject hit = o.Pick(p, selectableOnly);
				if (hit != null) return hit;
			}
			return null;
		}
		/// <summary>Objects within (or, when not containedOnly, crossing) the rectangle.</summary>
		public IGoCollection PickObjectsInRectangle(RectangleF r, GoPickInRectangleStyle style, IGoCollection coll, int max)
		{
			if (coll == null) coll = new GoCollection();
			foreach (GoObject o in m_Items)
			{
				if (coll.Count >= max) break;
				bool selectable = (style & GoPickInRectangleStyle.SelectableOnly) != 0;
				if (selectable && !o.Selectable) continue;
				bool hit = (style & GoPickInRectangleStyle.Contained) != 0 ? r.Contains(o.Bounds) : r.IntersectsWith(o.Bounds);
				if (hit) coll.Add(o);
			}
			return coll;
		}
		public IGoCollection PickObjects(PointF p, bool selectableOnly, IGoCollection coll, int max)
		{
			if (coll == null) coll = new GoCollection();
			foreach (GoObject o in Backwards)
			{
				if (coll.Count >= max) break;
				GoObject hit = o.Pick(p, selectableOnly);
				if (hit != null) coll.Add(hit);
			}
			return coll;
		}
		public void Paint(Graphics g, GoView view, RectangleF clip)
		{
			if (!Visible) return;
			foreach (GoObject o in m_Items) if (o.Visible && (clip.IsEmpty || clip.IntersectsWith(RectangleF.Inflate(o.Bounds, 4, 4)))) o.Paint(g, view);
		}
	}

	[Flags]
	public enum GoPickInRectangleStyle { Any = 0, SelectableOnly = 1, Contained = 2, Intersects = 4,
		SelectableOnlyContained = SelectableOnly | Contained, SelectableOnlyIntersects = SelectableOnly | Intersects, AnyContained = Contained, AnyIntersects = Intersects }

	/// <summary>The list of a document's layers.</summary>
	public class GoLayerCollection : IEnumerable<GoLayer>
	{
		private readonly List<GoLayer> m_Layers = new List<GoLayer>();
		private readonly GoDocument m_Document;
		internal GoLayerCollection(GoDocument doc) { m_Document = doc; DefaultLayer = CreateNewLayerAfter(null); }
		public GoLayer DefaultLayer { get; set; }
		public GoLayer Default { get { return DefaultLayer; } }
		/// <summary>Orders the collection by layer, then by place in the layer.</summary>
		public void SortByZOrder(GoCollection coll)
		{
			GoObject[] items = coll.CopyArray();
			Func<GoObject, int> key = o => { GoObject top = o.TopLevelObject; GoLayer l = top.Layer; return l == null ? -1 : m_Layers.IndexOf(l) * 1000000 + l.CopyArray().ToList().IndexOf(top); };
			coll.Clear();
			foreach (GoObject o in items.OrderBy(key)) coll.Add(o);
		}
		public GoLayer Top { get { return m_Layers[m_Layers.Count - 1]; } }
		public GoLayer Bottom { get { return m_Layers[0]; } }
		public int Count { get { return m_Layers.Count; } }
		public IEnumerable<GoLayer> Backwards { get { for (int i = m_Layers.Count - 1; i >= 0; i--) yield return m_Layers[i]; } }
		public GoLayer CreateNewLayerAfter(GoLayer layer) { GoLayer l = new GoLayer(m_Document); m_Layers.Insert(layer == null ? m_Layers.Count : m_Layers.IndexOf(layer) + 1, l); return l; }
		public GoLayer CreateNewLayerBefore(GoLayer layer) { GoLayer l = new GoLayer(m_Document); m_Layers.Insert(layer == null ? 0 : m_Layers.IndexOf(layer), l); return l; }
		public GoLayer Find(object identifier) { return m_Layers.FirstOrDefault(l => Equals(l.Identifier, identifier)); }
		public void Remove(GoLayer layer) { if (layer != DefaultLayer) { layer.Clear(); m_Layers.Remove(layer); } }
		public IEnumerator<GoLayer> GetEnumerator() { return m_Layers.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>The objects a view shows, in layers; raises Changed for each change and records them for undo.</summary>
	[Serializable]
	public class GoDocument : IGoCollection
	{
		public const int StartedTransaction = 104, FinishedTransaction = 105, AbortedTransaction = 106, StartingUndo = 107, FinishedUndo = 108,
			StartingRedo = 109, FinishedRedo = 110, RepaintAll = 100;
		[NonSerialized] private GoLayerCollection m_Layers;
		[NonSerialized] internal readonly List<GoView> m_Views = new List<GoView>();

		public GoDocument() { m_Layers = new GoLayerCollection(this); Size = new SizeF(100, 100); }
		public GoLayerCollection Layers { get { return m_Layers; } }
		public GoLayer DefaultLayer { get { return m_Layers.DefaultLayer; } set { m_Layers.DefaultLayer = value; } }
		public GoLayer LinksLayer { get; set; }
		public string Name { get; set; }
		public SizeF Size { get; set; }
		public PointF TopLeft { get; set; }
		public RectangleF Bounds { get { return new RectangleF(TopLeft, Size); } }
		public string DataFormat { get { return GetType().FullName; } }
		public bool IsModified { get; set; }
		public bool SkipsUndoManager { get; set; }
		public bool SuspendsRouting { get; set; }
		public IGoCollection PickObjectsInRectangle(RectangleF rect, GoPickInRectangleStyle style, IGoCollection coll, int max)
		{
			if (coll == null) coll = new GoCollection();
			foreach (GoLayer l in m_Layers) l.PickObjectsInRectangle(rect, style, coll, max);
			return coll;
		}
		public GoCopyDictionary CopyFromCollection(IGoCollection coll) { return CopyFromCollection(coll, false, false, SizeF.Empty, null); }
		public GoUndoManager UndoManager { get; set; }
		public bool AllowSelect { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool AllowCopy { get; set; } = true;
		public bool AllowDelete { get; set; } = true;
		public bool AllowEdit { get; set; } = true;
		public bool AllowResize { get; set; } = true;
		public bool AllowReshape { get; set; } = true;
		public bool AllowLink { get; set; } = true;
		internal GoView FirstView { get { return m_Views.Count > 0 ? m_Views[0] : null; } }

		public int Count { get { return m_Layers.Sum(l => l.Count); } }
		public bool IsEmpty { get { return Count == 0; } }
		public bool Contains(GoObject obj) { return obj != null && obj.Document == this; }
		public GoObject[] CopyArray() { return m_Layers.SelectMany(l => l).ToArray(); }
		public IEnumerable<GoObject> Backwards { get { return CopyArray().Reverse(); } }
		private int m_UpdateLevel;
		/// <summary>Views are not repainted until the matching EndUpdateViews.</summary>
		public void BeginUpdateViews() { m_UpdateLevel++; }
		public void EndUpdateViews() { if (m_UpdateLevel > 0 && --m_UpdateLevel == 0) foreach (GoView v in m_Views) v.Invalidate(); }
		public IEnumerator<GoObject> GetEnumerator() { return ((IEnumerable<GoObject>)CopyArray()).GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
		public virtual void Add(GoObject obj) { DefaultLayer.Add(obj); UpdateDocumentBounds(obj); }
		public virtual void Remove(GoObject obj) { if (obj != null && obj.Layer != null) obj.Layer.Remove(obj); }
		public virtual void Clear() { foreach (GoLayer l in m_Layers) l.Clear(); }
		/// <summary>Grows the document's size so that it holds the object.</summary>
		public virtual void UpdateDocumentBounds(GoObject obj)
		{
			RectangleF b = obj.Bounds;
			// Only the right and bottom edges grow here, with a 20-unit margin. For example, an
			// object whose right edge is 150 in a 100-wide document at X 0 gives a width of 170.
			// An object to the left of or above TopLeft leaves the bounds unchanged, whereas
			// GoDiagram also decreases TopLeft to take it in.
			if (b.Right > TopLeft.X + Size.Width || b.Bottom > TopLeft.Y + Size.Height)
				Size = new SizeF(Math.Max(Size.Width, b.Right - TopLeft.X + 20), Math.Max(Size.Height, b.Bottom - TopLeft.Y + 20));
		}
		public GoObject PickObject(PointF p, bool selectableOnly)
		{
			foreach (GoLayer l in m_Layers.Backwards) { GoObject o = l.PickObject(p, selectableOnly); if (o != null) return o; }
			return null;
		}

		public static RectangleF ComputeBounds(IGoCollection coll, GoView view)
		{
			RectangleF r = GoObject.NullRect;
			foreach (GoObject o in coll) r = GoObject.UnionBounds(r, o.Bounds);
			return r;
		}

		public event GoChangedEventHandler Changed;
		/// <summary>Records the change for undo (unless skipped) and raises Changed.</summary>
		internal void RaiseChanged(GoChangedEventArgs e)
		{
			e.Document = this;
			if (e.Hint == GoLayer.ChangedObject && e.SubHint == GoObject.ChangedBounds && e.GoObject != null && e.GoObject.IsTopLevel) UpdateDocumentBounds(e.GoObject);
			if (!SkipsUndoManager && UndoManager != null) UndoManager.DocumentChanged(this, e);
			IsModified = true;
			OnChanged(e);
		}
		public void RaiseChanged(int hint, int subhint, object obj, int oldI, object oldVal, RectangleF oldRect, int newI, object newVal, RectangleF newRect)
		{
			RaiseChanged(new GoChangedEventArgs(hint, subhint, obj, oldI, oldVal, oldRect, newI, newVal, newRect));
		}
		protected virtual void OnChanged(GoChangedEventArgs e)
		{
			if (Changed != null) Changed(this, e);
			if (e.Hint < 200) foreach (GoView v in m_Views) v.Invalidate();
		}

		public bool StartTransaction() { if (UndoManager != null) return UndoManager.StartTransaction(); RaiseChanged(StartedTransaction, 0, null, 0, null, GoObject.NullRect, 0, null, GoObject.NullRect); return true; }
		public bool FinishTransaction(string tname) { if (UndoManager != null) return UndoManager.FinishTransaction(tname); RaiseChanged(FinishedTransaction, 0, null, 0, null, GoObject.NullRect, 0, tname, GoObject.NullRect); return true; }
		public bool AbortTransaction() { return UndoManager == null || UndoManager.AbortTransaction(); }
		public bool CanUndo() { return UndoManager != null && UndoManager.CanUndo(); }
		public bool CanRedo() { return UndoManager != null && UndoManager.CanRedo(); }
		public void Undo() { if (UndoManager != null) UndoManager.Undo(); }
		public void Redo() { if (UndoManager != null) UndoManager.Redo(); }

		public virtual GoCopyDictionary CreateCopyDictionary() { return new GoCopyDictionary(); }
		/// <summary>Copies the collection's top-level objects into this document, moved by offset.</summary>
		public virtual GoCopyDictionary CopyFromCollection(IGoCollection coll, bool copyableOnly, bool dragging, SizeF offset, GoCopyDictionary env)
		{
			if (env == null) env = CreateCopyDictionary();
			env.DestinationDocument = this;
			env.SourceCollection = coll;
			foreach (GoObject o in coll)
			{
				if (copyableOnly && !o.Copyable) continue;
				GoObject copy = env.Copy(o);
				copy.Position = new PointF(copy.Position.X + offset.Width, copy.Position.Y + offset.Height);
				GoLayer target = (o.Layer != null && o.Document == this) ? o.Layer : DefaultLayer;
				target.Add(copy);
			}
			return env;
		}
		/// <summary>
		/// This stub places copies of the objects in the document and ignores reparentLinks.
		/// GoDiagram's AddCollection moves the objects themselves out of their old layers or groups
		/// instead of copying them.
		/// </summary>
		public GoCopyDictionary AddCollection(IGoCollection coll, bool reparentLinks) { return CopyFromCollection(coll, false, false, SizeF.Empty, null); }
		/// <summary>
		/// The body is empty, so no layer is added. GoDiagram's MergeLayersFrom adds to this
		/// document a layer for each layer of the other document whose Identifier this document
		/// lacks.
		/// </summary>
		public void MergeLayersFrom(GoDocument other) { }
	}

	public delegate void GoChangedEventHandler(object sender, GoChangedEventArgs e);

	/// <summary>One change of a document: its hint, sub-hint, object, and old and new values; undoable.</summary>
	public class GoChangedEventArgs : EventArgs, IGoUndoableEdit
	{
		public GoChangedEventArgs(int hint, int subhint, object obj, int oldI, object oldVal, RectangleF oldRect, int newI, object newVal, RectangleF newRect)
		{
			Hint = hint; SubHint = subhint; Object = obj; OldInt = oldI; OldValue = oldVal; OldRect = oldRect; NewInt = newI; NewValue = newVal; NewRect = newRect;
		}
		public GoDocument Document { get; set; }
		public int Hint { get; set; }
		public int SubHint { get; set; }
		public object Object { get; set; }
		public GoObject GoObject { get { return Object as GoObject; } }
		public int OldInt { get; set; }
		public object OldValue { get; set; }
		public RectangleF OldRect { get; set; }
		public int NewInt { get; set; }
		public object NewValue { get; set; }
		public RectangleF NewRect { get; set; }
		public bool IsBeforeChanging { get; set; }
		public object GetValue(bool undo) { return undo ? OldValue : NewValue; }
		public string PresentationName { get { return Hint + "/" + SubHint; } }
		public bool CanUndo() { return GoObject != null && GoObject.SubHintUndoable(SubHint); }
		public bool CanRedo() { return CanUndo(); }
		public void Undo() { if (CanUndo()) GoObject.ChangeValue(this, true); }
		public void Redo() { if (CanRedo()) GoObject.ChangeValue(this, false); }
		public void Clear() { }
	}

	/// <summary>The edits of one transaction.</summary>
	public class GoUndoManagerCompoundEdit : IGoUndoableEdit
	{
		private readonly ArrayList m_Edits = new ArrayList();
		public IList AllEdits { get { return m_Edits; } }
		public string Name { get; set; }
		public string PresentationName { get { return Name; } }
		public bool IsComplete { get; set; }
		public void AddEdit(IGoUndoableEdit edit) { m_Edits.Add(edit); }
		public bool CanUndo() { return IsComplete && m_Edits.Count > 0; }
		public bool CanRedo() { return IsComplete && m_Edits.Count > 0; }
		public void Undo() { for (int i = m_Edits.Count - 1; i >= 0; i--) ((IGoUndoableEdit)m_Edits[i]).Undo(); }
		public void Redo() { foreach (IGoUndoableEdit e in m_Edits) e.Redo(); }
		public void Clear() { m_Edits.Clear(); }
	}

	/// <summary>Gathers a document's changes into compound edits, one per transaction, and undoes/redoes them.</summary>
	public class GoUndoManager
	{
		private readonly List<GoUndoManagerCompoundEdit> m_Edits = new List<GoUndoManagerCompoundEdit>();
		private int m_Index = -1;
		private int m_Level;
		private GoDocument m_Document;
		public GoUndoManagerCompoundEdit CurrentEdit { get; set; }
		public bool IsUndoing { get; private set; }
		public bool IsRedoing { get; private set; }
		public int TransactionLevel { get { return m_Level; } }
		public IList<GoUndoManagerCompoundEdit> AllEdits { get { return m_Edits; } }

		internal void DocumentChanged(GoDocument doc, GoChangedEventArgs e)
		{
			m_Document = doc;
			if (IsUndoing || IsRedoing || e.Hint < 200) return;
			if (CurrentEdit == null) CurrentEdit = new GoUndoManagerCompoundEdit();
			CurrentEdit.AddEdit(e);
		}
		public bool StartTransaction() { m_Level++; if (CurrentEdit == null) CurrentEdit = new GoUndoManagerCompoundEdit(); return true; }
		public bool FinishTransaction(string name)
		{
			if (m_Level > 0) m_Level--;
			if (m_Level > 0) return true;
			GoUndoManagerCompoundEdit edit = CurrentEdit;
			CurrentEdit = null;
			if (edit == null) return false;
			edit.Name = name; edit.IsComplete = true;
			if (edit.AllEdits.Count > 0)
			{
				m_Edits.RemoveRange(m_Index + 1, m_Edits.Count - m_Index - 1);
				m_Edits.Add(edit); m_Index = m_Edits.Count - 1;
			}
			if (m_Document != null) m_Document.RaiseChanged(GoDocument.FinishedTransaction, 0, edit, 0, null, GoObject.NullRect, 0, name, GoObject.NullRect);
			return true;
		}
		public bool AbortTransaction() { m_Level = 0; if (CurrentEdit != null) { IsUndoing = true; CurrentEdit.Undo(); IsUndoing = false; } CurrentEdit = null; return true; }
		public bool CanUndo() { return m_Index >= 0; }
		public bool CanRedo() { return m_Index < m_Edits.Count - 1; }
		public void Undo()
		{
			if (!CanUndo()) return;
			GoUndoManagerCompoundEdit edit = m_Edits[m_Index--];
			IsUndoing = true; try { edit.Undo(); } finally { IsUndoing = false; }
			if (m_Document != null) m_Document.RaiseChanged(GoDocument.FinishedUndo, 0, edit, 0, null, GoObject.NullRect, 0, null, GoObject.NullRect);
		}
		public void Redo()
		{
			if (!CanRedo()) return;
			GoUndoManagerCompoundEdit edit = m_Edits[++m_Index];
			IsRedoing = true; try { edit.Redo(); } finally { IsRedoing = false; }
			if (m_Document != null) m_Document.RaiseChanged(GoDocument.FinishedRedo, 0, edit, 0, null, GoObject.NullRect, 0, null, GoObject.NullRect);
		}
		public void Clear() { m_Edits.Clear(); m_Index = -1; CurrentEdit = null; }
	}
}
