// Stand-in for Northwoods.Go (see Northwoods.Go.csproj): the view control that draws a document and lets the user
// select objects (click, rubber band) and move them (drag), and edit texts in place (double click).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using System.Linq;
using System.Windows.Forms;

namespace Northwoods.Go
{
	public enum GoInputState { Start, Continue, Finish, Cancel, Stop }
	public enum GoViewSnapStyle { None, Jump, After }
	public enum GoViewGridStyle { None, Dot, Cross, Line }
	[Flags] public enum GoViewDisableKeys { None = 0, ArrowMove = 1, Delete = 2, SelectAll = 4, Clipboard = 8, Edit = 16, Undo = 32, Tab = 64, CancelMode = 128, Page = 256, Home = 512 }

	/// <summary>The pointer state of an input event in document and view coordinates.</summary>
	public class GoInputEventArgs : EventArgs
	{
		public PointF DocPoint { get; set; }
		public Point ViewPoint { get; set; }
		public MouseButtons Buttons { get; set; }
		public Keys Modifiers { get; set; }
		public Keys Key { get; set; }
		public int Delta { get; set; }
		public bool DoubleClick { get; set; }
		public DragEventArgs DragEventArgs { get; set; }
		public bool Shift { get { return (Modifiers & Keys.Shift) != 0; } }
		public bool Control { get { return (Modifiers & Keys.Control) != 0; } }
		public bool Alt { get { return (Modifiers & Keys.Alt) != 0; } }
		public bool InputState { get; set; }
	}

	public class GoSelectionEventArgs : EventArgs
	{
		public GoSelectionEventArgs(GoObject obj) { GoObject = obj; }
		public GoObject GoObject { get; private set; }
	}
	public delegate void GoSelectionEventHandler(object sender, GoSelectionEventArgs e);
	public class GoObjectEventArgs : GoInputEventArgs
	{
		public GoObjectEventArgs(GoObject obj, GoInputEventArgs evt) { GoObject = obj; if (evt != null) { DocPoint = evt.DocPoint; ViewPoint = evt.ViewPoint; Buttons = evt.Buttons; Modifiers = evt.Modifiers; } }
		public GoObject GoObject { get; private set; }
	}
	public delegate void GoObjectEventHandler(object sender, GoObjectEventArgs e);
	public delegate void GoInputEventHandler(object sender, GoInputEventArgs e);

	/// <summary>The selected objects of a view, with their selection handles.</summary>
	public class GoSelection : GoCollection
	{
		private readonly Dictionary<GoObject, List<GoObject>> m_Handles = new Dictionary<GoObject, List<GoObject>>();
		public GoSelection(GoView view) { View = view; }
		public GoView View { get; private set; }
		public GoObject Primary { get { return First; } }
		public IEnumerable<GoObject> Handles { get { return m_Handles.Values.SelectMany(l => l); } }

		public override void Add(GoObject obj)
		{
			if (obj == null || Contains(obj)) return;
			base.Add(obj);
			obj.OnGotSelection(this);
			if (View != null) { View.RaiseObjectGotSelection(obj); View.Invalidate(); }
		}
		public override void Remove(GoObject obj)
		{
			if (obj == null || !Contains(obj)) return;
			base.Remove(obj);
			obj.OnLostSelection(this);
			if (View != null) { View.RaiseObjectLostSelection(obj); View.Invalidate(); }
		}
		public override void Clear() { foreach (GoObject o in CopyArray()) Remove(o); }
		public void Select(GoObject obj) { Clear(); Add(obj); }
		public void Toggle(GoObject obj) { if (Contains(obj)) Remove(obj); else Add(obj); }

		private void AddHandle(GoObject obj, GoObject handle)
		{
			List<GoObject> list;
			if (!m_Handles.TryGetValue(obj, out list)) m_Handles[obj] = list = new List<GoObject>();
			list.Add(handle);
		}
		public virtual IGoHandle CreateBoundingHandle(GoObject obj, GoObject selectedObj)
		{
			IGoHandle h = obj.CreateBoundingHandle();
			if (h == null) return null;
			h.SelectedObject = selectedObj;
			AddHandle(obj, h.GoObject);
			return h;
		}
		public virtual IGoHandle CreateResizeHandle(GoObject obj, GoObject selectedObj, PointF loc, int handleid, bool filled)
		{
			GoHandle h = new GoHandle();
			h.Bounds = new RectangleF(loc.X - 3, loc.Y - 3, 6, 6);
			h.Brush = filled ? Brushes.Black : null;
			h.Pen = Pens.Black;
			h.HandleID = handleid;
			h.SelectedObject = selectedObj;
			AddHandle(obj, h);
			return h;
		}
		public void RemoveHandles(GoObject obj) { m_Handles.Remove(obj); if (View != null) View.Invalidate(); }
		public IGoHandle FindHandleByID(GoObject obj, int id)
		{
			List<GoObject> list;
			return m_Handles.TryGetValue(obj, out list) ? list.OfType<IGoHandle>().FirstOrDefault(h => h.HandleID == id) : null;
		}
		internal void PaintHandles(Graphics g, GoView view) { foreach (GoObject h in Handles.ToArray()) h.Paint(g, view); }
	}

