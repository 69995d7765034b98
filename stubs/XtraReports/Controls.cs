// Stand-in for DevExpress.XtraReports.UI: the report (XtraReportBase, XtraReport), its bands (page/report headers
// and footers, detail, group headers) and controls (XRControl and the label, line and picture box kinds). A control
// is a component with bounds in report units (1/100 inch), appearance, a parent and children, change events, and a
// brick that draws it on the design surface. Only the members the report editor (032, 099) calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using DevExpress.XtraPrinting;
using DevExpress.XtraReports.UserDesigner;

namespace DevExpress.XtraReports
{
    /// <summary>Names the designer class of a report control: a type, or a type name with its assembly.</summary>
    [AttributeUsage(AttributeTargets.Class, Inherited = true)]
    public class XRDesignerAttribute : Attribute
    {
        public XRDesignerAttribute(Type designerType) { DesignerTypeName = designerType.AssemblyQualifiedName; }
        public XRDesignerAttribute(string designerTypeName) { DesignerTypeName = designerTypeName; }
        public string DesignerTypeName { get; private set; }
    }
}

namespace DevExpress.XtraReports.JalnoraHooks
{
    /// <summary>Reads a control or band back from a stream of its saved layout.</summary>
    public interface ILayoutSerializationService
    {
        DevExpress.XtraReports.UI.XRControl FromStreamInternal(Stream stream, string name);
    }
}

namespace DevExpress.XtraReports.UI
{
    public enum LineDirection { Horizontal, Vertical, Slant, BackSlant }

    public enum BandKind { TopMargin, ReportHeader, PageHeader, GroupHeader, Detail, GroupFooter, ReportFooter, PageFooter, BottomMargin }

    public class ChangeEventArgs : EventArgs
    {
        public ChangeEventArgs(string propName, object oldValue, object newValue)
        {
            PropName = propName; OldValue = oldValue; NewValue = newValue;
        }
        public string PropName { get; private set; }
        public object OldValue { get; private set; }
        public object NewValue { get; private set; }
    }

    public delegate void ChangeEventHandler(object sender, ChangeEventArgs e);

    public class BandEventArgs : EventArgs
    {
        public BandEventArgs(Band band) { Band = band; }
        public Band Band { get; private set; }
    }

    public delegate void BandEventHandler(object sender, BandEventArgs e);

    /// <summary>A report element: bounds in report units, appearance, parent and child controls.</summary>
    [ToolboxItem(true)]
    public class XRControl : Component, IBrickOwner
    {
        private string name;
        private string text = string.Empty;
        private Rectangle bounds = new Rectangle(0, 0, 100, 25);
        private XRControl parent;
        private XRControlCollection controls;

        public XRControl()
        {
            Visible = true;
            ForeColor = Color.Black;
            BackColor = Color.Transparent;
            BorderColor = Color.Black;
            BorderWidth = 1;
            Font = new Font("Times New Roman", 9.75f);
            TextAlignment = TextAlignment.TopLeft;
            WordWrap = true;
        }

        /// <summary>
        /// Fixed at GraphicsDpi.HundredthsOfAnInch, which is 100 units per inch, in this stub; in
        /// DevExpress a control's Dpi follows its report's measurement unit instead.
        /// </summary>
        public float Dpi { get { return GraphicsDpi.HundredthsOfAnInch; } }

        public string Name
        {
            get { return Site != null ? Site.Name : name; }
            set
            {
                if (Site != null) Site.Name = value;
                name = value;
            }
        }

        public virtual string Text
        {
            get { return text; }
            set
            {
                if (text == value) return;
                text = value ?? string.Empty;
                if (TextChanged != null) TextChanged(this, EventArgs.Empty);
                Invalidate();
            }
        }

