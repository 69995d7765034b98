// Stand-in for Nevron Diagram (see Nevron.csproj): the WinForms view of a drawing document: draws it at its zoom
// with the grid and the selection's handles, selects shapes by click or rubber band, drags them, deletes them with
// the Delete key, zooms, shows the context menu tool on a right click; its tools are named objects.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Nevron.Dom;
using Nevron.GraphicsCore;

namespace Nevron.Diagram.WinForm
{
	public enum HandleShape { None, Rectangle }
	public enum AppearanceChangeMode { None, AltProperties, ExplicitProperties }

	/// <summary>The names of the view's tools.</summary>
	public static class NDWFR
	{
		public const string ToolContextMenu = "Context Menu Tool";
		public const string ToolKeyboard = "Keyboard Tool";
		public const string ToolSelector = "Selector Tool";
	}

	public class NVisibleSetting { public bool Visible { get; set; } }
	public class NSnapTo { public bool Rulers { get; set; } public bool Grid { get; set; } }
	public class NSnapManager { public readonly NSnapTo SnapTo = new NSnapTo(); }
	public class NGlobalVisibility { public bool ShowPorts { get; set; } }
	public class NHandlesStyle
	{
		public Color BorderColor = Color.Black;
		public Color FillColor = Color.White;
		public HandleShape Shape = HandleShape.Rectangle;
		public NSizeF Size = new NSizeF(6, 6);
	}
	public class NTrackersAppearance
	{
		public readonly NStrokeStyle RubberBandStrokeStyle = new NStrokeStyle(Color.Black);
		public readonly NHandlesStyle RotatedBoundsHandlesStyle = new NHandlesStyle();
	}
	public class NTrackersManager { public bool HideDisabledHandles { get; set; } }
	public class NInteractiveAppearance
	{
		public AppearanceChangeMode SelectedAppearanceChangeMode { get; set; }
		public AppearanceChangeMode HighlightedAppearanceChangeMode { get; set; }
		public bool ChangeSelectedText { get; set; }
	}
	/// <summary>The view's print preview settings (kept, not used).</summary>
	public class NPreviewManager { }

	public class NViewEventSinkService
	{
		public event NodeEventHandler NodeSelected;
		public event NodeEventHandler NodeDeselected;
		internal void RaiseSelected(INNode node) { if (NodeSelected != null) NodeSelected(new NNodeEventArgs(node)); }
		internal void RaiseDeselected(INNode node) { if (NodeDeselected != null) NodeDeselected(new NNodeEventArgs(node)); }
	}

	public class NBatchDelete
	{
		private readonly NSelection selection;
		internal NBatchDelete(NSelection selection) { this.selection = selection; }
		/// <summary>Whether every selected shape may be deleted (none refuses it by its Protection).</summary>
		public bool CanDelete(bool checkOnly)
		{
			foreach (NShape shape in selection.Nodes)
				if (shape.Protection.Delete || !shape.Abilities.Delete)
					return false;
			return selection.NodesCount > 0;
		}
	}

	public class NSelection
	{
		internal readonly List<NShape> Shapes = new List<NShape>();
		public NSelection() { BatchDelete = new NBatchDelete(this); }
		public NNodeList Nodes
		{
			get
			{
				NNodeList list = new NNodeList();
				foreach (NShape shape in Shapes)
					list.Add(shape);
				return list;
			}
		}
		public int NodesCount { get { return Shapes.Count; } }
		public NBatchDelete BatchDelete { get; private set; }
	}

	public class NMouseInfo { public Point DevicePoint { get; internal set; } }

	public class NTool
	{
		public string Name { get; protected set; }
		public bool Enabled { get; set; }
		public NDrawingView View { get; internal set; }
		public NController Controller { get { return View == null ? null : View.Controller; } }
	}

	public class NToolCollection : List<NTool>
	{
		private readonly NDrawingView view;
		internal NToolCollection(NDrawingView view) { this.view = view; }
		public new void Add(NTool tool) { tool.View = view; base.Add(tool); }
		public NTool GetToolByName(string name) { return Find(t => t.Name == name); }
	}

	public class NController
	{
		public NController(NDrawingView view) { Tools = new NToolCollection(view); MouseInfo = new NMouseInfo(); }
		public NToolCollection Tools { get; private set; }
		public NMouseInfo MouseInfo { get; private set; }
	}