	/// <summary>A control showing a document: drawing, selection, moving, in-place editing, clipboard and undo.</summary>
	public class GoView : Control
	{
		private GoDocument m_Document;
		private readonly GoSelection m_Selection;
		private PointF m_DocPosition;
		private float m_DocScale = 1f;
		private GoControl m_Editor;
		private PointF m_DragStart;
		private Dictionary<GoObject, PointF> m_DragOrigins;
		private bool m_RubberBand;
		private Rectangle m_RubberRect;

		public GoView() : this(null) { }
		public GoView(GoDocument doc)
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = Color.White;
			m_Selection = CreateSelection();
			Document = doc ?? CreateDocument();
			AllowDrop = true;
			// These tools are only listed: the mouse handlers below do the selecting, dragging and
			// rubber banding themselves and never call a tool's DoMouseDown, DoMouseMove or
			// DoMouseUp. The library's GoView passes input to the running Tool and picks one from
			// MouseDownTools on mouse down. Here Tool is set only to the dragging tool during a
			// drag.
			m_MouseDownTools.AddRange(new GoTool[] { new GoToolContext(this), new GoToolRelinking(this), new GoToolResizing(this),
				new GoToolLinkingNew(this), new GoToolDragging(this), new GoToolSelecting(this), new GoToolRubberBanding(this) });
		}
		protected virtual GoDocument CreateDocument() { return new GoDocument(); }
		public virtual GoSelection CreateSelection() { return new GoSelection(this); }
		/// <summary>The link that a new link drawn by the user is copied from (kept only: the linking tool is a named object).</summary>
		public IGoLink NewLinkPrototype { get; set; }

		public GoDocument Document
		{
			get { return m_Document; }
			set
			{
				if (m_Document != null) m_Document.m_Views.Remove(this);
				m_Selection.Clear();
				m_Document = value;
				if (m_Document != null) m_Document.m_Views.Add(this);
				Invalidate();
			}
		}
		public GoSelection Selection { get { return m_Selection; } }
		public GoLayerCollection Layers { get { return m_Document.Layers; } }
		public PointF DocumentTopLeft { get { return m_Document.TopLeft; } }
		/// <summary>The objects at p, top-most first.</summary>
		public IGoCollection PickObjects(bool doc, bool view, PointF p, bool selectableOnly, IGoCollection coll, int max)
		{
			if (coll == null) coll = new GoCollection();
			// The doc and view flags are ignored and only the document's layers are searched. The
			// library's GoView can also search the view's own layers when view is true. PickObject
			// below does the same.
			foreach (GoLayer l in m_Document.Layers.Backwards) l.PickObjects(p, selectableOnly, coll, max);
			return coll;
		}
		/// <summary>Moves the objects by offset (as one drag of the selection).</summary>
		public virtual void MoveSelection(GoSelection sel, SizeF offset, bool grid)
		{
			foreach (GoObject o in (sel ?? m_Selection).CopyArray())
				if (o.Movable) o.DoMove(this, o.Location, new PointF(o.Location.X + offset.Width, o.Location.Y + offset.Height));
		}
		public SizeF ShadowOffset { get; set; } = new SizeF(5, 5);
		public Color ShadowColor { get; set; } = Color.FromArgb(63, Color.Gray);
		public PixelOffsetMode PixelOffsetMode { get; set; } = PixelOffsetMode.Default;
		public InterpolationMode InterpolationMode { get; set; } = InterpolationMode.Default;
		public CompositingQuality CompositingQuality { get; set; } = CompositingQuality.Default;
		public bool DrawsXorMode { get; set; } = true;
		public SizeF ResizeHandleSize { get; set; } = new SizeF(6, 6);
		public float PortGravity { get; set; } = 10;
		public float BoundingHandlePenWidth { get; set; } = 1;
		public GoGrid BackgroundGrid { get; } = new GoGrid();
		public event EventHandler ClipboardCopied;
		protected void RaiseClipboardCopied() { if (ClipboardCopied != null) ClipboardCopied(this, EventArgs.Empty); }
		public bool CanInsertObjects() { return CanCopyObjects(); }
		/// <summary>Scrolls when the point is near an edge of the view.</summary>
		public void DoAutoScroll(Point viewPnt)
		{
			float dx = viewPnt.X < 16 ? -16 : viewPnt.X > Width - 16 ? 16 : 0, dy = viewPnt.Y < 16 ? -16 : viewPnt.Y > Height - 16 ? 16 : 0;
			if (dx != 0 || dy != 0) DocPosition = new PointF(DocPosition.X + dx / m_DocScale, DocPosition.Y + dy / m_DocScale);
		}
		protected void PaintPaperColor(Graphics g, RectangleF rect) { using (Brush b = new SolidBrush(BackColor)) g.FillRectangle(b, rect); }
		/// <summary>The objects of the document's layers in (or crossing) the rectangle.</summary>
		public IGoCollection PickObjectsInRectangle(bool doc, bool view, RectangleF rect, GoPickInRectangleStyle style, IGoCollection coll, int max)
		{
			if (coll == null) coll = new GoCollection();
			foreach (GoLayer l in m_Document.Layers) l.PickObjectsInRectangle(rect, style, coll, max);
			return coll;
		}