        public object Tag { get; set; }
        public bool Visible { get; set; }
        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BorderColor { get; set; }
        public BorderSide Borders { get; set; }
        public int BorderWidth { get; set; }
        public Font Font { get; set; }
        public PaddingInfo Padding { get; set; }
        public TextAlignment TextAlignment { get; set; }
        public bool WordWrap { get; set; }

        public Rectangle Bounds
        {
            get { return bounds; }
            set { SetBounds(value); }
        }

        public Point Location
        {
            get { return bounds.Location; }
            set { SetBounds(new Rectangle(value, bounds.Size)); }
        }

        public Size Size
        {
            get { return bounds.Size; }
            set { SetBounds(new Rectangle(bounds.Location, value)); }
        }

        public int Left { get { return bounds.X; } set { Location = new Point(value, bounds.Y); } }
        public int Top { get { return bounds.Y; } set { Location = new Point(bounds.X, value); } }
        public virtual int Width { get { return bounds.Width; } set { Size = new Size(value, bounds.Height); } }
        public virtual int Height { get { return bounds.Height; } set { Size = new Size(bounds.Width, value); } }
        public int Right { get { return bounds.Right; } }
        public int Bottom { get { return bounds.Bottom; } }

        protected virtual int GetMinimumWidth() { return 2; }
        protected virtual int GetMinimumHeight() { return 2; }

        private void SetBounds(Rectangle value)
        {
            value.Width = Math.Max(value.Width, GetMinimumWidth());
            value.Height = Math.Max(value.Height, GetMinimumHeight());
            Rectangle old = bounds;
            if (old == value) return;
            bounds = value;
            if (parent is Band) ((Band)parent).FitControls();
            if (old.Location != value.Location && LocationChanged != null)
                LocationChanged(this, new ChangeEventArgs("Location", (PointF)old.Location, (PointF)value.Location));
            if (old.Size != value.Size)
            {
                if (SizeChanged != null)
                    SizeChanged(this, new ChangeEventArgs("Size", (SizeF)old.Size, (SizeF)value.Size));
                OnSizeChanged(old.Size);
            }
            Invalidate();
        }

        protected virtual void OnSizeChanged(Size oldSize) { }

        public XRControl Parent { get { return parent; } }

        /// <summary>Sets the parent; the control collections call it when a control is added or removed.</summary>
        protected virtual void SetParent(XRControl value)
        {
            XRControl old = parent;
            parent = value;
            if (value is Band) ((Band)value).FitControls();
            if (old != value && ParentChanged != null)
                ParentChanged(this, new ChangeEventArgs("Parent", old, value));
        }

        internal void SetParentInternal(XRControl value) { SetParent(value); }

        public XRControlCollection Controls
        {
            get
            {
                if (controls == null) controls = new XRControlCollection(this);
                return controls;
            }
        }

        public bool HasChildren { get { return controls != null && controls.Count > 0; } }

        public XtraReportBase Report
        {
            get
            {
                for (XRControl c = parent; c != null; c = c.Parent)
                    if (c is XtraReportBase) return (XtraReportBase)c;
                return null;
            }
        }

        /// <summary>The report at the top of the parent chain (or this control).</summary>
        public XtraReportBase RootReport
        {
            get
            {
                XtraReportBase root = this as XtraReportBase;
                for (XRControl c = parent; c != null; c = c.Parent)
                    if (c is XtraReportBase) root = (XtraReportBase)c;
                return root;
            }
        }

        public void BringToFront()
        {
            if (parent != null) parent.Controls.SetChildIndex(this, parent.Controls.Count - 1);
        }

        public void SendToBack()
        {
            if (parent != null) parent.Controls.SetChildIndex(this, 0);
        }

        public new object GetService(Type service) { return base.GetService(service); }

        public event ChangeEventHandler ParentChanged;
        public event ChangeEventHandler LocationChanged;
        public event ChangeEventHandler SizeChanged;
        public event EventHandler TextChanged;

