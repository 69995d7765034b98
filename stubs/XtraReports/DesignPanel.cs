// Stand-in for the XtraReports design panel (XRDesignPanel) and its surface: a WinForms panel that opens a report in
// a designer host and draws it (bands one under the other with their captions, each control through its brick, the
// grid, the selection with its handles), selects by click, moves and resizes controls and band heights by dragging
// (snapped to the grid), edits a label's text in place on double click, deletes with the Delete key, zooms
// (Ctrl+wheel through the panel's mouse wheel, the zoom commands), reorders bands and inserts group header bands
// through its menu commands, and reports its state (changed on each component change) and selection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraEditors
{
    /// <summary>A tab control whose pages can be hidden.</summary>
    public class XtraTabControl : TabControl
    {
        /// <summary>
        /// Callers can only count and index pages here: Add is internal, so pages arrive only
        /// through AddPage, while the TabPages collection of DevExpress's XtraTabControl has public
        /// Add, Insert and Remove.
        /// </summary>
        public class TabPages
        {
            private readonly List<XtraTabPage> pages = new List<XtraTabPage>();
            public int Count { get { return pages.Count; } }
            public XtraTabPage this[int index] { get { return pages[index]; } }
            internal void Add(XtraTabPage page) { pages.Add(page); }
        }

        private readonly TabPages pages = new TabPages();

        public TabPages Pages { get { return pages; } }

        /// <summary>
        /// Puts the page both into Pages and into the base WinForms TabControl.TabPages, which is
        /// what shows it; DevExpress's XtraTabControl is not a WinForms TabControl and draws its
        /// own tabs.
        /// </summary>
        internal void AddPage(XtraTabPage page)
        {
            pages.Add(page);
            ((TabControl)this).TabPages.Add(page);
        }
    }

    public class XtraTabPage : TabPage
    {
        /// <summary>
        /// There is no PageVisible property in this stub, so a page can't be hidden as it can with
        /// DevExpress's XtraTabPage.
        /// </summary>
        public XtraTabPage(string text) : base(text) { }
    }
}

namespace DevExpress.XtraReports.Design
{
    /// <summary>The design panel's tabs (here the designer's page only).</summary>
    public class ReportTabControl : XtraTabControl
    {
    }

    /// <summary>The surface that draws the report and takes the mouse and keys.</summary>
    internal class ReportDesignSurface : Control
    {
        private const int CaptionHeight = 18;
        private const int Margin = 10;
        private readonly DevExpress.XtraReports.UserDesigner.XRDesignPanel panel;
        private readonly List<BandViewInfo> bandInfos = new List<BandViewInfo>();
        private Point dragStart;
        private Rectangle dragOriginal;
        private XRControl dragControl;
        private bool resizing;
        private TextBox editor;

        public ReportDesignSurface(DevExpress.XtraReports.UserDesigner.XRDesignPanel panel)
        {
            this.panel = panel;
            DoubleBuffered = true;
            BackColor = SystemColors.AppWorkspace;
            SetStyle(ControlStyles.Selectable, true);
            TabStop = true;
        }

        public static int ToPixels(int reportUnits, float zoom)
        {
            return (int)Math.Round(reportUnits * GraphicsDpi.Pixel / GraphicsDpi.HundredthsOfAnInch * zoom);
        }

        public static int ToReportUnits(int pixels, float zoom)
        {
            return (int)Math.Round(pixels * GraphicsDpi.HundredthsOfAnInch / GraphicsDpi.Pixel / zoom);
        }

        private float Zoom
        {
            get { ZoomService z = panel.GetService(typeof(ZoomService)) as ZoomService; return z == null ? 1f : z.ZoomFactor; }
        }

        private XtraReportBase Report { get { return panel.Report; } }

        private IDesignerHost Host { get { return panel.GetService(typeof(IDesignerHost)) as IDesignerHost; } }

        private ISelectionService Selection { get { return panel.GetService(typeof(ISelectionService)) as ISelectionService; } }

        private int PageWidth
        {
            get { return Report == null ? 0 : Report.PageWidth - Report.Margins.Left - Report.Margins.Right; }
        }