		// Tools: the mouse-down tools that may start; Tool is the one running.
		private readonly List<GoTool> m_MouseDownTools = new List<GoTool>();
		public GoTool Tool { get; set; }
		public IList<GoTool> MouseDownTools { get { return m_MouseDownTools; } }
		public GoTool DefaultTool { get; set; }
		/// <summary>Puts the tool in place of the mouse-down tool of the given type (or adds it).</summary>
		public GoTool ReplaceMouseTool(Type oldtooltype, GoTool newtool)
		{
			int i = m_MouseDownTools.FindIndex(t => oldtooltype.IsInstanceOfType(t));
			GoTool old = i >= 0 ? m_MouseDownTools[i] : null;
			if (i >= 0) m_MouseDownTools[i] = newtool; else m_MouseDownTools.Add(newtool);
			return old;
		}
		private T FindMouseTool<T>() where T : GoTool { return m_MouseDownTools.OfType<T>().FirstOrDefault(); }
		public GoLayer Layer { get { return m_Document.DefaultLayer; } }
		public GoInputEventArgs LastInput { get; } = new GoInputEventArgs();
		public GoInputEventArgs FirstInput { get; } = new GoInputEventArgs();
		public GoControl EditControl { get { return m_Editor; } }
		public bool IsEditing { get { return m_Editor != null; } }
		public bool IsPrinting { get; protected set; }

		public virtual PointF DocPosition { get { return m_DocPosition; } set { m_DocPosition = LimitDocPosition(value); Invalidate(); } }
		public virtual PointF LimitDocPosition(PointF p) { return new PointF(Math.Max(p.X, m_Document == null ? 0 : m_Document.TopLeft.X), Math.Max(p.Y, m_Document == null ? 0 : m_Document.TopLeft.Y)); }
		public float DocScale { get { return m_DocScale; } set { if (value > 0) { m_DocScale = value; Invalidate(); } } }
		public RectangleF DocExtent { get { return new RectangleF(m_DocPosition, new SizeF(Width / m_DocScale, Height / m_DocScale)); } }
		public SizeF DocExtentSize { get { return DocExtent.Size; } }

		public bool AllowSelect { get; set; } = true;
		public bool AllowMove { get; set; } = true;
		public bool AllowCopy { get; set; } = true;
		public bool AllowDelete { get; set; } = true;
		public bool AllowEdit { get; set; } = true;
		public bool AllowResize { get; set; } = true;
		public bool AllowReshape { get; set; } = true;
		public bool AllowLink { get; set; } = true;
		public bool AllowDragOut { get; set; }
		public bool AllowDrop2 { get; set; }
		public bool DragsRealtime { get; set; } = true;
		public bool ShowsNegativeCoordinates { get; set; }
		public GoViewSnapStyle GridSnapDrag { get; set; }
		public GoViewSnapStyle GridSnapResize { get; set; }
		public GoViewGridStyle GridStyle { get; set; }
		public SizeF GridCellSize { get; set; } = new SizeF(10, 10);
		public GoViewDisableKeys DisableKeys { get; set; }
		public int MaximumSelectionCount { get; set; } = int.MaxValue;
		public GoPickInRectangleStyle SelectInRectangleStyle { get; set; } = GoPickInRectangleStyle.SelectableOnlyContained;
		public Color PrimarySelectionColor { get; set; } = Color.Black;
		public Color SecondarySelectionColor { get; set; } = Color.Gray;
		public bool NoFocusSelectionColor { get; set; }
		public SmoothingMode SmoothingMode { get; set; } = SmoothingMode.AntiAlias;
		public System.Drawing.Text.TextRenderingHint TextRenderingHint { get; set; }
		public bool ShowHorizontalScrollBar { get; set; }
		public bool ShowVerticalScrollBar { get; set; }
		public BorderStyle BorderStyle { get; set; }
		public bool CanSelectObjects() { return AllowSelect && m_Document.AllowSelect; }
		public bool CanMoveObjects() { return AllowMove && m_Document.AllowMove; }
		public bool CanCopyObjects() { return AllowCopy && m_Document.AllowCopy; }
		public bool CanDeleteObjects() { return AllowDelete && m_Document.AllowDelete; }
		public bool CanEditObjects() { return AllowEdit && m_Document.AllowEdit; }
		public bool CanResizeObjects() { return AllowResize && m_Document.AllowResize; }
		public bool CanReshapeObjects() { return AllowReshape && m_Document.AllowReshape; }
		public bool CanLinkObjects() { return AllowLink && m_Document.AllowLink; }