        /// <summary>The brick that draws this control; the default draws back colour and borders.</summary>
        protected virtual VisualBrick CreateBrick(VisualBrick[] childrenBricks)
        {
            return new VisualBrick(this);
        }

        internal VisualBrick CreateBrickInternal() { return CreateBrick(new VisualBrick[0]); }

        /// <summary>Writes the control's layout to a stream (the clipboard and the layout files use it).</summary>
        protected virtual void SaveLayoutInternal(Stream stream) { }

        /// <summary>
        /// Empty in this stub, as is SaveLayoutInternal above, so SaveLayout writes nothing and
        /// LoadLayout reads nothing and leaves the control as it was; DevExpress's
        /// XtraReport.SaveLayout and LoadLayout write and rebuild the report's definition.
        /// </summary>
        protected virtual void LoadLayoutInternal(Stream stream) { }

        public void SaveLayout(Stream stream) { SaveLayoutInternal(stream); }

        public void LoadLayout(Stream stream) { LoadLayoutInternal(stream); }

        /// <summary>Asks the design surface showing this control to draw again.</summary>
        protected void Invalidate()
        {
            XtraReportBase root = RootReport;
            if (root != null) root.RaiseInvalidated();
        }
    }

    /// <summary>The child controls of a control, in drawing order (last on top).</summary>
    public class XRControlCollection : IEnumerable
    {
        private readonly XRControl owner;
        private readonly List<XRControl> list = new List<XRControl>();

        public XRControlCollection(XRControl owner) { this.owner = owner; }

        public int Count { get { return list.Count; } }
        public XRControl this[int index] { get { return list[index]; } }
        public int IndexOf(XRControl control) { return list.IndexOf(control); }
        public bool Contains(XRControl control) { return list.Contains(control); }

        public void Add(XRControl control)
        {
            if (control == null || list.Contains(control)) return;
            XtraReportBase root = owner.RootReport;
            // The report's designer may refuse the control (it throws): then the control is not added.
            if (root != null) root.OnControlAdding(owner, control);
            if (control.Parent != null && control.Parent != owner)
                control.Parent.Controls.Remove(control);
            list.Add(control);
            control.SetParentInternal(owner);
            if (root != null) root.RaiseInvalidated();
        }

        public void AddRange(XRControl[] controls)
        {
            foreach (XRControl c in controls) Add(c);
        }

        public void Remove(XRControl control)
        {
            if (!list.Remove(control)) return;
            if (control.Parent == owner) control.SetParentInternal(null);
            XtraReportBase root = owner.RootReport;
            if (root != null) root.RaiseInvalidated();
        }

        public void Clear()
        {
            foreach (XRControl c in list.ToArray()) Remove(c);
        }

        public void SetChildIndex(XRControl control, int index)
        {
            if (!list.Remove(control)) return;
            index = Math.Max(0, Math.Min(index, list.Count));
            list.Insert(index, control);
        }

        public IEnumerator GetEnumerator() { return list.ToArray().GetEnumerator(); }
    }

    public class XRLabel : XRControl
    {
        protected override VisualBrick CreateBrick(VisualBrick[] childrenBricks) { return new LabelBrick(this); }
    }

    public class XRLine : XRControl
    {
        public XRLine() { LineWidth = 1; LineDirection = LineDirection.Horizontal; }
        public int LineWidth { get; set; }
        public LineDirection LineDirection { get; set; }
        protected override VisualBrick CreateBrick(VisualBrick[] childrenBricks) { return new LineBrick(this); }
    }

    public class XRPictureBox : XRControl
    {
        public Image Image { get; set; }
        public ImageSizeMode Sizing { get; set; }
        protected override VisualBrick CreateBrick(VisualBrick[] childrenBricks) { return new ImageBrick(this); }
    }

    /// <summary>A horizontal strip of the report holding controls; its height is its only size, and it is at least
    /// as tall as its controls reach (it grows when one is added or moved below its bottom).</summary>
    public abstract class Band : XRControl
    {
        protected Band() { Height = 100; }
        public abstract BandKind BandKind { get; }