	/// <summary>Shows a context menu for the element under the mouse (the stand-in's own shows none).</summary>
	public class NContextMenuTool : NTool
	{
		public NContextMenuTool() { Name = NDWFR.ToolContextMenu; Enabled = true; }
		public NFilter ContextMenuEditableFilter { get { return null; } }
		/// <summary>The element whose menu is shown: the one hit, else the document.</summary>
		protected INElement DetermineContextMenuElement(INElement hit)
		{
			if (hit != null)
				return hit;
			return View == null ? null : View.Document;
		}
		protected virtual void ShowContextMenu() { }
		internal void Show() { ShowContextMenu(); }
	}

	public class NKeyboardTool : NTool
	{
		public NKeyboardTool() { Name = NDWFR.ToolKeyboard; Enabled = true; DeleteKey = Keys.Delete; }
		public Keys DeleteKey { get; set; }
		/// <summary>The delete key removes the selected shapes from their layers.</summary>
		public bool ProcessKeyDown(KeyEventArgs e)
		{
			if (!Enabled || View == null || e.KeyCode != DeleteKey || !View.Selection.BatchDelete.CanDelete(false))
				return false;
			foreach (NShape shape in View.Selection.Shapes.ToArray())
			{
				View.Deselect(shape);
				NNodeCollection parent = shape.ParentNode as NNodeCollection;
				if (parent != null)
					parent.RemoveChild(shape);
			}
			View.Invalidate();
			return true;
		}
	}

	public class NSelectorTool : NTool
	{
		public NSelectorTool() { Name = NDWFR.ToolSelector; Enabled = true; AllowDrillDown = true; }
		/// <summary>Whether a click selects a shape inside a group rather than the group (the stand-in selects the group).</summary>
		public bool AllowDrillDown { get; set; }
	}

	public class NDrawingView : ScrollableControl
	{
		private NDrawingDocument document;
		private float scale = 1f;
		private Point dragStart;
		private bool dragging;
		private Rectangle? rubberBand;

		public NDrawingView()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
			BackColor = Color.White;
			AutoScroll = true;
			// Ruler visibility is only stored. This stub never paints a ruler, unlike Nevron's
			// drawing view, which draws rulers along its edges when they are visible.
			VerticalRuler = new NVisibleSetting { Visible = true };
			HorizontalRuler = new NVisibleSetting { Visible = true };
			Grid = new NVisibleSetting { Visible = true };
			SnapManager = new NSnapManager();
			GlobalVisibility = new NGlobalVisibility();
			TrackersAppearance = new NTrackersAppearance();
			TrackersManager = new NTrackersManager();
			InteractiveAppearance = new NInteractiveAppearance();
			Selection = new NSelection();
			EventSinkService = new NViewEventSinkService();
			Controller = new NController(this);
			Controller.Tools.Add(new NSelectorTool());
			Controller.Tools.Add(new NKeyboardTool());
			Controller.Tools.Add(new NContextMenuTool());
		}

		public NBinaryState DesignTimeState { get; set; }
		public NVisibleSetting VerticalRuler { get; private set; }
		public NVisibleSetting HorizontalRuler { get; private set; }
		public NVisibleSetting Grid { get; private set; }
		public NSnapManager SnapManager { get; private set; }
		public NGlobalVisibility GlobalVisibility { get; private set; }
		public NTrackersAppearance TrackersAppearance { get; private set; }
		public NTrackersManager TrackersManager { get; private set; }
		public NInteractiveAppearance InteractiveAppearance { get; private set; }
		public NSelection Selection { get; private set; }
		public NViewEventSinkService EventSinkService { get; private set; }
		public NController Controller { get; private set; }
		public NPreviewManager PreviewManager { get; set; }

		public NDrawingDocument Document
		{
			get { return document; }
			set
			{
				if (document != null)
				{
					document.Views.Remove(this);
					document.EventSinkService.DocumentModified -= OnDocumentModified;
				}
				Selection.Shapes.Clear();
				document = value;
				if (document != null)
				{
					document.Views.Add(this);
					document.EventSinkService.DocumentModified += OnDocumentModified;
				}
				UpdateScrollSize();
				Invalidate();
			}
		}

		private void OnDocumentModified(NDocumentEventArgs args)
		{
			UpdateScrollSize();
			Invalidate();
		}

		public float ScaleX { get { return scale; } }