        /// <summary>Lays the bands out one under the other (pixels) and sizes the surface.</summary>
        public void LayoutBands()
        {
            bandInfos.Clear();
            if (Report == null) return;
            float zoom = Zoom;
            int y = Margin;
            int width = ToPixels(PageWidth, zoom);
            foreach (Band band in Report.Bands.GetSortedBands())
            {
                y += CaptionHeight;
                int height = ToPixels(band.Height, zoom);
                bandInfos.Add(new BandViewInfo(band, new Rectangle(Margin, y, width, height), zoom));
                y += height;
            }
            Size = new Size(Math.Max(width + 2 * Margin, Parent == null ? 0 : Parent.ClientSize.Width), Math.Max(y + Margin, Parent == null ? 0 : Parent.ClientSize.Height));
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            ReportDesigner designer = Host == null || Report == null ? null : Host.GetDesigner(Report) as ReportDesigner;
            ICollection selected = Selection == null ? new object[0] : Selection.GetSelectedComponents();
            foreach (BandViewInfo info in bandInfos)
            {
                Rectangle caption = new Rectangle(info.Bounds.X, info.Bounds.Y - CaptionHeight, info.Bounds.Width, CaptionHeight);
                bool bandSelected = new ArrayList(selected).Contains(info.Band);
                g.FillRectangle(bandSelected ? SystemBrushes.Highlight : SystemBrushes.Control, caption);
                TextRenderer.DrawText(g, info.Band.Name + " (" + info.Band.BandKind + ")", Font, caption, bandSelected ? SystemColors.HighlightText : SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left);
                g.FillRectangle(Brushes.White, info.Bounds);
                if (designer != null && designer.DrawGrid && designer.GridSize.Width > 0 && designer.GridSize.Height > 0)
                    DrawGrid(g, info, designer.GridSize);
                foreach (XRControl control in info.Band.Controls)
                {
                    if (!control.Visible) continue;
                    Rectangle r = info.GetControlBounds(control);
                    GraphicsState state = g.Save();
                    try
                    {
                        g.SetClip(info.Bounds);
                        float toDocument = GraphicsDpi.Document / g.DpiX;
                        RectangleF rect = new RectangleF(r.X * toDocument, r.Y * toDocument, r.Width * toDocument, r.Height * toDocument);
                        control.CreateBrickInternal().DrawOn(new GdiGraphics(g), rect, info.Bounds);
                    }
                    catch (Exception ex)
                    {
                        System.Diagnostics.Trace.WriteLine("XtraReports stand-in: drawing " + control.Name + " failed: " + ex.Message);
                    }
                    finally
                    {
                        g.Restore(state);
                    }
                    if (new ArrayList(selected).Contains(control))
                        DrawSelection(g, r);
                }
                g.DrawRectangle(SystemPens.ControlDark, info.Bounds);
            }
        }

        private static void DrawGrid(Graphics g, BandViewInfo info, Size grid)
        {
            int stepX = ToPixels(grid.Width, info.Zoom), stepY = ToPixels(grid.Height, info.Zoom);
            if (stepX < 4 || stepY < 4) return;
            for (int x = info.Bounds.X; x < info.Bounds.Right; x += stepX)
                for (int y = info.Bounds.Y; y < info.Bounds.Bottom; y += stepY)
                    g.FillRectangle(Brushes.LightGray, x, y, 1, 1);
        }

        private static void DrawSelection(Graphics g, Rectangle r)
        {
            using (Pen pen = new Pen(Color.DimGray) { DashStyle = DashStyle.Dot })
                g.DrawRectangle(pen, r);
            foreach (Point p in new[] { r.Location, new Point(r.Right, r.Y), new Point(r.X, r.Bottom), new Point(r.Right, r.Bottom) })
            {
                g.FillRectangle(Brushes.White, p.X - 3, p.Y - 3, 6, 6);
                g.DrawRectangle(Pens.Black, p.X - 3, p.Y - 3, 6, 6);
            }
        }

