// Stand-in for DevExpress.XtraReports.Design and UserDesigner: the designers of the report, its bands and controls
// (grid, snapping, moving a control into a band, in-place editing), the zoom service, the designer command ids
// (band insert and reorder, zoom, undo/redo), the state and load events of the design panel. Only the members the
// report editor (032, 099) calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using DevExpress.XtraReports.UI;

namespace DevExpress.XtraReports.UserDesigner
{
    public enum ReportState { None, Opening, Opened, Changed, Saved }

    public class ReportStateEventArgs : EventArgs
    {
        public ReportStateEventArgs(ReportState state) { ReportState = state; }
        public ReportState ReportState { get; private set; }
    }

    public delegate void ReportStateEventHandler(object sender, ReportStateEventArgs e);

    public class DesignerLoadedEventArgs : EventArgs
    {
        public DesignerLoadedEventArgs(IDesignerHost designerHost) { DesignerHost = designerHost; }
        public IDesignerHost DesignerHost { get; private set; }
    }

    public delegate void DesignerLoadedEventHandler(object sender, DesignerLoadedEventArgs e);
}

namespace DevExpress.XtraReports.Design
{
    /// <summary>Undo and redo of the designer.</summary>
    public static class UICommands
    {
        private static readonly Guid Group = new Guid("6b0a2a1e-4f6c-4a8e-9e59-7b0c54d4f0a1");
        public static readonly CommandID Undo = new CommandID(Group, 1);
        public static readonly CommandID Redo = new CommandID(Group, 2);
    }

    public static class Commands
    {
        private static readonly Guid Group = new Guid("a7c3f1d2-2b9e-4a51-8f0e-3d6b1c9e7a20");

        public static class BandCommands
        {
            public static readonly CommandID InsertGroupHeaderBand = new CommandID(Group, 10);
        }

        public static class ReorderBandsCommands
        {
            public static readonly CommandID MoveUp = new CommandID(Group, 20);
            public static readonly CommandID MoveDown = new CommandID(Group, 21);
        }

        public static class ZoomCommands
        {
            public static readonly CommandID ZoomIn = new CommandID(Group, 30);
            public static readonly CommandID ZoomOut = new CommandID(Group, 31);
            public static readonly CommandID Zoom = new CommandID(Group, 32);
        }
    }

    /// <summary>Marks the smart tag service of the designer (the panel offers none).</summary>
    public class XRSmartTagService
    {
    }

    /// <summary>Where a band is drawn on the design surface (pixels).</summary>
    public class BandViewInfo
    {
        public BandViewInfo(Band band, Rectangle bounds, float zoom) { Band = band; Bounds = bounds; Zoom = zoom; }
        public Band Band { get; private set; }
        public Rectangle Bounds { get; private set; }
        public float Zoom { get; private set; }

        /// <summary>A control's bounds (report units, relative to the band) on the surface.</summary>
        public Rectangle GetControlBounds(XRControl control)
        {
            return new Rectangle(Bounds.X + ReportDesignSurface.ToPixels(control.Left, Zoom), Bounds.Y + ReportDesignSurface.ToPixels(control.Top, Zoom),
                ReportDesignSurface.ToPixels(control.Width, Zoom), ReportDesignSurface.ToPixels(control.Height, Zoom));
        }
    }

    /// <summary>The zoom of the design surface (1 = 100%).</summary>
    public class ZoomService
    {
        private float zoomFactor = 1f;

        public static ZoomService GetInstance(IServiceProvider provider)
        {
            return provider == null ? null : provider.GetService(typeof(ZoomService)) as ZoomService;
        }

        public float ZoomFactor
        {
            get { return zoomFactor; }
            set
            {
                value = Math.Max(0.1f, Math.Min(value, 8f));
                if (value == zoomFactor) return;
                zoomFactor = value;
                if (ZoomChanged != null) ZoomChanged(this, EventArgs.Empty);
            }
        }

        public int ZoomFactorInPercents { get { return (int)Math.Round(zoomFactor * 100); } }

        public event EventHandler ZoomChanged;
    }

    /// <summary>The designer of a report control: selection rules, hit testing and moving it into a band.</summary>
    public class XRControlDesigner : ComponentDesigner
    {
        public XRControl XRControl { get { return Component as XRControl; } }

        protected virtual SelectionRules GetSelectionRulesCore()
        {
            return SelectionRules.Visible | SelectionRules.Moveable | SelectionRules.AllSizeable;
        }

        public SelectionRules SelectionRules { get { return GetSelectionRulesCore(); } }

        protected virtual bool AllowInPlaceEditing { get { return false; } }

        internal bool CanEditInPlace { get { return AllowInPlaceEditing; } }

        /// <summary>The control's bounds on the surface (pixels) as drawn in its band.</summary>
        protected Rectangle GetClientBandBounds(BandViewInfo viewInfo)
        {
            return viewInfo.GetControlBounds(XRControl);
        }

        /// <summary>True when pt (surface pixels) falls on the control as drawn in its band.</summary>
        public virtual bool ContainsPoint(Point pt, BandViewInfo viewInfo)
        {
            return viewInfo.GetControlBounds(XRControl).Contains(pt);
        }

        /// <summary>Moves the control into parent at location (report units, relative to parent).</summary>
        public void MoveControl(XRControl parent, Point location, Rectangle bounds)
        {
            XRControl control = XRControl;
            IComponentChangeService changes = GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            if (control.Parent != parent)
                parent.Controls.Add(control);
            control.Bounds = new Rectangle(location, bounds.Size);
            if (changes != null) changes.OnComponentChanged(control, null, null, null);
        }
    }

    /// <summary>The designer of a control with text: tells whether its in-place editor is open.</summary>
    public class XRTextControlDesigner : XRControlDesigner
    {
        public bool IsInplaceEditingMode { get; internal set; }
    }

    public class XRLabelDesigner : XRTextControlDesigner
    {
        protected override bool AllowInPlaceEditing { get { return true; } }
    }

    public class XRLineDesigner : XRControlDesigner
    {
    }

    public class BandDesigner : XRControlDesigner
    {
        protected override SelectionRules GetSelectionRulesCore()
        {
            return SelectionRules.Visible | SelectionRules.BottomSizeable;
        }

        /// <summary>A free name for a new band: its kind and the first unused number.</summary>
        public static string CreateBandName(IDesignerHost host, Band band)
        {
            INameCreationService names = host.GetService(typeof(INameCreationService)) as INameCreationService;
            return names != null ? names.CreateName(host.Container, band.GetType()) : band.GetType().Name;
        }
    }

    /// <summary>The report's designer: the grid, snapping and the report being designed.</summary>
    public class ReportDesigner : XRControlDesigner
    {
        public ReportDesigner()
        {
            GridSize = new Size(8, 8);
            DrawGrid = true;
            SnapToGrid = true;
        }

        public XtraReportBase RootReport { get { return Component as XtraReportBase; } }

        public Size GridSize { get; set; }
        public bool DrawGrid { get; set; }
        public bool SnapToGrid { get; set; }
        public bool ShowExportWarnings { get; set; }

        public static void AddToContainer(IDesignerHost host, XRControl control)
        {
            AddToContainer(host, control, null);
        }

        public static void AddToContainer(IDesignerHost host, XRControl control, string name)
        {
            if (control.Site == null)
                host.Container.Add(control, name);
        }
    }
}
