/*
 * An XtraReport that mirrors a ReportLayout. Assigning ReportLayout sets a custom page width and
 * right margin, creates a property synchronizer and rebuilds the designer bands from the layout's
 * bands. Once the designer has loaded, band collection changes and band component changes keep the
 * layout's band list in the designer's sorted order through CheckBands and RefreshBands. The
 * report is also the outliner's root item with its bands as children, and its drag-drop members
 * accept nothing.
 */
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.ComponentModel.Design;
using DevExpress.XtraReports.UI;

using Jalnora.Architecture.UI.Framework.Objects;
using Jalnora.Architecture.UI.Framework.Controls;
using Jalnora.Architecture.UI.Framework.Services;
using CaldaTro.Common.Parts.Layout;

namespace Jalnora.Packages.ReportEditor
{
    public class ReportDocument : XtraReport, IOutlinerItem2, IOutlinerItem_DragDrop, IOutlinerItem, CaldaTro.Common.Parts.Layout.IReportLayout
    {
        /// <summary>
        /// Assigns the static band factory on XtraReportBase before any ReportDocument instance
        /// exists, so bands the report framework creates come from ReportBandFactory.
        /// </summary>
        static ReportDocument()
        {
            XtraReportBase.bandFactory = new Controls.ReportBandFactory();
        }

        private Controls.LayoutPropertySynchronizer _synchronizer;

        /// <summary>
        /// Sync handlers are attached only here, so band edits made before the designer has loaded
        /// do not reach the layout.
        /// </summary>
        protected override void OnDesignerLoaded(DevExpress.XtraReports.UserDesigner.DesignerLoadedEventArgs e)
        {
            base.OnDesignerLoaded(e);

            IComponentChangeService componentChangeService = e.DesignerHost.GetService(typeof(IComponentChangeService)) as IComponentChangeService;
            // Without a change service, only band collection changes trigger a resync.
            if (componentChangeService != null)
                componentChangeService.ComponentChanged += new ComponentChangedEventHandler(OnComponentChanged);

            this.Bands.CollectionChanged += new CollectionChangeEventHandler(Bands_CollectionChanged);
        }

        private void Bands_CollectionChanged(object sender, CollectionChangeEventArgs e)
        {
            this.RefreshBands();
        }

        void OnComponentChanged(object sender, ComponentChangedEventArgs e)
        {
            // Only changes to bands trigger a check; changes to controls inside bands are ignored
            // here.
            if (e.Component is Band)
                this.CheckBands();
        }

        /// <summary>
        /// Rebuilds the layout's band list when it differs from the designer's. If the counts
        /// differ it rebuilds at once. Otherwise it walks both sequences in step and compares by
        /// reference, rebuilding on the first mismatch. Example: designer order A,B against layout
        /// order B,A gives a mismatch at the first pair. Bands.Count includes bands that
        /// ReportBands skips, so such bands always force a rebuild.
        /// </summary>
        void CheckBands()
        {
            if (this.Bands.Count != this.reportLayout.BandsCount)
            {
                this.RefreshBands();
                return;
            }
            IEnumerator<IReportBand> enumerator = this.reportLayout.ReportBands.GetEnumerator();
            // Moves the enumerator onto the layout's first band before the loop; each matching
            // pair then advances it by one.
            enumerator.MoveNext();
            foreach (IReportBand band in this.ReportBands)
            {
                if (enumerator.Current != band)
                {
                    this.RefreshBands();
                    break;
                }
                enumerator.MoveNext();
            }
        }

        /// <summary>
        /// Clears the layout and re-adds the bands in designer sorted order. Only ReportBand
        /// components are kept; other IReportBand kinds are dropped.
        /// </summary>
        void RefreshBands()
        {
            this.reportLayout.ClearBands();
            foreach (IReportBand band in this.ReportBands)
            {
                ReportBand reportBand = band as ReportBand;
                if (reportBand != null)
                    this.reportLayout.AddBand(reportBand);
            }
        }


        private ReportLayout reportLayout;