		public void Zoom(float newScale)
		{
			if (document != null)
				newScale = Math.Max(document.Settings.MinZoomFactor, Math.Min(document.Settings.MaxZoomFactor, newScale));
			scale = newScale;
			UpdateScrollSize();
			Invalidate();
		}
		public void ZoomIn() { Zoom(scale + (document == null ? 0.25f : document.Settings.ZoomStep)); }
		public void ZoomOut() { Zoom(scale - (document == null ? 0.25f : document.Settings.ZoomStep)); }

		private void UpdateScrollSize()
		{
			AutoScrollMinSize = document == null ? Size.Empty : new Size((int)(document.Width * scale), (int)(document.Height * scale));
		}

		/// <summary>The document point under a point of the control.</summary>
		private NPointF ToDocument(Point p)
		{
			float x = (p.X - AutoScrollPosition.X) / scale, y = (p.Y - AutoScrollPosition.Y) / scale;
			NRectangleF b = document == null ? NRectangleF.Empty : document.Bounds;
			return new NPointF(x + b.X, y + b.Y);
		}

		public object LastActiveDocumentContentHit(Point devicePoint, int depth, NFilter filter)
		{
			if (document == null)
				return null;
			NShape hit = document.HitTest(ToDocument(PointToClient(devicePoint)));
			return hit != null && (filter == null || filter.Filter(hit)) ? hit : null;
		}

		internal void Select(NShape shape)
		{
			if (Selection.Shapes.Contains(shape))
				return;
			Selection.Shapes.Add(shape);
			EventSinkService.RaiseSelected(shape);
		}

		internal void Deselect(NShape shape)
		{
			if (Selection.Shapes.Remove(shape))
				EventSinkService.RaiseDeselected(shape);
		}