		public event GoSelectionEventHandler ObjectGotSelection;
		public event GoSelectionEventHandler ObjectLostSelection;
		public event EventHandler SelectionFinished;
		public event GoObjectEventHandler ObjectSingleClicked;
		public event GoObjectEventHandler ObjectDoubleClicked;
		public event GoInputEventHandler BackgroundSingleClicked;
		public event GoInputEventHandler BackgroundContextClicked;
		public event GoObjectEventHandler ObjectContextClicked;
		public event EventHandler SelectionMoved;
		public event EventHandler DocumentChanged;
		internal void RaiseObjectGotSelection(GoObject o) { if (ObjectGotSelection != null) ObjectGotSelection(this, new GoSelectionEventArgs(o)); }
		internal void RaiseObjectLostSelection(GoObject o) { if (ObjectLostSelection != null) ObjectLostSelection(this, new GoSelectionEventArgs(o)); }

		public PointF ConvertViewToDoc(Point p) { return new PointF(p.X / m_DocScale + m_DocPosition.X, p.Y / m_DocScale + m_DocPosition.Y); }
		public Point ConvertDocToView(PointF p) { return new Point((int)Math.Round((p.X - m_DocPosition.X) * m_DocScale), (int)Math.Round((p.Y - m_DocPosition.Y) * m_DocScale)); }
		public Rectangle ConvertDocToView(RectangleF r) { Point a = ConvertDocToView(r.Location); return new Rectangle(a, new Size((int)Math.Ceiling(r.Width * m_DocScale), (int)Math.Ceiling(r.Height * m_DocScale))); }
		public RectangleF ConvertViewToDoc(Rectangle r) { PointF a = ConvertViewToDoc(r.Location); return new RectangleF(a, new SizeF(r.Width / m_DocScale, r.Height / m_DocScale)); }

		public GoObject PickObject(bool doc, bool view, PointF p, bool selectableOnly) { return m_Document.PickObject(p, selectableOnly); }
		public void RequestFocus() { Focus(); }
		public void SelectAll() { foreach (GoObject o in m_Document) if (o.Selectable) m_Selection.Add(o); }
		/// <summary>
		/// This does nothing here. The library's version scrolls DocPosition so that the rectangle
		/// comes into sight.
		/// </summary>
		public void ScrollRectangleToVisible(RectangleF r) { }
		/// <summary>
		/// This does nothing here. The library's version changes DocScale, and DocPosition, so that
		/// the whole document fits the view.
		/// </summary>
		public void RescaleToFit() { }
		public void UpdateView() { Invalidate(); Update(); }