        protected override int GetMinimumHeight()
        {
            int height = base.GetMinimumHeight();
            foreach (XRControl control in Controls) height = Math.Max(height, control.Bottom);
            return height;
        }

        internal void FitControls()
        {
            if (Height < GetMinimumHeight()) Height = GetMinimumHeight();
        }

        protected override void OnSizeChanged(Size oldSize)
        {
            if (oldSize.Height != Height && Parent is XtraReportBase)
                ((XtraReportBase)Parent).RaiseBandHeightChanged(this);
        }
    }

    public abstract class GroupBand : Band
    {
        public int Level { get; set; }
    }

    public class GroupHeaderBand : GroupBand { public override BandKind BandKind { get { return BandKind.GroupHeader; } } }
    public class GroupFooterBand : GroupBand { public override BandKind BandKind { get { return BandKind.GroupFooter; } } }
    public class DetailBand : Band { public override BandKind BandKind { get { return BandKind.Detail; } } }
    public class PageHeaderBand : Band { public override BandKind BandKind { get { return BandKind.PageHeader; } } }
    public class PageFooterBand : Band { public override BandKind BandKind { get { return BandKind.PageFooter; } } }
    public class ReportHeaderBand : Band { public override BandKind BandKind { get { return BandKind.ReportHeader; } } }
    public class ReportFooterBand : Band { public override BandKind BandKind { get { return BandKind.ReportFooter; } } }

    /// <summary>Makes the band of a kind when the designer inserts one.</summary>
    public class BandFactory
    {
        public virtual Band CreateInstance(BandKind bandKind)
        {
            switch (bandKind)
            {
                case BandKind.GroupHeader: return new GroupHeaderBand();
                case BandKind.GroupFooter: return new GroupFooterBand();
                case BandKind.PageHeader: return new PageHeaderBand();
                case BandKind.PageFooter: return new PageFooterBand();
                case BandKind.ReportHeader: return new ReportHeaderBand();
                case BandKind.ReportFooter: return new ReportFooterBand();
                // TopMargin and BottomMargin fall through to here and get a DetailBand, since this
                // stub has no margin band classes; DevExpress creates its own top and bottom
                // margin bands for them.
                default: return new DetailBand();
            }
        }
    }

    /// <summary>A report's bands (the report's child controls that are bands).</summary>
    public class BandCollection : IEnumerable
    {
        private readonly XtraReportBase report;

        internal BandCollection(XtraReportBase report) { this.report = report; }

        private List<Band> Items
        {
            get
            {
                List<Band> bands = new List<Band>();
                foreach (XRControl c in report.Controls)
                    if (c is Band) bands.Add((Band)c);
                return bands;
            }
        }

        public int Count { get { return Items.Count; } }
        public Band this[int index] { get { return Items[index]; } }
        public int IndexOf(Band band) { return Items.IndexOf(band); }

        public void Add(Band band)
        {
            report.Controls.Add(band);
            if (CollectionChanged != null) CollectionChanged(this, new CollectionChangeEventArgs(CollectionChangeAction.Add, band));
        }

        public void Remove(Band band)
        {
            report.Controls.Remove(band);
            if (CollectionChanged != null) CollectionChanged(this, new CollectionChangeEventArgs(CollectionChangeAction.Remove, band));
        }

        public void Clear()
        {
            foreach (Band b in Items) report.Controls.Remove(b);
            if (CollectionChanged != null) CollectionChanged(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, null));
        }

        /// <summary>Moves a band one place up or down among the bands (the report's child order).</summary>
        internal void Move(Band band, int delta)
        {
            List<Band> bands = Items;
            int index = bands.IndexOf(band);
            int target = index + delta;
            if (index < 0 || target < 0 || target >= bands.Count) return;
            report.Controls.SetChildIndex(band, report.Controls.IndexOf(bands[target]));
            if (CollectionChanged != null) CollectionChanged(this, new CollectionChangeEventArgs(CollectionChangeAction.Refresh, band));
        }