        /// <summary>The band and control (or null) at a surface point; the top-most control wins.</summary>
        private XRControl HitTest(Point pt, out BandViewInfo bandInfo)
        {
            bandInfo = null;
            foreach (BandViewInfo info in bandInfos)
            {
                Rectangle caption = new Rectangle(info.Bounds.X, info.Bounds.Y - CaptionHeight, info.Bounds.Width, CaptionHeight);
                if (caption.Contains(pt)) { bandInfo = info; return info.Band; }
                Rectangle area = info.Bounds;
                area.Height += 3;
                if (!area.Contains(pt)) continue;
                bandInfo = info;
                ArrayList children = new ArrayList();
                foreach (XRControl c in info.Band.Controls) children.Add(c);
                for (int i = children.Count - 1; i >= 0; i--)
                {
                    XRControl control = (XRControl)children[i];
                    if (!control.Visible) continue;
                    XRControlDesigner designer = Host == null ? null : Host.GetDesigner(control) as XRControlDesigner;
                    bool hit = designer != null ? designer.ContainsPoint(pt, info) : info.GetControlBounds(control).Contains(pt);
                    if (hit) return control;
                }
                return info.Band;
            }
            return Report;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            CommitEdit();
            BandViewInfo info;
            XRControl hit = HitTest(e.Location, out info);
            if (Selection != null && hit != null)
            {
                bool add = (ModifierKeys & (Keys.Control | Keys.Shift)) != 0;
                if (add || !Selection.GetComponentSelected(hit))
                    Selection.SetSelectedComponents(new object[] { hit }, add ? SelectionTypes.Toggle : SelectionTypes.Replace);
            }
            if (e.Button == MouseButtons.Right)
            {
                IMenuCommandService menus = panel.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
                if (menus != null)
                {
                    Point screen = PointToScreen(e.Location);
                    menus.ShowContextMenu(MenuCommands.SelectionMenu, screen.X, screen.Y);
                }
                return;
            }
            dragControl = null;
            if (hit == null || hit == Report || info == null) return;
            Rectangle bounds = hit is Band ? info.Bounds : info.GetControlBounds(hit);
            resizing = Math.Abs(e.X - bounds.Right) <= 4 && Math.Abs(e.Y - bounds.Bottom) <= 4 || hit is Band && Math.Abs(e.Y - bounds.Bottom) <= 4;
            if (hit is Band && !resizing) return;
            dragControl = hit;
            dragStart = e.Location;
            dragOriginal = hit.Bounds;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (dragControl == null || e.Button != MouseButtons.Left) return;
            float zoom = Zoom;
            int dx = ToReportUnits(e.X - dragStart.X, zoom), dy = ToReportUnits(e.Y - dragStart.Y, zoom);
            Rectangle r = dragOriginal;
            if (resizing)
                r.Size = new Size(Math.Max(2, Snap(r.Width + dx, true)), Math.Max(2, Snap(r.Height + dy, false)));
            else
                r.Location = new Point(Snap(r.X + dx, true), Snap(r.Y + dy, false));
            if (r != dragControl.Bounds)
            {
                dragControl.Bounds = r;
                if (dragControl is Band) LayoutBands();
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (dragControl != null && dragControl.Bounds != dragOriginal)
            {
                IComponentChangeService changes = panel.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                if (changes != null)
                    changes.OnComponentChanged(dragControl, TypeDescriptor.GetProperties(dragControl)[resizing ? "Size" : "Location"], dragOriginal, dragControl.Bounds);
            }
            dragControl = null;
        }

        private int Snap(int value, bool horizontal)
        {
            ReportDesigner designer = Host == null || Report == null ? null : Host.GetDesigner(Report) as ReportDesigner;
            if (designer == null || !designer.SnapToGrid) return value;
            int step = horizontal ? designer.GridSize.Width : designer.GridSize.Height;
            return step <= 0 ? value : (int)Math.Round((double)value / step) * step;
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            BandViewInfo info;
            XRControl hit = HitTest(e.Location, out info);
            XRControlDesigner designer = hit == null || Host == null ? null : Host.GetDesigner(hit) as XRControlDesigner;
            if (designer == null || !designer.CanEditInPlace || info == null || hit is Band) return;
            editor = new TextBox { Bounds = info.GetControlBounds(hit), Text = hit.Text, Tag = hit, Multiline = hit.WordWrap };
            editor.KeyDown += delegate (object s, KeyEventArgs k)
            {
                if (k.KeyCode == Keys.Enter && !k.Shift) { CommitEdit(); k.Handled = true; }
                else if (k.KeyCode == Keys.Escape) { CancelEdit(); k.Handled = true; }
            };
            editor.Leave += delegate { CommitEdit(); };
            XRTextControlDesigner textDesigner = designer as XRTextControlDesigner;
            if (textDesigner != null) textDesigner.IsInplaceEditingMode = true;
            Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        /// <summary>Writes the in-place editor's text to its control.</summary>
        public void CommitEdit()
        {
            TextBox box = editor;
            if (box == null) return;
            editor = null;
            XRControl control = (XRControl)box.Tag;
            EndInplaceEditing(control);
            string old = control.Text;
            if (old != box.Text)
            {
                control.Text = box.Text;
                IComponentChangeService changes = panel.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
                if (changes != null) changes.OnComponentChanged(control, TypeDescriptor.GetProperties(control)["Text"], old, control.Text);
            }
            Controls.Remove(box);
            box.Dispose();
            Invalidate();
        }

        private void CancelEdit()
        {
            TextBox box = editor;
            if (box == null) return;
            editor = null;
            EndInplaceEditing((XRControl)box.Tag);
            Controls.Remove(box);
            box.Dispose();
        }

        private void EndInplaceEditing(XRControl control)
        {
            XRTextControlDesigner textDesigner = Host == null ? null : Host.GetDesigner(control) as XRTextControlDesigner;
            if (textDesigner != null) textDesigner.IsInplaceEditingMode = false;
        }

        protected override bool IsInputKey(Keys keyData)
        {
            return keyData == Keys.Delete || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.KeyCode == Keys.Delete)
            {
                IMenuCommandService menus = panel.GetService(typeof(IMenuCommandService)) as IMenuCommandService;
                if (menus != null) menus.GlobalInvoke(StandardCommands.Delete);
                e.Handled = true;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            panel.OnSurfaceMouseWheel(e);
        }
    }
}

namespace DevExpress.XtraReports.UserDesigner
{
    /// <summary>The report designer panel: opens a report in a designer host and shows it on its surface.</summary>
    public class XRDesignPanel : Panel, ISupportInitialize, IServiceProvider
    {
        private readonly ServiceContainer services = new ServiceContainer();
        private readonly ReportTabControl tabs = new ReportTabControl();
        private readonly ReportDesignSurface surface;
        private readonly ZoomService zoom = new ZoomService();
        private DesignerHost host;
        private ReportState reportState = ReportState.None;