		// Painting
		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.SmoothingMode = SmoothingMode;
			g.Clear(BackColor);
			g.ScaleTransform(m_DocScale, m_DocScale);
			g.TranslateTransform(-m_DocPosition.X, -m_DocPosition.Y);
			PaintObjects(g, RectangleF.Empty);
			m_Selection.PaintHandles(g, this);
			g.ResetTransform();
			if (m_RubberBand) DrawXorBox(m_RubberRect, true);
			base.OnPaint(e);
		}
		protected virtual void PaintObjects(Graphics g, RectangleF clip) { if (m_Document != null) foreach (GoLayer l in m_Document.Layers) l.Paint(g, this, clip); }
		public virtual void DrawXorBox(Rectangle rect, bool drawnew)
		{
			if (drawnew && IsHandleCreated) using (Graphics g = CreateGraphics()) using (Pen p = new Pen(Color.Gray) { DashStyle = DashStyle.Dash }) g.DrawRectangle(p, rect);
		}
		/// <summary>The objects drawn into a bitmap of the given bounds and scale.</summary>
		public virtual Bitmap GetBitmapFromCollection(IGoCollection coll, RectangleF bounds, float scale, bool paper)
		{
			Bitmap bmp = new Bitmap(Math.Max(1, (int)Math.Ceiling(bounds.Width * scale)), Math.Max(1, (int)Math.Ceiling(bounds.Height * scale)));
			using (Graphics g = Graphics.FromImage(bmp))
			{
				g.Clear(paper ? BackColor : Color.Transparent);
				g.SmoothingMode = SmoothingMode;
				g.ScaleTransform(scale, scale);
				g.TranslateTransform(-bounds.X, -bounds.Y);
				foreach (GoObject o in coll) if (o.Visible) o.Paint(g, this);
			}
			return bmp;
		}
		public Bitmap GetBitmapFromCollection(IGoCollection coll)
		{
			RectangleF r = GoDocument.ComputeBounds(coll, this);
			return GetBitmapFromCollection(coll, r.Width < 0 ? new RectangleF(0, 0, 1, 1) : RectangleF.Inflate(r, 5, 5), 1, true);
		}
		public Bitmap GetBitmap() { return GetBitmapFromCollection(m_Document, ComputeDocumentBounds(), 1, true); }
		private RectangleF ComputeDocumentBounds() { RectangleF r = GoDocument.ComputeBounds(m_Document, this); return r.Width < 0 ? new RectangleF(0, 0, 1, 1) : RectangleF.Inflate(r, 5, 5); }

		// Editing
		internal void StartEditing(GoControl editor)
		{
			if (m_Editor != null) m_Editor.DoEndEdit(this);
			m_Editor = editor;
			editor.m_Layer = null;
			m_Document.DefaultLayer.Add(editor);
			editor.GetControl(this);
		}
		internal void StopEditing(GoControl editor)
		{
			if (m_Editor != editor) return;
			m_Editor = null;
			bool skips = m_Document.SkipsUndoManager; m_Document.SkipsUndoManager = true;
			try { editor.Remove(); } finally { m_Document.SkipsUndoManager = skips; }
			Invalidate();
		}
		public void EditEdit() { GoObject o = m_Selection.Primary; if (o != null && o.CanEdit() && CanEditObjects()) o.DoBeginEdit(this); }
		public void EditDelete() { DeleteSelection(m_Selection); }
		public virtual void DeleteSelection(GoSelection sel)
		{
			if (!CanDeleteObjects()) return;
			StartTransaction();
			foreach (GoObject o in sel.CopyArray()) if (o.Deletable) o.Remove();
			FinishTransaction("Delete");
		}
		public void EditCopy() { if (CanEditCopy()) CopyToClipboard(m_Selection); }
		public void EditCut() { if (CanEditCut()) { CopyToClipboard(m_Selection); DeleteSelection(m_Selection); } }
		public void EditPaste() { if (CanEditPaste()) { StartTransaction(); PasteFromClipboard(); FinishTransaction("Paste"); } }
		public virtual bool CanEditDelete() { return CanDeleteObjects() && !m_Selection.IsEmpty; }
		public virtual bool CanEditCopy() { return CanCopyObjects() && !m_Selection.IsEmpty; }
		public virtual bool CanEditCut() { return CanEditCopy() && CanEditDelete(); }
		public virtual bool CanEditPaste() { return CanCopyObjects() && s_Clipboard != null; }
		public virtual bool CanEditEdit() { return CanEditObjects() && m_Selection.Primary != null && m_Selection.Primary.CanEdit(); }
		public bool CanUndo() { return m_Document.CanUndo(); }
		public bool CanRedo() { return m_Document.CanRedo(); }
		public void Undo() { m_Document.Undo(); }
		public void Redo() { m_Document.Redo(); }
		public bool StartTransaction() { return m_Document.StartTransaction(); }
		public bool FinishTransaction(string name) { return m_Document.FinishTransaction(name); }
		public bool AbortTransaction() { return m_Document.AbortTransaction(); }

		// Clipboard: the copies live in a clipboard document of this process.
		private static GoDocument s_Clipboard;
		public virtual void CopyToClipboard(IGoCollection coll)
		{
			GoDocument clip = (GoDocument)Activator.CreateInstance(m_Document.GetType());
			clip.CopyFromCollection(coll, true, false, SizeF.Empty, null);
			s_Clipboard = clip;
			DataObject data = CreateDataObject(coll, clip);
			if (data != null) try { Clipboard.SetDataObject(data, false); } catch (Exception) { }
		}
		protected virtual DataObject CreateDataObject(IGoCollection coll, GoDocument clipdoc) { DataObject d = new DataObject(); d.SetData(clipdoc.DataFormat, clipdoc.Name ?? string.Empty); return d; }
		public virtual GoCopyDictionary PasteFromClipboard()
		{
			if (s_Clipboard == null) return null;
			GoCopyDictionary env = m_Document.CopyFromCollection(s_Clipboard, false, false, new SizeF(10, 10), null);
			m_Selection.Clear();
			foreach (GoObject o in s_Clipboard) { GoObject c = env[o] as GoObject; if (c != null && c.IsTopLevel) m_Selection.Add(c); }
			return env;
		}

		// Printing
		public void Print() { using (PrintDocument pd = new PrintDocument()) { pd.PrintPage += PrintPage; if (PrintShowDialog(pd) == DialogResult.OK) pd.Print(); } }
		public void PrintPreview() { using (PrintDocument pd = new PrintDocument()) { pd.PrintPage += PrintPage; PrintPreviewShowDialog(pd); } }
		/// <summary>
		/// The whole document is drawn on one page at its actual size, shifted to the page margins.
		/// HasMorePages is never set. The library's GoView prints the document across as many pages
		/// as it needs.
		/// </summary>
		private void PrintPage(object sender, PrintPageEventArgs e)
		{
			IsPrinting = true;
			try { RectangleF b = ComputeDocumentBounds(); e.Graphics.TranslateTransform(e.MarginBounds.X - b.X, e.MarginBounds.Y - b.Y); PaintObjects(e.Graphics, RectangleF.Empty); }
			finally { IsPrinting = false; }
		}
		protected virtual void PrintPreviewShowDialog(PrintDocument pd) { using (PrintPreviewDialog d = new PrintPreviewDialog()) { d.Document = pd; d.ShowDialog(this); } }
		protected virtual DialogResult PrintShowDialog(PrintDocument pd) { using (PrintDialog d = new PrintDialog()) { d.Document = pd; return d.ShowDialog(this); } }

		// Mouse and keys
		private void SetInput(MouseEventArgs e)
		{
			LastInput.ViewPoint = e.Location;
			LastInput.DocPoint = ConvertViewToDoc(e.Location);
			LastInput.Buttons = e.Button;
			LastInput.Modifiers = ModifierKeys;
			LastInput.DoubleClick = e.Clicks > 1;
		}
		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			SetInput(e);
			FirstInput.DocPoint = LastInput.DocPoint; FirstInput.ViewPoint = LastInput.ViewPoint;
			GoObject hit = PickObject(true, false, LastInput.DocPoint, true);
			GoObject top = hit == null ? null : SelectableParent(hit);
			if (e.Button == MouseButtons.Right)
			{
				DoContextClick(LastInput);
				return;
			}
			if (e.Clicks > 1)
			{
				GoObject any = PickObject(true, false, LastInput.DocPoint, false);
				for (GoObject o = any; o != null; o = o.Parent) if (o.OnDoubleClick(LastInput, this)) break;
				if (top != null && ObjectDoubleClicked != null) ObjectDoubleClicked(this, new GoObjectEventArgs(top, LastInput));
				return;
			}
			if (m_Editor != null) m_Editor.DoEndEdit(this);
			if (top == null)
			{
				if (!LastInput.Control && !LastInput.Shift) m_Selection.Clear();
				if (BackgroundSingleClicked != null) BackgroundSingleClicked(this, LastInput);
				m_RubberBand = CanSelectObjects();
				m_RubberRect = new Rectangle(e.Location, Size.Empty);
				return;
			}
			for (GoObject o = hit; o != null; o = o.Parent) if (o.OnSingleClick(LastInput, this)) break;
			if (ObjectSingleClicked != null) ObjectSingleClicked(this, new GoObjectEventArgs(top, LastInput));
			if (CanSelectObjects())
			{
				if (LastInput.Control) m_Selection.Toggle(top);
				else if (!m_Selection.Contains(top)) { if (!LastInput.Shift) m_Selection.Clear(); m_Selection.Add(top); }
			}
			if (CanMoveObjects() && m_Selection.Contains(top))
			{
				m_DragStart = LastInput.DocPoint;
				m_DragOrigins = m_Selection.Where(o => o.Movable).ToDictionary(o => o, o => o.Location);
				GoToolDragging dragging = FindMouseTool<GoToolDragging>();
				if (dragging != null)
				{
					dragging.DragSelectionOriginalObject = top;
					dragging.MoveOffset = new SizeF(LastInput.DocPoint.X - top.Left, LastInput.DocPoint.Y - top.Top);
					Tool = dragging;
				}
				StartTransaction();
			}
		}
		private static GoObject SelectableParent(GoObject o)
		{
			GoObject found = null;
			for (GoObject p = o; p != null; p = p.Parent) if (p.Selectable) { found = p; if (p.IsTopLevel) break; }
			return found;
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			SetInput(e);
			DoMouseMove();
		}
		/// <summary>Moves the dragged selection with the pointer, or stretches the rubber band.</summary>
		public virtual void DoMouseMove()
		{
			if (m_DragOrigins != null && (LastInput.Buttons & MouseButtons.Left) != 0)
			{
				SizeF d = new SizeF(LastInput.DocPoint.X - m_DragStart.X, LastInput.DocPoint.Y - m_DragStart.Y);
				foreach (KeyValuePair<GoObject, PointF> kv in m_DragOrigins)
				{
					kv.Key.RemoveSelectionHandles(m_Selection);
					kv.Key.DoMove(this, kv.Key.Location, new PointF(kv.Value.X + d.Width, kv.Value.Y + d.Height));
				}
				Invalidate();
			}
			else if (m_RubberBand)
			{
				Point a = Point.Round(FirstInput.ViewPoint), b = LastInput.ViewPoint;
				m_RubberRect = Rectangle.FromLTRB(Math.Min(a.X, b.X), Math.Min(a.Y, b.Y), Math.Max(a.X, b.X), Math.Max(a.Y, b.Y));
				Invalidate();
			}
		}
		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			SetInput(e);
			if (m_DragOrigins != null)
			{
				foreach (GoObject o in m_DragOrigins.Keys) if (m_Selection.Contains(o)) o.AddSelectionHandles(m_Selection, o);
				m_DragOrigins = null;
				Tool = null;
				FinishTransaction("Move Selection");
				if (SelectionMoved != null) SelectionMoved(this, EventArgs.Empty);
			}
			if (m_RubberBand)
			{
				m_RubberBand = false;
				if (m_RubberRect.Width > 2 || m_RubberRect.Height > 2)
					foreach (GoLayer l in m_Document.Layers)
						foreach (GoObject o in l.PickObjectsInRectangle(ConvertViewToDoc(m_RubberRect), SelectInRectangleStyle, null, MaximumSelectionCount)) m_Selection.Add(o);
				else OnBackgroundSelectionDropped(LastInput);
				Invalidate();
			}
			if (SelectionFinished != null) SelectionFinished(this, EventArgs.Empty);
		}
		protected virtual void OnBackgroundSelectionDropped(GoInputEventArgs evt) { }
		public virtual bool DoContextClick(GoInputEventArgs evt)
		{
			GoObject hit = PickObject(true, false, evt.DocPoint, true);
			GoObject top = hit == null ? null : SelectableParent(hit);
			if (top == null) { if (BackgroundContextClicked != null) BackgroundContextClicked(this, evt); return false; }
			if (!m_Selection.Contains(top)) m_Selection.Select(top);
			for (GoObject o = hit; o != null; o = o.Parent) if (o.OnContextClick(evt, this)) return true;
			if (ObjectContextClicked != null) ObjectContextClicked(this, new GoObjectEventArgs(top, evt));
			return true;
		}
		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			LastInput.Key = e.KeyCode;
			LastInput.Modifiers = e.Modifiers;
			DoKeyDown();
		}
		/// <summary>Delete deletes the selection, Ctrl+A selects all, Ctrl+Z/Y undo/redo, F2 edits.</summary>
		public virtual void DoKeyDown()
		{
			Keys k = LastInput.Key;
			// Only Delete, Ctrl+A, Ctrl+Z, Ctrl+Y, F2 and Escape are handled. The library's GoView
			// also moves the selection with the arrow keys and runs copy, cut and paste from the
			// keyboard. Here the ArrowMove, Clipboard, Tab, Page and Home flags of DisableKeys
			// have nothing to disable.
			if (k == Keys.Delete && (DisableKeys & GoViewDisableKeys.Delete) == 0) { if (CanEditDelete()) EditDelete(); }
			else if (LastInput.Control && k == Keys.A && (DisableKeys & GoViewDisableKeys.SelectAll) == 0) SelectAll();
			else if (LastInput.Control && k == Keys.Z && (DisableKeys & GoViewDisableKeys.Undo) == 0) Undo();
			else if (LastInput.Control && k == Keys.Y && (DisableKeys & GoViewDisableKeys.Undo) == 0) Redo();
			else if (k == Keys.F2 && (DisableKeys & GoViewDisableKeys.Edit) == 0) EditEdit();
			else if (k == Keys.Escape && m_Editor != null) m_Editor.DoEndEdit(this);
		}

		// Drag and drop
		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			Point p = PointToClient(new Point(e.X, e.Y));
			LastInput.ViewPoint = p; LastInput.DocPoint = ConvertViewToDoc(p); LastInput.DragEventArgs = e;
			if (e.Data.GetDataPresent(typeof(GoSelection))) DoInternalDrag(e); else DoExternalDrag(e);
		}
		protected override void OnDragDrop(DragEventArgs e)
		{
			base.OnDragDrop(e);
			Point p = PointToClient(new Point(e.X, e.Y));
			LastInput.ViewPoint = p; LastInput.DocPoint = ConvertViewToDoc(p); LastInput.DragEventArgs = e;
			if (e.Data.GetDataPresent(typeof(GoSelection))) DoInternalDrop(e);
			else { StartTransaction(); IGoCollection c = DoExternalDrop(e); FinishTransaction("Drop"); }
		}
		protected virtual void DoInternalDrag(DragEventArgs args) { args.Effect = DragDropEffects.Move; }
		/// <summary>
		/// A selection dragged in from a view is neither moved nor copied here, since this body is
		/// empty. DoInternalDrag still reports Move. In the library, the dropped selection is
		/// moved, or copied, into this view's document.
		/// </summary>
		protected virtual void DoInternalDrop(DragEventArgs args) { }
		protected virtual void DoExternalDrag(DragEventArgs args) { args.Effect = GetExternalDragImage(args) != null ? DragDropEffects.Copy : DragDropEffects.None; }
		protected virtual GoObject GetExternalDragImage(DragEventArgs evt) { return null; }
		/// <summary>Drops the dragged object (a GoObject or a document's contents) at the pointer.</summary>
		protected virtual IGoCollection DoExternalDrop(DragEventArgs args)
		{
			GoObject obj = args.Data.GetData(typeof(GoObject)) as GoObject;
			if (obj == null) return null;
			GoCollection coll = new GoCollection();
			coll.Add(obj);
			GoCopyDictionary env = m_Document.CopyFromCollection(coll, false, false, new SizeF(LastInput.DocPoint.X - obj.Left, LastInput.DocPoint.Y - obj.Top), null);
			GoCollection result = new GoCollection();
			GoObject copy = env[obj] as GoObject;
			if (copy != null) { result.Add(copy); m_Selection.Select(copy); }
			return result;
		}

		// Scrolling and zoom
		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			if ((ModifierKeys & Keys.Control) != 0) DocScale = DocScale * (e.Delta > 0 ? 1.1f : 1 / 1.1f);
			else DocPosition = new PointF(DocPosition.X, DocPosition.Y - e.Delta / m_DocScale / 4);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && m_Document != null) m_Document.m_Views.Remove(this);
			base.Dispose(disposing);
		}
	}

	/// <summary>A small view of the same document.</summary>
	public class GoOverview : GoView
	{
		/// <summary>
		/// This shares the observed view's document and nothing else. It does not shrink to fit,
		/// and it draws no rectangle for the observed view's visible area. The library's GoOverview
		/// shows that area as a rectangle the user can drag to scroll the observed view.
		/// </summary>
		public GoView Observed { get { return m_Observed; } set { m_Observed = value; Document = value == null ? null : value.Document; } }
		private GoView m_Observed;
	}

	/// <summary>Modes of the view's input handling.</summary>
	public abstract class GoTool
	{
		protected GoTool(GoView view) { View = view; }
		public GoView View { get; private set; }
		public static SizeF SubtractPoints(PointF a, PointF b) { return new SizeF(a.X - b.X, a.Y - b.Y); }
		public static SizeF SubtractPoints(Point a, Point b) { return new SizeF(a.X - b.X, a.Y - b.Y); }
		public virtual void Start() { }
		public virtual void Stop() { }
		public virtual void DoMouseDown() { }
		public virtual void DoMouseMove() { }
		public virtual void DoMouseUp() { }
	}
	/// <summary>
	/// In this stub, GoView does the dragging itself in DoMouseMove. It only writes MoveOffset and
	/// DragSelectionOriginalObject here. A drag always moves the selection, even when MustBeCopying
	/// returns true.
	/// </summary>
	public class GoToolDragging : GoTool
	{
		public GoToolDragging(GoView v) : base(v) { }
		public SizeF MoveOffset { get; set; }
		public GoObject DragSelectionOriginalObject { get; set; }
		/// <summary>Ctrl held while dragging copies instead of moving.</summary>
		public bool MustBeCopying() { return View != null && View.LastInput.Control && View.CanCopyObjects(); }
	}
	/// <summary>The view's background grid settings.</summary>
	public class GoGrid
	{
		public GoViewGridStyle Style { get; set; }
		public GoViewSnapStyle SnapDrag { get; set; }
		public GoViewSnapStyle SnapResize { get; set; }
		public SizeF CellSize { get; set; } = new SizeF(10, 10);
		public bool SnapDragWhole { get; set; }
	}
	public class GoToolResizing : GoTool { public GoToolResizing(GoView v) : base(v) { } }
	public class GoToolSelecting : GoTool { public GoToolSelecting(GoView v) : base(v) { } }
	public class GoToolRubberBanding : GoTool { public GoToolRubberBanding(GoView v) : base(v) { } }
	public class GoToolRelinking : GoTool { public GoToolRelinking(GoView v) : base(v) { } }
	public class GoToolLinkingNew : GoTool { public GoToolLinkingNew(GoView v) : base(v) { } }
	public class GoToolContext : GoTool { public GoToolContext(GoView v) : base(v) { } public bool SingleSelection { get; set; } = true; }
}