        public ReportLayout ReportLayout
        {
            get { return this.reportLayout; }
            // Dereferences the new value at once, so null must not be assigned. PaperKind is set
            // to Custom before PageWidth. Left, top and bottom margins are zero and the right
            // margin comes from the layout.
            set
            {
                this.reportLayout = value;

                this.PaperKind = System.Drawing.Printing.PaperKind.Custom;
                this.PageWidth = this.reportLayout.PaperWidth;
                this.Margins = new System.Drawing.Printing.Margins(0,this.reportLayout.RightMargin,0,0);

                _synchronizer = new Controls.LayoutPropertySynchronizer(this, this.reportLayout);

                // Existing designer bands are removed before rebuilding. Layout bands that are not
                // ReportBand, or for which the factory returns null, get no designer band.
                this.Bands.Clear();
                foreach (IReportBand rBand in this.reportLayout.ReportBands)
                {
                    if (rBand is ReportBand)
                    {
                        Band band = Jalnora.Packages.ReportEditor.Controls.ReportControlFactory.CreateBand((ReportBand)rBand);
                        if(band!=null)
                        {
                            this.Bands.Add(band);
                            if (band is GroupBand)
                                ((GroupBand)band).Level = 0;//without this group bands won't work
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Lazily yields, in GetSortedBands order, the layout band behind each designer band that
        /// is an IReportControl with an IReportBand component.
        /// </summary>
        public IEnumerable<IReportBand> ReportBands
        {
            get
            {
                foreach (Band band in this.Bands.GetSortedBands())
                {
                    if (band is Controls.IReportControl)
                    {
                        if (((Controls.IReportControl)band).ReportComponent is IReportBand)
                            yield return (IReportBand)((Controls.IReportControl)band).ReportComponent;
                    }
                }
            }
        }

        protected override void OnBandHeightChanged(BandEventArgs e)
        {
            base.OnBandHeightChanged(e);

            // Runs after the base handling, so the band control sees the new height.
            if (e.Band is Controls.IReportBandControl)
                ((Controls.IReportBandControl)e.Band).OnHeightChanged();
        }

        #region IOutlinerItem

        private string Descriptor { get { return "Layout"; } }

        #region IOutlinerItem Members

        System.Drawing.Image IOutlinerItem.Image { get { return Jalnora.Common.Helpers.GDI.GdiHelper.ToBitmap(CaldaTro.Common.Resources.Images.LayoutPart); } }

        string IOutlinerItem.Text { get { return this.Descriptor; } }

        /// <summary>
        /// Lists, in sorted order, only the bands that also implement IOutlinerItem.
        /// </summary>
        IOutlinerItem[] IOutlinerItem.Children
        {
            get
            {
                IList children = new ArrayList();
                foreach(Band band in this.Bands.GetSortedBands())
                {
                    if(band is IOutlinerItem)
                        children.Add((IOutlinerItem)band);
                }

                return (IOutlinerItem[])((ArrayList)children).ToArray(typeof(IOutlinerItem));
            }
        }

        bool IOutlinerItem.HasChildren { get { return this.HasChildren; } }

        void IOutlinerItem.OnMouseEnter() { }

        void IOutlinerItem.OnMouseLeave() { }

        void IOutlinerItem.OnSelect()
        {
            // Selecting this outliner node selects the report itself in the designer. Nothing
            // happens when no selection service is available.
            ISelectionService selection = (ISelectionService)this.GetService(typeof(ISelectionService));
            if (selection != null)
                selection.SetSelectedComponents(new object[] { this });
        }

        #endregion

        #endregion
        #region IOutlinerItem_DragDrop implementation

        /// <summary>
        /// The root node cannot be removed, cloned or receive drops: CanAdd is false and the add
        /// and insert members return null.
        /// </summary>
        void IOutlinerItem_DragDrop.Remove()
        {
        }

        IOutlinerItem IOutlinerItem_DragDrop.Clone()
        {
            return null;
        }

        bool IOutlinerItem_DragDrop.CanAdd(IOutlinerItem item)
        {
            return false;
        }

        IOutlinerItem IOutlinerItem_DragDrop.Add(IOutlinerItem item)
        {
            return null;
        }

        IOutlinerItem IOutlinerItem_DragDrop.Insert(IOutlinerItem afterItem, IOutlinerItem item)
        {
            return null;
        }

        #endregion

        public bool IsTextMode
        {
            get { return this.ReportLayout.IsTextMode; }
            set 
            {
                // Assigns only when the value changes, so setting the same mode again does not
                // write to the layout.
                if (value == this.ReportLayout.IsTextMode)
                    return;
                this.reportLayout.IsTextMode = value;
            }
        }
    }
}