        public XRDesignPanel()
        {
            surface = new ReportDesignSurface(this);
            XtraTabPage designer = new XtraTabPage("Designer") { AutoScroll = true };
            designer.Controls.Add(surface);
            designer.Resize += delegate { surface.LayoutBands(); };
            tabs.AddPage(designer);
            tabs.Dock = DockStyle.Fill;
            Controls.Add(tabs);
            services.AddService(typeof(ZoomService), zoom);
            MenuCommandService menus = new MenuCommandService(this);
            services.AddService(typeof(IMenuCommandService), menus);
            AddCommands(menus);
            zoom.ZoomChanged += delegate { surface.LayoutBands(); };
        }

        public XtraReport Report { get; private set; }

        public ReportState ReportState
        {
            get { return reportState; }
            set
            {
                if (reportState == value) return;
                reportState = value;
                if (ReportStateChanged != null) ReportStateChanged(this, new ReportStateEventArgs(value));
            }
        }

        public event ReportStateEventHandler ReportStateChanged;
        public event EventHandler SelectionChanged;

        public void BeginInit() { }
        public void EndInit() { }

        /// <summary>Loads the report and its bands and controls into a new designer host.</summary>
        public void OpenReport(XtraReport report)
        {
            CloseReport();
            Report = report;
            host = new DesignerHost(this);
            host.Loading = true;
            host.Add(report, report.Name ?? report.GetType().Name);
            host.Loading = false;
            report.Invalidated += OnReportInvalidated;
            report.ControlAdding += OnReportControlAdding;
            host.ComponentChanged += delegate { ReportState = ReportState.Changed; surface.Invalidate(); };
            host.ComponentAdded += delegate { if (!host.Loading) ReportState = ReportState.Changed; };
            host.ComponentRemoved += delegate { ReportState = ReportState.Changed; };
            host.SelectionChanged += delegate { surface.Invalidate(); if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty); };
            reportState = ReportState.Opened;
            report.RaiseDesignerLoaded(new DesignerLoadedEventArgs(host));
            host.RaiseLoadComplete();
            surface.LayoutBands();
        }

        public void CloseReport()
        {
            if (Report == null) return;
            Report.Invalidated -= OnReportInvalidated;
            Report.ControlAdding -= OnReportControlAdding;
            host = null;
            Report = null;
            reportState = ReportState.None;
        }

        private void OnReportInvalidated(object sender, EventArgs e)
        {
            surface.LayoutBands();
        }

        /// <summary>A control being added to a sited control (the sender) joins the designer host first; a
        /// ComponentAdding handler that throws keeps it out.</summary>
        private void OnReportControlAdding(object sender, XRControlEventArgs e)
        {
            XRControl parent = (XRControl)sender;
            if (host != null && e.Control.Site == null && parent.Site != null)
                host.Add(e.Control);
        }

        public object[] GetSelectedComponents()
        {
            ISelectionService selection = GetService(typeof(ISelectionService)) as ISelectionService;
            if (selection == null) return new object[0];
            ICollection selected = selection.GetSelectedComponents();
            object[] result = new object[selected.Count];
            selected.CopyTo(result, 0);
            return result;
        }