        /// <summary>The bands in print order: report header, page header, group headers, detail, footers.</summary>
        public Band[] GetSortedBands()
        {
            List<Band> bands = Items;
            List<Band> sorted = new List<Band>(bands);
            sorted.Sort(delegate (Band a, Band b)
            {
                int c = Order(a.BandKind).CompareTo(Order(b.BandKind));
                return c != 0 ? c : bands.IndexOf(a).CompareTo(bands.IndexOf(b));
            });
            return sorted.ToArray();
        }

        private static int Order(BandKind kind)
        {
            switch (kind)
            {
                case BandKind.PageHeader: return 1;
                case BandKind.ReportHeader: return 0;
                case BandKind.GroupHeader: return 2;
                case BandKind.Detail: return 3;
                case BandKind.GroupFooter: return 4;
                case BandKind.ReportFooter: return 5;
                case BandKind.PageFooter: return 6;
                default: return 7;
            }
        }

        public IEnumerator GetEnumerator() { return Items.GetEnumerator(); }

        public event CollectionChangeEventHandler CollectionChanged;
    }

    /// <summary>A report: its bands, page width and margins, and the design events.</summary>
    public partial class XtraReportBase : Band
    {
        public static BandFactory bandFactory = new BandFactory();

        private BandCollection bands;

        public XtraReportBase()
        {
            PaperKind = PaperKind.Letter;
            PageWidth = 850;
            PageHeight = 1100;
            Margins = new Margins(100, 100, 100, 100);
        }

        public override BandKind BandKind { get { return BandKind.Detail; } }

        public BandCollection Bands
        {
            get
            {
                if (bands == null) bands = new BandCollection(this);
                return bands;
            }
        }

        public static Band CreateBand(BandKind bandKind)
        {
            return bandFactory.CreateInstance(bandKind);
        }

        /// <summary>
        /// PaperKind and the page size are stored apart here, so choosing a PaperKind leaves
        /// PageWidth and PageHeight as they were, while DevExpress sets the page size from the
        /// paper kind.
        /// </summary>
        public PaperKind PaperKind { get; set; }
        public int PageWidth { get; set; }
        public int PageHeight { get; set; }
        public Size PageSize { get { return new Size(PageWidth, PageHeight); } }
        public Margins Margins { get; set; }

        public event DesignerLoadedEventHandler DesignerLoaded;
        public event BandEventHandler BandHeightChanged;

        /// <summary>Raised once the design panel has loaded the report into its designer host.</summary>
        protected virtual void OnDesignerLoaded(DesignerLoadedEventArgs e)
        {
            if (DesignerLoaded != null) DesignerLoaded(this, e);
        }

        internal void RaiseDesignerLoaded(DesignerLoadedEventArgs e) { OnDesignerLoaded(e); }

        protected virtual void OnBandHeightChanged(BandEventArgs e)
        {
            if (BandHeightChanged != null) BandHeightChanged(this, e);
        }

        internal void RaiseBandHeightChanged(Band band) { OnBandHeightChanged(new BandEventArgs(band)); }

        internal event EventHandler Invalidated;
        internal event EventHandler<XRControlEventArgs> ControlAdding;

        internal void RaiseInvalidated()
        {
            if (Invalidated != null) Invalidated(this, EventArgs.Empty);
        }

        internal void OnControlAdding(XRControl parent, XRControl control)
        {
            if (ControlAdding != null) ControlAdding(parent, new XRControlEventArgs(control));
        }
    }

    internal class XRControlEventArgs : EventArgs
    {
        public XRControlEventArgs(XRControl control) { Control = control; }
        public XRControl Control { get; private set; }
    }

    public partial class XtraReport : XtraReportBase
    {
    }
}