		private void DeselectAll()
		{
			foreach (NShape shape in Selection.Shapes.ToArray())
				Deselect(shape);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (document == null)
				return;
			Graphics g = e.Graphics;
			g.TranslateTransform(AutoScrollPosition.X, AutoScrollPosition.Y);
			g.ScaleTransform(scale, scale);
			if (Grid.Visible)
				using (Pen pen = new Pen(Color.Gainsboro))
				{
					// The grid here is a fixed 10-unit square in document coordinates, and the
					// grid snap in OnMouseUp uses the same 10. Nevron takes the grid's cell size
					// from the view's grid settings.
					for (float x = 0; x < document.Width; x += 10)
						g.DrawLine(pen, x, 0, x, document.Height);
					for (float y = 0; y < document.Height; y += 10)
						g.DrawLine(pen, 0, y, document.Width, y);
				}
			document.Paint(g);
			NHandlesStyle handles = TrackersAppearance.RotatedBoundsHandlesStyle;
			using (Pen pen = new Pen(handles.BorderColor))
			using (Brush brush = new SolidBrush(handles.FillColor))
				foreach (NShape shape in Selection.Shapes)
				{
					RectangleF r = shape.Bounds.ToRectangleF();
					r.Offset(-document.Bounds.X, -document.Bounds.Y);
					g.DrawRectangle(pen, r.X, r.Y, r.Width, r.Height);
					if (handles.Shape == HandleShape.None)
						continue;
					// Only the four corner handles are drawn, and no handle can be dragged to
					// resize or rotate. Nevron's trackers also show edge handles and let the user
					// resize and rotate shapes.
					foreach (PointF corner in new PointF[] { r.Location, new PointF(r.Right, r.Y), new PointF(r.Right, r.Bottom), new PointF(r.X, r.Bottom) })
					{
						RectangleF h = new RectangleF(corner.X - handles.Size.Width / 2, corner.Y - handles.Size.Height / 2, handles.Size.Width, handles.Size.Height);
						g.FillRectangle(brush, h);
						g.DrawRectangle(pen, h.X, h.Y, h.Width, h.Height);
					}
				}
			g.ResetTransform();
			if (rubberBand.HasValue)
				using (Pen pen = TrackersAppearance.RubberBandStrokeStyle.CreatePen())
					g.DrawRectangle(pen, rubberBand.Value);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			Focus();
			Controller.MouseInfo.DevicePoint = PointToScreen(e.Location);
			if (document == null)
				return;
			NShape hit = document.HitTest(ToDocument(e.Location));
			if (e.Button == MouseButtons.Right)
			{
				NContextMenuTool menuTool = Controller.Tools.GetToolByName(NDWFR.ToolContextMenu) as NContextMenuTool;
				if (menuTool != null && menuTool.Enabled)
					menuTool.Show();
				return;
			}
			if (e.Button != MouseButtons.Left)
				return;
			for (INNode node = hit == null ? null : hit.HitTestDeep(ToDocument(e.Location)); node != null; node = node.ParentNode)
				if (node is NShape && ((NShape)node).OnClick())
				{
					Invalidate();
					return;
				}
			if (hit == null)
			{
				if ((ModifierKeys & Keys.Control) == 0)
					DeselectAll();
				rubberBand = new Rectangle(e.Location, Size.Empty);
			}
			else
			{
				if ((ModifierKeys & Keys.Control) == 0 && !Selection.Shapes.Contains(hit))
					DeselectAll();
				Select(hit);
				dragging = true;
			}
			dragStart = e.Location;
			Invalidate();
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (dragging)
			{
				float dx = (e.X - dragStart.X) / scale, dy = (e.Y - dragStart.Y) / scale;
				if (dx == 0 && dy == 0)
					return;
				// Only 2D shapes move with the drag, so selected 1D shapes stay where they are. In
				// Nevron, dragging a selection also moves its 1D shapes.
				foreach (NShape shape in Selection.Shapes)
					if (shape.ShapeType == ShapeType.Shape2D && !shape.Protection.Move)
						shape.Translate(dx, dy);
				dragStart = e.Location;
				Invalidate();
			}
			else if (rubberBand.HasValue)
			{
				rubberBand = Rectangle.FromLTRB(Math.Min(dragStart.X, e.X), Math.Min(dragStart.Y, e.Y), Math.Max(dragStart.X, e.X), Math.Max(dragStart.Y, e.Y));
				Invalidate();
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			// Snapping happens once, on release, and only to the 10-unit grid; SnapTo.Rulers is
			// ignored. Nevron snaps while the shapes are being dragged and can snap to rulers as
			// well.
			if (dragging && SnapManager.SnapTo.Grid)
				foreach (NShape shape in Selection.Shapes)
					if (shape.ShapeType == ShapeType.Shape2D)
						shape.Location = new NPointF((float)Math.Round(shape.Location.X / 10) * 10, (float)Math.Round(shape.Location.Y / 10) * 10);
			dragging = false;
			if (rubberBand.HasValue && document != null)
			{
				Rectangle band = rubberBand.Value;
				NPointF a = ToDocument(band.Location), b = ToDocument(new Point(band.Right, band.Bottom));
				NRectangleF area = new NRectangleF(a.X, a.Y, b.X - a.X, b.Y - a.Y);
				foreach (NLayer layer in document.Layers)
					foreach (INNode node in layer)
					{
						NShape shape = node as NShape;
						// Only visible 2D shapes that lie wholly inside the band are selected, so
						// 1D shapes are never picked this way. Nevron's rubber band also selects
						// enclosed 1D shapes.
						if (shape != null && shape.Visible && shape.ShapeType == ShapeType.Shape2D && area.Contains(shape.Bounds.Location) && area.Contains(new NPointF(shape.Bounds.Right, shape.Bounds.Bottom)))
							Select(shape);
					}
				rubberBand = null;
			}
			Invalidate();
		}

		protected override bool IsInputKey(Keys keyData) { return (keyData & Keys.KeyCode) == Keys.Delete || base.IsInputKey(keyData); }

		protected override void OnKeyDown(KeyEventArgs e)
		{
			base.OnKeyDown(e);
			NKeyboardTool keyboard = Controller.Tools.GetToolByName(NDWFR.ToolKeyboard) as NKeyboardTool;
			if (keyboard != null && keyboard.ProcessKeyDown(e))
				e.Handled = true;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			if (document != null)
			{
				NNodeMouseEventArgs args = new NNodeMouseEventArgs(document.HitTest(ToDocument(e.Location)), e);
				document.EventSinkService.RaiseNodeMouseWheel(args);
				if (args.Handled)
					return;
			}
			base.OnMouseWheel(e);
		}

		protected override void OnDragEnter(DragEventArgs e)
		{
			base.OnDragEnter(e);
			// Only the drag effect is set. Nothing here handles the drop, so dropped data never
			// reaches the document, unlike Nevron, which adds the shapes that a matching adaptor
			// builds from the data.
			if (document != null && document.DataObjectAdaptors.Exists(a => a.CanAdapt(e.Data)))
				e.Effect = DragDropEffects.Copy;
		}
	}
}