        public new object GetService(Type serviceType)
        {
            object service = services.GetService(serviceType);
            if (service == null && host != null && serviceType != typeof(IServiceContainer))
                service = host.Services.GetService(serviceType);
            return service;
        }

        object IServiceProvider.GetService(Type serviceType) { return GetService(serviceType); }

        public void AddService(Type serviceType, object serviceInstance)
        {
            services.RemoveService(serviceType);
            services.AddService(serviceType, serviceInstance);
        }

        public void RemoveService(Type serviceType)
        {
            services.RemoveService(serviceType);
        }

        internal void OnSurfaceMouseWheel(MouseEventArgs e)
        {
            OnMouseWheel(e);
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            HandledMouseEventArgs he = e as HandledMouseEventArgs;
            if (he != null && he.Handled) return;
            if ((ModifierKeys & Keys.Control) != 0 && e.Delta != 0)
                zoom.ZoomFactor = zoom.ZoomFactor + (e.Delta > 0 ? 0.25f : -0.25f);
            else
                base.OnMouseWheel(e);
        }

        #region Commands
        private void AddCommands(MenuCommandService menus)
        {
            menus.AddCommand(new MenuCommand(delegate { DeleteSelection(); }, StandardCommands.Delete));
            menus.AddCommand(new MenuCommand(delegate { zoom.ZoomFactor += 0.25f; }, Commands.ZoomCommands.ZoomIn));
            menus.AddCommand(new MenuCommand(delegate { zoom.ZoomFactor -= 0.25f; }, Commands.ZoomCommands.ZoomOut));
            menus.AddCommand(new ParameterCommand(delegate (object p) { if (p is float) zoom.ZoomFactor = (float)p; }, Commands.ZoomCommands.Zoom));
            menus.AddCommand(new MenuCommand(delegate { MoveBand(-1); }, Commands.ReorderBandsCommands.MoveUp));
            menus.AddCommand(new MenuCommand(delegate { MoveBand(1); }, Commands.ReorderBandsCommands.MoveDown));
            menus.AddCommand(new MenuCommand(delegate { InsertGroupHeader(); }, Commands.BandCommands.InsertGroupHeaderBand));
            menus.AddCommand(new MenuCommand(delegate { Reorder(true); }, StandardCommands.BringToFront));
            menus.AddCommand(new MenuCommand(delegate { Reorder(false); }, StandardCommands.SendToBack));
        }

        /// <summary>A menu command whose Invoke(parameter) hands the first of the parameters on.</summary>
        private class ParameterCommand : MenuCommand
        {
            private readonly Action<object> action;
            public ParameterCommand(Action<object> action, CommandID id) : base(null, id) { this.action = action; }
            public override void Invoke(object arg)
            {
                object[] args = arg as object[];
                action(args != null && args.Length > 0 ? args[0] : arg);
            }
            public override void Invoke() { action(null); }
        }

        private void DeleteSelection()
        {
            if (host == null) return;
            foreach (object o in GetSelectedComponents())
            {
                XRControl control = o as XRControl;
                if (control == null || control is XtraReportBase) continue;
                if (control is Band) Report.Bands.Remove((Band)control);
                host.Remove(control);
                if (control.Parent != null) control.Parent.Controls.Remove(control);
            }
            host.SetSelectedComponents(new object[] { Report });
            surface.LayoutBands();
        }

        private Band SelectedBand
        {
            get
            {
                ISelectionService selection = GetService(typeof(ISelectionService)) as ISelectionService;
                for (XRControl c = selection == null ? null : selection.PrimarySelection as XRControl; c != null; c = c.Parent)
                    if (c is Band && !(c is XtraReportBase)) return (Band)c;
                return null;
            }
        }

        private void MoveBand(int delta)
        {
            Band band = SelectedBand;
            if (band == null || Report == null) return;
            Report.Bands.Move(band, delta);
            host.OnComponentChanged(band, TypeDescriptor.GetProperties(band)["Index"], null, null);
            surface.LayoutBands();
        }

        private void InsertGroupHeader()
        {
            if (Report == null) return;
            Band band = XtraReportBase.CreateBand(BandKind.GroupHeader);
            Report.Bands.Add(band);
            ReportDesigner.AddToContainer(host, band);
            host.SetSelectedComponents(new object[] { band });
        }

        private void Reorder(bool toFront)
        {
            foreach (object o in GetSelectedComponents())
            {
                XRControl control = o as XRControl;
                if (control == null || control is Band) continue;
                if (toFront) control.BringToFront(); else control.SendToBack();
                host.OnComponentChanged(control, null, null, null);
            }
        }
        #endregion
    }
}
