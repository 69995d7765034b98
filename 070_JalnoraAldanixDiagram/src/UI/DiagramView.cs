/*
 * Provides an interactive diagram view on top of the Northwoods GoView. It supports hover
 * highlighting, marquee selection, clipboard copy as document, bitmap or metafile, image export,
 * printing, zooming, and aligning or resizing selected designers to the primary selection. Drags
 * are the most involved path. GetExternalDragImage turns incoming data into a copied designer held
 * in m_DraggingObject. The drag handlers then snap its centre to nearby designers through
 * DoSmartAlign and track the IDragDropTarget under the cursor through DoDrag. The drop handlers
 * let that target take the drop or add the object to the document. The drag fields are shared
 * state that the drag and drop calls set and clear.
 */
#region

using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Globalization;
using System.Security;
using System.Text;
using Jalnora.Architecture.Common.Diagram;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Objects.Diagram;
using Jalnora.Architecture.UI.Framework.Diagram;
using Jalnora.Architecture.UI.Framework.Events;
using Jalnora.Architecture.UI.Framework.Helper;
using Jalnora.Architecture.UI.Framework.Services;
using Jalnora.Common.ComponentModel;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Framework.Commands;
using Jalnora.Common.Framework.Resources;
using Jalnora.Common.Framework.Selection;
using Jalnora.Common.Helpers;
using Jalnora.Common.Helpers.Debug;
using Jalnora.Common.Resources;
using Jalnora.Udm.Framework;
using Northwoods.Go;

#endregion

namespace Jalnora.Aldanix.Diagram.UI
{
    /// <summary>
    /// Keeps its drag, zoom and print state in instance fields, so each view restores zoom and
    /// remembers page settings on its own. The hover pen and the image-format table are static and
    /// shared by every view.
    /// </summary>
    public class DiagramView : GoView
    {
        /// <summary>
        /// Rectangle shown in the top view layer while rubber-band selecting; it is created on
        /// first use and reused after that.
        /// </summary>
        private GoRectangle m_Marquee;
        /// <summary>
        /// Order matters: FormatsFilter lists entries in this order, and SaveAs maps the dialog's
        /// 1-based FilterIndex back to this array by subtracting one.
        /// </summary>
        private static readonly ImageFormatInfo[] s_ImageFormats =
        {
            new ImageFormatInfo(ImageFormat.Bmp, ".bmp"), new ImageFormatInfo(ImageFormat.Gif, ".gif"),
            new ImageFormatInfo(ImageFormat.Jpeg, ".jpg"), new ImageFormatInfo(ImageFormat.Png, ".png"),
            new ImageFormatInfo(ImageFormat.Tiff, ".tif")
        };
        /// <summary>
        /// Built lazily by FormatsFilter on first access and cached for all views after that.
        /// </summary>
        private static string s_ImageFormatsFilter;
        /// <summary>
        /// Snap threshold in document units used by DoSmartAlign: a candidate centre must lie
        /// closer than 12 units on the axis being aligned.
        /// </summary>
        private static SizeF s_AlignDelta = new SizeF(12f, 12f);
        /// <summary>
        /// Node designer currently drawn highlighted under the mouse, so DoMouseMove can switch the
        /// highlight off when the cursor leaves it.
        /// </summary>
        private IDiagramNodeDesigner m_HighlitNode;
        /// <summary>
        /// Designer built from external drag data by GetExternalDragImage; DoExternalDrag positions
        /// it and DoExternalDrop adds it, then clears it.
        /// </summary>
        private GoObject m_DraggingObject;
        /// <summary>
        /// Target found by DoDrag under the cursor during the current drag; a drop handler consumes
        /// it.
        /// </summary>
        private IDragDropTarget m_DragDropTarget;
        /// <summary>
        /// When true, the next ZoomToFit saves the current view and fits; when false, it restores
        /// the saved view. The other zoom commands reset it to true.
        /// </summary>
        private bool m_OriginalScale = true;
        /// <summary>
        /// Position and scale saved by ZoomToFit so its second call can return to them.
        /// </summary>
        private PointF m_OriginalDocPosition;
        private float m_OriginalDocScale;
        /// <summary>
        /// Document bounds of objects at the start of a drag, keyed by object;
        /// OnBackgroundSelectionDropped looks up every reparented object here.
        /// </summary>
        private Dictionary<GoObject, RectangleF> m_StartDragBounds;
        /// <summary>
        /// True only while GetBitmapFromCollection is rendering, so code called during that render
        /// can tell an export from on-screen painting.
        /// </summary>
        private bool m_IsExporting;

        /// <summary>
        /// Settings kept between PageSetup and the print dialogs; PageSetup replaces them only when
        /// its dialog is not cancelled.
        /// </summary>
        private PrinterSettings m_PrinterSettings = new PrinterSettings();
        private PageSettings m_PageSettings = new PageSettings();

        /// <summary>
        /// Sets the shared default highlight pen: a mid-gray pen 3 units wide.
        /// </summary>
        static DiagramView()
        {
            HighlightPen = new Pen(Color.FromArgb(138, 138, 138), 3f);
        }

        /// <summary>
        /// Both constructors run Initialize, so tool replacement and the drag-bounds dictionary
        /// exist however the view is built.
        /// </summary>
        public DiagramView()
        {
            Initialize();
        }

        public DiagramView(DiagramViewDocument viewDocument)
            : base(viewDocument)
        {
            Initialize();
        }

        /// <summary>
        /// Optional link to another view; nothing in this class reads it.
        /// </summary>
        public DiagramView ParentView { get; set; }
        /// <summary>
        /// Defaults to 20 in Initialize.
        /// </summary>
        public float NodeDesignerGravity { get; set; }
        /// <summary>
        /// Defaults to 40 by 40 in Initialize.
        /// </summary>
        public SizeF DragDropTargetPickSize { get; set; }

        public GoObject DraggingObject
        {
            get { return m_DraggingObject; }
            set { m_DraggingObject = value; }
        }

        /// <summary>
        /// Exposes the start-of-drag bounds dictionary. An entry must exist for every object that
        /// OnBackgroundSelectionDropped reparents, or its indexer throws KeyNotFoundException.
        /// </summary>
        public IDictionary<GoObject, RectangleF> StartDragBounds => m_StartDragBounds;

        /// <summary>
        /// Validator for link designers, set from outside; this class only stores it.
        /// </summary>
        public IDiagramLinkDesignerValidator LinkDesignerValidator { get; set; }

        public bool IsExporting
        {
            get { return m_IsExporting; }
            protected set { m_IsExporting = value; }
        }

        /// <summary>
        /// Floors both coordinates when set, so the view scrolls only to whole document units; for
        /// example 10.7 becomes 10 and -3.2 becomes -4.
        /// </summary>
        public override PointF DocPosition
        {
            get => base.DocPosition;
            set => base.DocPosition = new PointF((float) Math.Floor(value.X), (float) Math.Floor(value.Y));
        }

        /// <summary>
        /// Applies the same flooring after the base class clamps the position, so scroll limits
        /// also land on whole units.
        /// </summary>
        public override PointF LimitDocPosition(PointF p)
        {
            PointF point = base.LimitDocPosition(p);
            return new PointF((float) Math.Floor(point.X), (float) Math.Floor(point.Y));
        }

        public static Pen HighlightPen { get; set; }

        /// <summary>
        /// Produces a dialog filter such as "Bmp (*.bmp)|*.bmp|Gif (*.gif)|*.gif|...".
        /// ImageFormat.ToString gives the format name, and every entry after the first is prefixed
        /// with "|".
        /// </summary>
        private static string FormatsFilter
        {
            get
            {
                if (s_ImageFormatsFilter == null)
                {
                    StringBuilder sb = new StringBuilder();
                    for (int i = 0; i < s_ImageFormats.Length; ++i)
                    {
                        sb.Append(string.Format(CultureInfo.CurrentCulture, "{0}{1} (*{2})|*{3}",
                                                (i > 0 ? "|" : ""), s_ImageFormats[i].Format,
                                                s_ImageFormats[i].Extension, s_ImageFormats[i].Extension));
                    }
                    s_ImageFormatsFilter = sb.ToString();
                }
                return s_ImageFormatsFilter;
            }
        }

        /// <summary>
        /// Defaults to 5 in Initialize.
        /// </summary>
        public float DesignersContourWidth { get; set; }

        /// <summary>
        /// While an in-place text edit is active the base handler is skipped, so view keyboard
        /// commands do not act on the selection while the user types.
        /// </summary>
        public override void DoKeyDown()
        {
            if (!IsEditing)
            {
                base.DoKeyDown();
            }
        }

        #region ContextMenu - Edit Actions... Copy_Cut_Paste.

        /// <summary>
        /// The edit commands below are disabled during in-place editing for the same reason, so
        /// delete, cut or paste cannot touch diagram objects mid-edit.
        /// </summary>
        public override bool CanEditDelete()
        {
            return (!IsEditing && base.CanEditDelete());
        }

        public override bool CanEditCopy()
        {
            return (!IsEditing && base.CanEditCopy());
        }

        public override bool CanEditCut()
        {
            return (!IsEditing && base.CanEditCut());
        }

        public override bool CanEditPaste()
        {
            return (!IsEditing && base.CanEditPaste());
        }

        public override bool CanEditEdit()
        {
            return (!IsEditing && base.CanEditEdit());
        }

        #endregion

        #region Other Context Menu Actions.

        /// <summary>
        ///   Shows the context menu when the user wants the context menu (e.g. via a right mouse
        ///   button click).
        /// </summary>
        /// <param name="evt">describes the event causing this context menu.</param>
        /// <returns>
        ///   true if the view has performed all of the work of showing a context
        ///   menu; false if it defaults to the document showing a context menu.
        /// </returns>
        public override bool DoContextClick(GoInputEventArgs evt)
        {
            //Use UIServices to display context menu.
            UIServices.Menu.ShowContextMenu(new Guid("E60C2255-106D-48cc-9D64-441D7789E06D"), "ActivityDiagramContextMenu", PointToScreen(evt.ViewPoint));
            // Returning true tells the framework the view has shown the menu itself, so the
            // document's default context menu is not shown.
            return true;
        }

        #endregion

        #region Edit Actions Bitmap Metafile Save as, Page Setup, Zoom Operations, Align and More.

        /// <summary>
        /// Copies the selection as a bitmap, or clears the clipboard with an empty DataObject if
        /// nothing is selected. Clipboard security or verification failures are swallowed, and the
        /// copied event still fires. It runs inside a view transaction.
        /// </summary>
        public virtual void EditCopyBitmapToClipboard()
        {
            if (CanCopyObjects())
            {
                string action = null;
                try
                {
                    StartTransaction();
                    IGoCollection sel = Selection;
                    if (sel == null || sel.IsEmpty)
                    {
                        try
                        {
                            Clipboard.SetDataObject(new DataObject());
                        }
                        catch (VerificationException)
                        {
                        }
                        catch (SecurityException)
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            Clipboard.SetDataObject(CreateBitmapDataObject(sel));
                        }
                        catch (VerificationException)
                        {
                        }
                        catch (SecurityException)
                        {
                        }
                    }
                    // Set only after the clipboard work, so an exception above leaves action null
                    // when FinishTransaction runs.
                    action = "CopyBitmap";
                    RaiseClipboardCopied();
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    // Makes sure the undo manager has a current compound edit before
                    // FinishTransaction runs, whether or not the body recorded anything.
                    GoUndoManager um = Document.UndoManager;
                    if (um != null && um.CurrentEdit == null)
                    {
                        um.CurrentEdit = new GoUndoManagerCompoundEdit();
                    }
                    FinishTransaction(action);
                }
            }
        }

        /// <summary>
        /// Same flow as EditCopyBitmapToClipboard, but CreateMetafileDataObject supplies vector
        /// data instead of a bitmap.
        /// </summary>
        public virtual void EditCopyMetafileToClipboard()
        {
            if (CanCopyObjects())
            {
                string action = null;
                try
                {
                    StartTransaction();
                    IGoCollection sel = Selection;
                    if (sel == null || sel.IsEmpty)
                    {
                        try
                        {
                            Clipboard.SetDataObject(new DataObject());
                        }
                        catch (VerificationException)
                        {
                        }
                        catch (SecurityException)
                        {
                        }
                    }
                    else
                    {
                        try
                        {
                            Clipboard.SetDataObject(CreateMetafileDataObject(sel));
                        }
                        catch (VerificationException)
                        {
                        }
                        catch (SecurityException)
                        {
                        }
                    }
                    action = "CopyMetafile";
                    RaiseClipboardCopied();
                }
                catch (Exception)
                {
                    throw;
                }
                finally
                {
                    GoUndoManager um = Document.UndoManager;
                    if (um != null && um.CurrentEdit == null)
                    {
                        um.CurrentEdit = new GoUndoManagerCompoundEdit();
                    }
                    FinishTransaction(action);
                }
            }
        }

        /// <summary>
        /// Exports the whole document, not just the selection, as an image in the format the user
        /// chooses. FilterIndex 3 preselects the third table entry, JPEG.
        /// </summary>
        public virtual void SaveAs(String suggestedName)
        {
            SaveFileDialog dlg = new SaveFileDialog
                                 {
                                     Filter = FormatsFilter,
                                     FilterIndex = 3,
                                     FileName = suggestedName
                                 };
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Bitmap image = GetBitmapFromCollection(Document);
                // FilterIndex is 1-based, so choosing the first entry (index 1) saves as
                // s_ImageFormats[0], BMP.
                image.Save(dlg.FileName, s_ImageFormats[dlg.FilterIndex - 1].Format);
            }
        }

        /// <summary>
        /// Gives the dialog clones, so changes made before a cancel never reach the stored
        /// settings; the results are cloned again on accept.
        /// </summary>
        public virtual void PageSetup()
        {
            PageSetupDialog dlg = new PageSetupDialog
                                  {
                                      EnableMetric = true,
                                      PageSettings = (PageSettings) m_PageSettings.Clone(),
                                      PrinterSettings = (PrinterSettings) m_PrinterSettings.Clone()
                                  };
            if (dlg.ShowDialog() != DialogResult.Cancel)
            {
                m_PageSettings = (PageSettings) dlg.PageSettings.Clone();
                m_PrinterSettings = (PrinterSettings) dlg.PrinterSettings.Clone();
            }
        }

        /// <summary>
        /// Divides by 0.9 and rounds to two decimals: from 1.0, 1/0.9 = 1.111 gives 1.11. ZoomOut
        /// from 1.11 gives 0.999, which rounds back to 1.0.
        /// </summary>
        public virtual void ZoomIn()
        {
            m_OriginalScale = true;
            float scale = (float) (Math.Round(DocScale/0.9f*100)/100);
            DocScale = scale;
        }

        /// <summary>
        /// Multiplies by 0.9 and rounds to two decimals; from 1.0 the scale becomes 0.9.
        /// </summary>
        public virtual void ZoomOut()
        {
            m_OriginalScale = true;
            float scale = (float) (Math.Round(DocScale*0.9f*100)/100);
            DocScale = scale;
        }

        /// <summary>
        /// Resets to 1:1 and clears the zoom-to-fit toggle, so the next ZoomToFit fits again
        /// instead of restoring an older view.
        /// </summary>
        public virtual void ZoomNormal()
        {
            m_OriginalScale = true;
            DocScale = 1;
        }

        /// <summary>
        /// Acts as a toggle. The first call saves position and scale and fits the document; the
        /// second restores the saved values. Zooming in between resets the toggle, so a stale saved
        /// view is never restored.
        /// </summary>
        public virtual void ZoomToFit()
        {
            if (m_OriginalScale)
            {
                m_OriginalDocPosition = DocPosition;
                m_OriginalDocScale = DocScale;
                RescaleToFit();
            }
            else
            {
                DocPosition = m_OriginalDocPosition;
                DocScale = m_OriginalDocScale;
            }
            m_OriginalScale = !m_OriginalScale;
        }

        /// <summary>
        /// The primary selection must be a non-link designer and supplies the reference edge. Each
        /// other selected designer is moved only if it is movable, not a link, and has no ancestor
        /// also selected. Moving a selected parent already carries its children, so moving them too
        /// would shift them twice.
        /// </summary>
        public virtual void AlignLeftSides()
        {
            IGraphicalElementDesigner primary = Selection.Primary as IGraphicalElementDesigner;
            if (primary != null && !(primary is IGoLink))
            {
                StartTransaction();
                float left = primary.DesignerBounds.Left;
                foreach (GoObject obj in Selection)
                {
                    IGraphicalElementDesigner designer = obj as IGraphicalElementDesigner;
                    if (designer != null)
                    {
                        if (IsAutoRepositionable(obj) && !AncestorContainedInCollection(obj, Selection))
                        {
                            RectangleF bounds = designer.DesignerBounds;
                            designer.DesignerBounds = new RectangleF(new PointF(left, bounds.Y), bounds.Size);
                        }
                    }
                }
                FinishTransaction("Align Left Sides");
            }
        }

        /// <summary>
        /// Centres each qualifying designer on the primary's horizontal centre. For example, a
        /// primary at Left 100 and width 60 gives 130, so a 40-wide designer gets X = 110.
        /// </summary>
        public virtual void AlignHorizontalCenters()
        {
            IGraphicalElementDesigner primary = Selection.Primary as IGraphicalElementDesigner;
            if (primary != null && !(primary is IGoLink))
            {
                StartTransaction();
                float horiz = primary.DesignerBounds.Left + (primary.DesignerBounds.Width / 2);
                foreach (GoObject obj in Selection)
                {
                    IGraphicalElementDesigner designer = obj as IGraphicalElementDesigner;
                    if (designer != null)
                    {
                        if (IsAutoRepositionable(obj) && !AncestorContainedInCollection(obj, Selection))
                        {
                            RectangleF bounds = designer.DesignerBounds;
                            designer.DesignerBounds = new RectangleF(new PointF(horiz - (bounds.Width / 2), bounds.Y),
                                                                     bounds.Size);
                        }
                    }
                }
                FinishTransaction("Align Horizontal Centers");
            }
        }

        /// <summary>
        /// Sets X to the primary's right edge minus the designer's own width, so right edges
        /// coincide and widths are kept.
        /// </summary>
        public virtual void AlignRightSides()
        {
            IGraphicalElementDesigner primary = Selection.Primary as IGraphicalElementDesigner;
            if (primary != null && !(primary is IGoLink))
            {
                StartTransaction();
                float right = primary.DesignerBounds.Right;
                foreach (GoObject obj in Selection)
                {
                    IGraphicalElementDesigner designer = obj as IGraphicalElementDesigner;
                    if (designer != null)
                    {
                        if (IsAutoRepositionable(obj) && !AncestorContainedInCollection(obj, Selection))
                        {
                            RectangleF bounds = designer.DesignerBounds;
                            designer.DesignerBounds = new RectangleF(new PointF(right - bounds.Width, bounds.Y),
                                                                     bounds.Size);
                        }
                    }
                }
                FinishTransaction("Align Right Sides");
            }
        }

        /// <summary>
        /// Keeps X and size and copies the primary's top; the filters are the same as in
        /// AlignLeftSides.
        /// </summary>
        public virtual void AlignTops()
        {
            IGraphicalElementDesigner primary = Selection.Primary as IGraphicalElementDesigner;
            if (primary != null && !(primary is IGoLink))
            {
                StartTransaction();
                float top = primary.DesignerBounds.Top;
                foreach (GoObject obj in Selection)
                {
                    IGraphicalElementDesigner designer = obj as IGraphicalElementDesigner;
                    if (designer != null)
                    {
                        if (IsAutoRepositionable(obj) && !AncestorContainedInCollection(obj, Selection))
                        {
                            RectangleF bounds = designer.DesignerBounds;
                            designer.DesignerBounds = new RectangleF(new PointF(bounds.X, top), bounds.Size);
                        }
                    }
                }
                FinishTransaction("Align Tops");
            }
        }

        /// <summary>
        /// Vertical counterpart of AlignHorizontalCenters. For example, a primary at Top 50 and
        /// height 30 gives 65, so a 20-high designer gets Y = 55.
        /// </summary>
        public virtual void AlignVerticalCenters()
        {
            IGraphicalElementDesigner primary = Selection.Primary as IGraphicalElementDesigner;
            if (primary != null && !(primary is IGoLink))
            {
                StartTransaction();
                float vert = primary.DesignerBounds.Top + (primary.DesignerBounds.Height / 2);
                foreach (GoObject obj in Selection)
                {
                    IGraphicalElementDesigner designer = obj as IGraphicalElementDesigner;
                    if (designer != null)
                    {
                        if (IsAutoRepositionable(obj) && !AncestorContainedInCollection(obj, Selection))
                        {
                            RectangleF bounds = designer.DesignerBounds;
                            designer.DesignerBounds = new RectangleF(new PointF(bounds.X, vert - (bounds.Height / 2)),
                                                                     bounds.Size);
                        }
                    }
                }
                FinishTransaction("Align Vertical Centers");
            }
        }

        /// <summary>
        /// Sets Y to the primary's bottom minus the designer's height, keeping each size.
        /// </summary>
        public virtual void AlignBottoms()
        {
            IGraphicalElementDesigner primary = Selection.Primary as IGraphicalElementDesigner;
            if (primary != null && !(primary is IGoLink))
            {
                StartTransaction();
                float bottom = primary.DesignerBounds.Bottom;
                foreach (GoObject obj in Selection)
                {
                    IGraphicalElementDesigner designer = obj as IGraphicalElementDesigner;
                    if (designer != null)
                    {
                        if (IsAutoRepositionable(obj) && !AncestorContainedInCollection(obj, Selection))
                        {
                            RectangleF bounds = designer.DesignerBounds;
                            designer.DesignerBounds = new RectangleF(new PointF(bounds.X, bottom - bounds.Height),
                                                                     bounds.Size);
                        }
                    }
                }
                FinishTransaction("Align Bottoms");
            }
        }

        /// <summary>
        /// Keeps each designer's location and height and copies the primary's width; the filters
        /// are the same as for the align commands.
        /// </summary>
        public virtual void MakeWidthsSame()
        {
            IGraphicalElementDesigner primary = Selection.Primary as IGraphicalElementDesigner;
            if (primary != null && !(primary is IGoLink))
            {
                StartTransaction();
                float width = primary.DesignerBounds.Width;
                foreach (GoObject obj in Selection)
                {
                    IGraphicalElementDesigner designer = obj as IGraphicalElementDesigner;
                    if (designer != null)
                    {
                        if (IsAutoRepositionable(obj) && !AncestorContainedInCollection(obj, Selection))
                        {
                            RectangleF bounds = designer.DesignerBounds;
                            designer.DesignerBounds = new RectangleF(bounds.Location, new SizeF(width, bounds.Height));
                        }
                    }
                }
                FinishTransaction("Same Widths");
            }
        }

        /// <summary>
        /// Keeps location and width and copies the primary's height.
        /// </summary>
        public virtual void MakeHeightsSame()
        {
            IGraphicalElementDesigner primary = Selection.Primary as IGraphicalElementDesigner;
            if (primary != null && !(primary is IGoLink))
            {
                StartTransaction();
                float height = primary.DesignerBounds.Height;
                foreach (GoObject obj in Selection)
                {
                    IGraphicalElementDesigner designer = obj as IGraphicalElementDesigner;
                    if (designer != null)
                    {
                        if (IsAutoRepositionable(obj) && !AncestorContainedInCollection(obj, Selection))
                        {
                            RectangleF bounds = designer.DesignerBounds;
                            designer.DesignerBounds = new RectangleF(bounds.Location, new SizeF(bounds.Width, height));
                        }
                    }
                }
                FinishTransaction("Same Heights");
            }
        }

        /// <summary>
        /// Copies both dimensions of the primary onto each qualifying designer, leaving locations
        /// unchanged.
        /// </summary>
        public virtual void MakeSizesSame()
        {
            IGraphicalElementDesigner primary = Selection.Primary as IGraphicalElementDesigner;
            if (primary != null && !(primary is IGoLink))
            {
                StartTransaction();
                SizeF size = primary.DesignerBounds.Size;
                foreach (GoObject obj in Selection)
                {
                    IGraphicalElementDesigner designer = obj as IGraphicalElementDesigner;
                    if (designer != null)
                    {
                        if (IsAutoRepositionable(obj) && !AncestorContainedInCollection(obj, Selection))
                        {
                            RectangleF bounds = designer.DesignerBounds;
                            designer.DesignerBounds = new RectangleF(bounds.Location, size);
                        }
                    }
                }
                FinishTransaction("Same Sizes");
            }
        }

        /// <summary>
        /// Moves only top-level selected objects to the end of the default layer, which is painted
        /// last and so appears in front. Children keep their order inside their groups.
        /// </summary>
        public virtual void BringSelectionToFront()
        {
            foreach (GoObject obj in GetRootObjects(Selection))
            {
                Document.DefaultLayer.MoveAfter(null, obj);
            }
        }

        /// <summary>
        /// Moves top-level selected objects to the start of the default layer, so they paint first
        /// and appear behind the rest.
        /// </summary>
        public virtual void SendSelectionToBack()
        {
            foreach (GoObject obj in GetRootObjects(Selection))
            {
                Document.DefaultLayer.MoveBefore(null, obj);
            }
        }

        /// <summary>
        /// Used by the align and size commands to pick which selected objects may be changed.
        /// </summary>
        protected virtual bool IsAutoRepositionable(GoObject obj)
        {
            return (obj != null && obj.Movable && !(obj is IGoLink));
        }

        /// <summary>
        /// Reshape counterpart of IsAutoRepositionable, using Reshapable instead of Movable.
        /// </summary>
        protected virtual bool IsAutoReshapable(GoObject obj)
        {
            return (obj != null && obj.Reshapable && !(obj is IGoLink));
        }

        #endregion

        /// <summary>
        /// Reads a GoDocument stored under the document's own DataFormat, the format
        /// CopyToClipboard writes. It copies its contents in offset by 10 by 10 so the pasted
        /// objects do not cover the originals. It returns null when there is no document or no
        /// matching clipboard data.
        /// </summary>
        public override GoCopyDictionary PasteFromClipboard()
        {
            GoDocument doc = Document;
            if (doc != null)
            {
                IDataObject dataobj = Clipboard.GetDataObject();
                if (dataobj == null)
                {
                    return null;
                }
                Object o = dataobj.GetData(doc.DataFormat);
                GoDocument clipdoc = o as GoDocument;
                if (clipdoc != null)
                {
                    return doc.CopyFromCollection(clipdoc, false, false, new SizeF(10, 10), null);
                }
            }
            return null;
        }

        /// <summary>
        /// An empty or null collection clears the clipboard. Otherwise a fresh document of the same
        /// runtime type is built to hold the copies. That type needs a parameterless constructor
        /// for Activator.CreateInstance.
        /// </summary>
        public override void CopyToClipboard(IGoCollection coll)
        {
            if (coll == null || coll.IsEmpty)
            {
                Clipboard.SetDataObject(new DataObject());
                return;
            }
            GoDocument doc = Document;
            if (doc != null)
            {
                GoDocument clipdoc = (GoDocument) Activator.CreateInstance(doc.GetType());
                // No undo manager, so copying into the clipboard document records no undo history.
                clipdoc.UndoManager = null;
                // Gives the clipboard document the same layers, so copied objects can land in
                // matching layers.
                clipdoc.MergeLayersFrom(doc);
                GoCollection allRelated = new GoCollection();
                allRelated.AddRange(coll);
                // Sorting by z-order keeps the stacking order of the copies the same as in the
                // source.
                doc.Layers.SortByZOrder(allRelated);
                clipdoc.CopyFromCollection(allRelated, true, true, new SizeF(), null);
                Clipboard.SetDataObject(CreateDataObject(coll, clipdoc));
            }
        }

        /// <summary>
        /// Selections in this view are DiagramSelection instances; DoInternalDrag looks for that
        /// type in drag data.
        /// </summary>
        public override GoSelection CreateSelection()
        {
            return new DiagramSelection(this);
        }

        /// <summary>
        /// Draws the rubber band as a real document-space rectangle in the top layer, with a faint
        /// blue fill (alpha 15 of 255) and a 1-unit blue border. The base XOR box is drawn only
        /// when DrawsXorMode is on, which Initialize turns off.
        /// </summary>
        public override void DrawXorBox(Rectangle rect, bool drawnew)
        {
            if (DrawsXorMode)
            {
                base.DrawXorBox(rect, drawnew);
            }

            if (drawnew)
            {
                if (m_Marquee == null)
                {
                    m_Marquee = new GoRectangle
                                {
                                    Brush = new SolidBrush(Color.FromArgb(15, Color.Blue)),
                                    Pen = new Pen(Color.Blue, 1f)
                                };
                }
                // The marquee lives in document coordinates, so the view rectangle is converted
                // before use.
                m_Marquee.Bounds = ConvertViewToDoc(rect);
                Layers.Top.Add(m_Marquee);
            }
            else if (m_Marquee != null)
            {
                // A false drawnew erases the rubber band by removing the reused rectangle from its
                // layer.
                m_Marquee.Remove();
            }
        }

        /// <summary>
        /// Highlights the node designer under the cursor and un-highlights the previous one,
        /// changing the flags only when the hovered node changes. While the dragging or resizing
        /// tool runs, the highlight is switched off instead.
        /// </summary>
        public override void DoMouseMove()
        {
            var pp = LastInput.DocPoint;
            if (!(Tool is GoToolDragging) && !(Tool is GoToolResizing))
            {
                IDiagramNodeDesigner nodeDesigner = PickObject(true, false, pp, true) as IDiagramNodeDesigner;
                if (nodeDesigner != m_HighlitNode)
                {
                    if (m_HighlitNode != null)
                    {
                        m_HighlitNode.Highlight = false;
                    }
                    if (nodeDesigner != null)
                    {
                        nodeDesigner.Highlight = true;
                    }
                    m_HighlitNode = nodeDesigner;
                }
            }
            else if (m_HighlitNode != null)
            {
                m_HighlitNode.Highlight = false;
            }
            base.DoMouseMove();
        }

        /// <summary>
        /// Snaps the export rectangle inward to whole units: X and Y rounded up, width and height
        /// rounded down. For example, (10.3, 5.0, 100.8, 50.5) becomes (11, 5, 100, 50).
        /// IsExporting stays true only for the duration of the base render.
        /// </summary>
        public override Bitmap GetBitmapFromCollection(IGoCollection coll, RectangleF bounds, float scale, bool paper)
        {
            m_IsExporting = true;
            try
            {
                bounds = new RectangleF((float) Math.Ceiling(bounds.X),
                                        (float) Math.Ceiling(bounds.Y),
                                        (float) Math.Floor(bounds.Width),
                                        (float) Math.Floor(bounds.Height));
                return base.GetBitmapFromCollection(coll, bounds, scale, paper);
            }
            finally
            {
                m_IsExporting = false;
            }
        }

        /// <summary>
        /// Replaces the selection with the single object and scrolls so its bounds are visible.
        /// </summary>
        public virtual void SpotObject(GoObject goObj)
        {
            Selection.Clear();
            Selection.Add(goObj);
            ScrollRectangleToVisible(goObj.Bounds);
        }

        /// <summary>
        /// Applies the settings chosen in PageSetup before previewing, so preview and print use the
        /// same page layout.
        /// </summary>
        protected override void PrintPreviewShowDialog(PrintDocument pd)
        {
            pd.DefaultPageSettings = m_PageSettings;
            pd.PrinterSettings = m_PrinterSettings;
            PrintPreviewDialog dlg = new PrintPreviewDialog
                                     {UseAntiAlias = true, Document = pd};
            dlg.ShowDialog();
        }

        /// <summary>
        /// Lets the user print a page range, starting from the stored page and printer settings.
        /// </summary>
        protected override DialogResult PrintShowDialog(PrintDocument pd)
        {
            pd.DefaultPageSettings = m_PageSettings;
            pd.PrinterSettings = m_PrinterSettings;
            PrintDialog dlg = new PrintDialog
                              {AllowSomePages = true, Document = pd};
            return dlg.ShowDialog();
        }

        /// <summary>
        /// Builds the object shown during an external drag from the drag data. It keeps the copy in
        /// m_DraggingObject for DoExternalDrag and DoExternalDrop, and lets a designer load its
        /// state from its model before it is displayed.
        /// </summary>
        protected override GoObject GetExternalDragImage(DragEventArgs evt)
        {
            m_DraggingObject = AdaptDataObject(evt.Data);
            if (m_DraggingObject != null)
            {
                IGraphicalElementDesigner designer = m_DraggingObject as IGraphicalElementDesigner;
                if (designer != null)
                {
                    designer.InitializeFromModel();
                }
                return m_DraggingObject;
            }
            return null;
        }

        /// <summary>
        /// Snaps a moving designer (not a label) to nearby centres before the base tool moves the
        /// selection. It then looks for a drop target when the drag data carries a DiagramSelection
        /// from this view.
        /// </summary>
        protected override void DoInternalDrag(DragEventArgs args)
        {
            GoToolDragging toolDragging = Tool as GoToolDragging;
            if (toolDragging != null)
            {
                IGraphicalElementDesigner originalObject = toolDragging.DragSelectionOriginalObject as IGraphicalElementDesigner;
                if (originalObject != null && !(originalObject is LabelDesigner))
                {
                    RectangleF draggedObjectBounds = originalObject.DesignerObject.Bounds;
                    RectangleF designerBounds = originalObject.DesignerBounds;

                    // Offset from the cursor to the designer bounds. MoveOffset is measured to the
                    // dragged object's bounds, so the gap between those bounds and DesignerBounds
                    // is added.
                    SizeF cursorDelta = new SizeF(toolDragging.MoveOffset.Width + draggedObjectBounds.X - designerBounds.X,
                                                  toolDragging.MoveOffset.Height + draggedObjectBounds.Y - designerBounds.Y);

                    SizeF positionDelta = GoTool.SubtractPoints(LastInput.DocPoint, designerBounds.Location);
                    SizeF delta = new SizeF(positionDelta.Width - cursorDelta.Width,
                                            positionDelta.Height - cursorDelta.Height);

                    // Where the designer bounds would be if moved with the cursor now; its centre
                    // is what DoSmartAlign tries to snap.
                    RectangleF nebu = new RectangleF(PointF.Add(designerBounds.Location, delta), designerBounds.Size);

                    PointF newCenter = new PointF(nebu.X + (nebu.Width / 2), nebu.Y + (nebu.Height / 2));
                    // The offset turns a snapped centre back into a cursor point. For a 40 by 20
                    // designer with cursorDelta (10, 5), the offset is (-10, -5), so a centre
                    // snapped to X 200 puts the cursor at X 190.
                    DoSmartAlign(originalObject, newCenter,
                                 new SizeF(cursorDelta.Width - nebu.Width / 2, cursorDelta.Height - nebu.Height / 2),
                                 toolDragging.MustBeCopying());
                }
            }

            base.DoInternalDrag(args);
            // A null result means the drag did not come from a DiagramSelection, and no target
            // search is done.
            DiagramSelection sel = (DiagramSelection) args.Data.GetData(typeof (DiagramSelection));
            if (sel != null)
            {
                DoDrag(args, false);
            }
        }

        /// <summary>
        /// When a target is under the cursor, the base drop and the target's handling run in one
        /// document transaction, so a single undo reverses both. The target is cleared afterwards.
        /// </summary>
        protected override void DoInternalDrop(DragEventArgs args)
        {
            if (m_DragDropTarget != null)
            {
                Document.StartTransaction();
                base.DoInternalDrop(args);
                m_DragDropTarget.OnDropOver(args, this, false);
                m_DragDropTarget = null;
                Document.FinishTransaction("InternalDropOverTarget");
            }
            else
            {
                base.DoInternalDrop(args);
            }
        }

        /// <summary>
        /// Centres the dragged designer on the cursor, after DoSmartAlign has possibly moved the
        /// cursor point onto a nearby centre. An empty offset makes the snapped point the centre
        /// itself. It shows a copy effect, auto-scrolls and searches for a drop target, or shows no
        /// effect when insertion is not allowed.
        /// </summary>
        protected override void DoExternalDrag(DragEventArgs args)
        {
            IGraphicalElementDesigner designer = m_DraggingObject as IGraphicalElementDesigner;
            if (designer != null)
            {
                PointF newCenter = LastInput.DocPoint;
                DoSmartAlign(designer, newCenter, SizeF.Empty, false);

                RectangleF bounds = designer.DesignerBounds;
                designer.DesignerBounds = new RectangleF(
                        LastInput.DocPoint.X - (bounds.Width / 2),
                        LastInput.DocPoint.Y - (bounds.Height / 2),
                        bounds.Width, bounds.Height);
            }
            if (m_DraggingObject != null && CanInsertObjects())
            {
                args.Effect = DragDropEffects.Copy;
                DoAutoScroll(LastInput.ViewPoint);
                if (m_DraggingObject is IGraphicalElementDesigner)
                {
                    DoDrag(args, true);
                }
            }
            else
            {
                args.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// A target under the cursor may take the drop; a false result, or no target, adds the
        /// dragged designer to the document in one transaction and selects it. Either way,
        /// m_DraggingObject is cleared and the current selection is returned as the dropped
        /// objects.
        /// </summary>
        protected override IGoCollection DoExternalDrop(DragEventArgs args)
        {
            Selection.Clear();
            if (m_DragDropTarget == null || m_DragDropTarget.OnDropOver(args, this, true) == false)
            {
                if (m_DraggingObject is IGraphicalElementDesigner)
                {
                    Document.StartTransaction();
                    try
                    {
                        Document.Add(m_DraggingObject);
                    }
                    catch
                    {
                    }
                    Selection.Add(m_DraggingObject);
                    Document.FinishTransaction("AddElement");
                }
            }
            RequestFocus();
            m_DraggingObject = null;
            return Selection;
        }

        /// <summary>
        /// Snaps each axis separately. If the centre moves on that axis, it picks up to 500
        /// selectable objects in a strip around the new centre, flattens groups, and finds the
        /// visible, non-label, non-link designer centre nearest the new one within s_AlignDelta. It
        /// then rewrites LastInput so the base code sees the snapped point. The Y pass runs after
        /// the X pass, so an X snap carries through.
        /// </summary>
        private void DoSmartAlign(IGraphicalElementDesigner movingDesigner, PointF newCenter, SizeF offset,
                                  bool copying)
        {
            RectangleF docBounds = Document.Bounds;
            RectangleF movingDesignerBounds = movingDesigner.DesignerBounds;
            PointF movingDesignerCenter = new PointF(movingDesignerBounds.X + (movingDesignerBounds.Width / 2),
                                                     movingDesignerBounds.Y + (movingDesignerBounds.Height / 2));

            if (movingDesignerCenter.X != newCenter.X)
            {
                // Strip starting s_AlignDelta to the left of the new centre and running from the
                // top of the document bounds.
                RectangleF area = new RectangleF(newCenter.X - s_AlignDelta.Width, docBounds.Top,
                                                 Math.Abs(newCenter.X + s_AlignDelta.Width),
                                                 docBounds.Bottom);
                IGoCollection c = PickObjectsInRectangle(true, false, area,
                                                         GoPickInRectangleStyle.SelectableOnlyContained,
                                                         null, 500);
                // int.MaxValue marks that no candidate has been found yet, so the first centre
                // within the threshold always wins the distance test.
                float alignedCenter = int.MaxValue;
                foreach (GoObject obj in FlattenCollection(c, true))
                {
                    IGraphicalElementDesigner designer = obj as IGraphicalElementDesigner;
                    if (designer != null && !(designer is LabelDesigner))
                    {
                        // The moving designer is skipped unless copying, since a copy leaves the
                        // original in place as a valid guide.
                        if (obj != movingDesigner || copying)
                        {
                            if (obj.Visible && !(obj is IGoLink))
                            {
                                RectangleF designerBounds = designer.DesignerBounds;
                                PointF point = new PointF(designerBounds.X + (designerBounds.Width / 2),
                                                          designerBounds.Y + (designerBounds.Height / 2));
                                float horizontalDelta = Math.Abs(point.X - newCenter.X);
                                // For example, with the new centre at X 205, a centre at 200
                                // (distance 5) is taken. A later one at 198 (distance 7) is
                                // rejected because 7 is not less than the current best distance of
                                // 5.
                                if (horizontalDelta < s_AlignDelta.Width &&
                                    horizontalDelta < Math.Abs(newCenter.X - alignedCenter))
                                {
                                    alignedCenter = point.X;
                                }
                            }
                        }
                    }
                }

                if (alignedCenter < int.MaxValue)
                {
                    // Adding the offset converts the aligned centre back into a cursor point;
                    // ViewPoint is recomputed so both coordinates stay consistent.
                    LastInput.DocPoint = new PointF(alignedCenter + offset.Width, LastInput.DocPoint.Y);
                    LastInput.ViewPoint = ConvertDocToView(LastInput.DocPoint);
                }
            }

            if (movingDesignerCenter.Y != newCenter.Y)
            {
                // Horizontal strip starting s_AlignDelta above the new centre and spanning the
                // document width.
                RectangleF area = new RectangleF(docBounds.Left, newCenter.Y - s_AlignDelta.Height, docBounds.Width,
                                                 Math.Abs(newCenter.Y + s_AlignDelta.Height));
                IGoCollection c = PickObjectsInRectangle(true, false, area,
                                                         GoPickInRectangleStyle.SelectableOnlyContained,
                                                         null, 500);
                float alignedCenter = int.MaxValue;
                foreach (GoObject obj in FlattenCollection(c, true))
                {
                    IGraphicalElementDesigner designer = obj as IGraphicalElementDesigner;
                    if (designer != null && !(designer is LabelDesigner))
                    {
                        if (obj != movingDesigner || copying)
                        {
                            if (obj.Visible && !(obj is IGoLink))
                            {
                                RectangleF designerBounds = designer.DesignerBounds;
                                PointF point = new PointF(designerBounds.X + (designerBounds.Width / 2),
                                                          designerBounds.Y + (designerBounds.Height / 2));
                                float verticalDelta = Math.Abs(point.Y - newCenter.Y);
                                if (verticalDelta < s_AlignDelta.Height &&
                                    verticalDelta < Math.Abs(newCenter.Y - alignedCenter))
                                {
                                    alignedCenter = point.Y;
                                }
                            }
                        }
                    }
                }

                if (alignedCenter < int.MaxValue)
                {
                    LastInput.DocPoint = new PointF(LastInput.DocPoint.X, alignedCenter + offset.Height);
                    LastInput.ViewPoint = ConvertDocToView(LastInput.DocPoint);
                }
            }
        }

        /// <summary>
        /// Lists objects breadth-first, outer objects before their children, lazily. The input is
        /// copied into the queue when enumeration starts. A group's children are queued even if the
        /// group itself is unselectable and so not yielded, and selectable groups are yielded along
        /// with their children.
        /// </summary>
        public IEnumerable<GoObject> FlattenCollection(IGoCollection collection, bool selectableOnly)
        {
            Queue<GoObject> q = new Queue<GoObject>(collection.CopyArray());
            while (q.Count > 0)
            {
                GoObject obj = q.Dequeue();
                if (obj is GoGroup)
                {
                    foreach (GoObject child in (GoGroup) obj)
                    {
                        q.Enqueue(child);
                    }
                }
                if (selectableOnly && !obj.Selectable)
                {
                    continue;
                }
                yield return obj;
            }
        }

        /// <summary>
        /// After the base handling, each dragged object that sits inside a group (labels excepted)
        /// is moved out to the default layer at top level. Each is repositioned from its
        /// start-of-drag bounds plus the total cursor movement. For example, a start at (50, 40), a
        /// first input at (100, 100) and a drop at (130, 90) give a translation of (30, -10) and a
        /// new position of (80, 30).
        /// </summary>
        protected override void OnBackgroundSelectionDropped(GoInputEventArgs evt)
        {
            base.OnBackgroundSelectionDropped(evt);

            // The selection is copied first, because reparenting can change the selection while it
            // is being walked.
            ArrayList dragged = new ArrayList(Selection);
            GoCollection removed = new GoCollection();

            foreach (GoObject obj in dragged)
            {
                if (!(obj is LabelDesigner) && obj != null)
                {
                    GoGroup group = obj.Parent;
                    if (group != null)
                    {
                        removed.Add(obj);
                    }
                }
            }
            // Passing true reparents the objects, taking them out of their groups before they are
            // added to the layer.
            Document.DefaultLayer.AddCollection(removed, true);
            PointF finalPoint = evt.DocPoint;
            PointF initialPoint = FirstInput.DocPoint;
            SizeF totalTranslation = new SizeF(finalPoint.X - initialPoint.X, finalPoint.Y - initialPoint.Y);
            foreach (GoObject obj in removed)
            {
                // We need to use the start drag bounds because the element is still
                // being modified by the drag tool currently and has not been positionned
                // off the designers surface.
                obj.Position = m_StartDragBounds[obj].Location + totalTranslation;
            }
        }

        /// <summary>
        /// Puts only the clipboard document into the data object, under its own DataFormat, which
        /// PasteFromClipboard reads back.
        /// </summary>
        protected override DataObject CreateDataObject(IGoCollection coll, GoDocument clipdoc)
        {
            DataObject data = new DataObject();
            data.SetData(clipdoc.DataFormat, clipdoc);
            return data;
        }

        /// <summary>
        /// Renders the given collection to a bitmap through GetBitmapFromCollection, so the export
        /// rounding and IsExporting flag apply to clipboard copies too.
        /// </summary>
        protected virtual DataObject CreateBitmapDataObject(IGoCollection coll)
        {
            DataObject data = new DataObject();
            Bitmap image = GetBitmapFromCollection(coll);
            data.SetData(DataFormats.Bitmap, image);
            return data;
        }

        /// <summary>
        /// Records a vector metafile of the collection, sized to its computed bounds and referenced
        /// to the view's screen device. It uses the view's smoothing, text, interpolation,
        /// compositing and pixel-offset settings so the copy looks like the screen.
        /// </summary>
        protected virtual DataObject CreateMetafileDataObject(IGoCollection coll)
        {
            DataObject data;
            RectangleF rect = GoDocument.ComputeBounds(coll, this);
            // The lock on typeof(GoView) is taken by every view in the process, so only one
            // metafile is recorded at a time.
            lock (typeof(GoView))
            {
                using (Graphics g = CreateGraphics())
                {
                    IntPtr hdc = g.GetHdc();
                    // The device context stays acquired until recording is done; it is released
                    // only after the metafile graphics is disposed.
                    Metafile mf = new Metafile(hdc, rect);
                    {
                        using (Graphics g2 = Graphics.FromImage(mf))
                        {
                            g2.PageUnit = GraphicsUnit.Pixel;
                            g2.SmoothingMode = SmoothingMode;
                            g2.TextRenderingHint = TextRenderingHint;
                            g2.InterpolationMode = InterpolationMode;
                            g2.CompositingQuality = CompositingQuality;
                            g2.PixelOffsetMode = PixelOffsetMode;

                            // set origin
                            g2.TranslateTransform(-rect.X, -rect.Y);

                            // The paper fill covers the bounds grown by 1 unit on every side, so
                            // no unpainted edge shows at the borders.
                            RectangleF expanded = rect;
                            expanded.Inflate(1, 1);
                            PaintPaperColor(g2, expanded);

                            // Objects are painted in collection order, and only those CanView
                            // allows.
                            foreach (GoObject obj in coll)
                            {
                                if (obj.CanView())
                                {
                                    obj.Paint(g2, this);
                                }
                            }
                        }
                        data = new DataObject();
                        data.SetData(DataFormats.EnhancedMetafile, mf);
                        g.ReleaseHdc(hdc);
                    }
                }
            }
            return data;
        }

        /// <summary>
        /// Accepts only data stored under the "Jalnora.Aldanix.Diagram" format that holds a
        /// GoObject; anything else gives null, and the drag shows no image.
        /// </summary>
        protected virtual GoObject AdaptDataObject(IDataObject dataObject)
        {
            if (dataObject.GetDataPresent("Jalnora.Aldanix.Diagram"))
            {
                GoObject go = dataObject.GetData("Jalnora.Aldanix.Diagram") as GoObject;
                if (go != null)
                {
                    // Do not return our original object but rather a copy of it.
                    return Document.CreateCopyDictionary().CopyComplete(go);
                }
            }
            return null;
        }

        /// <summary>
        /// Re-evaluates the drop target on every drag event, using a 30 by 30 area centred on the
        /// cursor. For internal drags, objects that are themselves selected are removed from the
        /// candidates. External drags keep every picked object. Candidates are tried backwards
        /// until one yields a target.
        /// </summary>
        private void DoDrag(DragEventArgs args, bool external)
        {
            IDragDropTarget oldTarget = m_DragDropTarget;
            m_DragDropTarget = null;
            PointF p = LastInput.DocPoint;
            IGoCollection result = null;
            RectangleF pickArea = new RectangleF(p.X - 15, p.Y - 15, 30, 30);
            if (!external)
            {
                IGoCollection colArea = PickObjectsInRectangle(true, false, pickArea,
                                                               GoPickInRectangleStyle.SelectableOnlyContained,
                                                               result, 100);
                // PickObjects excludes the object we're dragging so we include it here 
                // in case it's a valid target for itself.
                result = new GoCollection();
                foreach (GoObject obj in colArea)
                {
                    if (!Selection.Contains(obj))
                    {
                        result.Add(obj);
                    }
                }
            }
            else
            {
                result = PickObjectsInRectangle(true, false, pickArea,
                                                GoPickInRectangleStyle.SelectableOnlyContained,
                                                result, 100);
            }
            // The first candidate that yields a target wins. The old target is told to leave only
            // when the target changes, and OnDragOver fires only when a target is newly entered,
            // not on every move.
            IEnumerator i = result.Backwards.GetEnumerator();
            {
                IDragDropTarget newTarget = null;
                while ((newTarget == null) && i.MoveNext())
                {
                    newTarget = FindChildDragDropTarget((GoObject) i.Current, pickArea);
                }
                if ((oldTarget != null) && (oldTarget != newTarget))
                {
                    oldTarget.OnDragLeave();
                }
                m_DragDropTarget = newTarget;
                if ((newTarget != null) && (newTarget != oldTarget))
                {
                    newTarget.OnDragOver(args, this, external);
                }
            }
        }

        private GoObject PickObjectExcluding(bool doc, bool view, PointF p, bool selectableOnly, IGoCollection ignore)
        {
            GoCollection results = new GoCollection();
            if (!(selectableOnly && !CanSelectObjects()))
            {
                foreach (GoLayer layer in Layers.Backwards)
                {
                    if ((doc && layer.IsInDocument) || (view && layer.IsInView))
                    {
                        results.Clear();
                        layer.PickObjects(p, selectableOnly, results, 999999);
                        foreach (GoObject obj in results)
                        {
                            bool ign = false;
                            foreach (GoObject o in ignore)
                            {
                                if (obj == o || obj.IsChildOf(o))
                                {
                                    ign = true;
                                    break;
                                }
                            }
                            if (!ign)
                            {
                                return obj;
                            }
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the rendering, selection and handle defaults and replaces the standard mouse tools
        /// with this program's versions, each bound to this view. It also turns off the grid and
        /// snapping, and creates the start-of-drag bounds dictionary used during drops.
        /// </summary>
        private void Initialize()
        {
            DragsRealtime = false;
            SmoothingMode = SmoothingMode.AntiAlias;
            CompositingQuality = CompositingQuality.HighSpeed;
            InterpolationMode = InterpolationMode.High;
            PixelOffsetMode = PixelOffsetMode.None;
            ResizeHandleSize = new SizeF(5, 5);
            NodeDesignerGravity = 20;
            PortGravity = 5;
            DesignersContourWidth = 5;
            DisableKeys = GoViewDisableKeys.Tab;
            PrimarySelectionColor = Color.Blue;
            SecondarySelectionColor = Color.Gray;
            BoundingHandlePenWidth = 1;
            DragDropTargetPickSize = new SizeF(40, 40);
            DrawsXorMode = false;

            // Turning off single selection on the context tool keeps a multi-selection intact when
            // the user right-clicks one of its objects.
            foreach (object o in MouseDownTools)
            {
                GoToolContext context = o as GoToolContext;
                if (context != null)
                {
                    context.SingleSelection = false;
                }
            }

            ReplaceMouseTool(typeof(GoToolDragging), new ToolDragging(this));
            ReplaceMouseTool(typeof(GoToolRubberBanding), new ToolRubberBanding(this));
            ReplaceMouseTool(typeof(GoToolSelecting), new ToolSelecting(this));
            ReplaceMouseTool(typeof(GoToolResizing), new ToolResizing(this));
            ReplaceMouseTool(typeof(GoToolLinkingNew), new ToolLinkingNew(this));
            ReplaceMouseTool(typeof(GoToolRelinking), new ToolRelinking(this));

            // No visible grid and no snapping, with 1-unit cells, so dragged and resized objects
            // stay where the mouse and DoSmartAlign put them.
            BackgroundGrid.Style = GoViewGridStyle.None;
            BackgroundGrid.SnapDrag = GoViewSnapStyle.None;
            BackgroundGrid.SnapResize = GoViewSnapStyle.None;
            BackgroundGrid.CellSize = new SizeF(1, 1);
            BackgroundGrid.SnapDragWhole = false;
            m_StartDragBounds = new Dictionary<GoObject, RectangleF>();
        }

        /// <summary>
        /// Depth-first list of all nested objects, walking each group back to front and listing a
        /// nested group's descendants before the nested group itself.
        /// </summary>
        private static List<GoObject> GetDescendants(GoGroup group)
        {
            List<GoObject> list = new List<GoObject>();
            foreach (GoObject obj in group.Backwards)
            {
                if (obj is GoGroup)
                {
                    list.AddRange(GetDescendants((GoGroup) obj));
                }
                list.Add(obj);
            }
            return list;
        }

        /// <summary>
        /// Tries the descendants first and the object itself last, so the deepest target inside a
        /// group wins over the group. A candidate is hit if any corner of the area is in its drop
        /// area, or if the area's main diagonal meets the object inside the area at a point in its
        /// drop area. A hit is accepted only when the object's bounds contain the area centre or
        /// the object is a link. An invisible candidate, or one with no parent chain fully visible,
        /// is never considered.
        /// </summary>
        private static IDragDropTarget FindChildDragDropTarget(GoObject obj, RectangleF intersectionArea)
        {
            List<GoObject> descendants = new List<GoObject>();
            if (obj is GoGroup)
            {
                descendants.AddRange(GetDescendants((GoGroup) obj));
            }
            descendants.Add(obj);

            IEnumerator<GoObject> i = descendants.GetEnumerator();
            PointF p1 = new PointF(intersectionArea.X, intersectionArea.Y);
            PointF p2 = new PointF(intersectionArea.Right, intersectionArea.Bottom);
            PointF p3 = new PointF(intersectionArea.Right, intersectionArea.Y);
            PointF p4 = new PointF(intersectionArea.X, intersectionArea.Bottom);
            PointF mid = new PointF(intersectionArea.X + (intersectionArea.Width / 2),
                                    intersectionArea.Y + (intersectionArea.Height / 2));
            PointF intersectionPoint;
            IDragDropTarget target = null;
            bool found = false;
            while (!found && i.MoveNext())
            {
                obj = i.Current;
                target = obj as IDragDropTarget;
                if (target != null && IsObjectVisible(obj))
                {
                    if (target.IsInDropArea(p1) || target.IsInDropArea(p2) || target.IsInDropArea(p3) ||
                        target.IsInDropArea(p4) ||
                        (obj.GetNearestIntersectionPoint(p1, p2, out intersectionPoint) &&
                         intersectionArea.Contains(intersectionPoint) && target.IsInDropArea(intersectionPoint)))
                    {
                        // A hit without the centre inside the bounds leaves found false, so the
                        // search moves on to the next descendant.
                        found = (obj.Bounds.Contains(mid) || obj is IGoLink);
                        if (found)
                        {
                            target = (IDragDropTarget) obj;
                            continue;
                        }
                        continue;
                    }
                }
                target = null;
            }
            // If no candidate was accepted, null is returned even when the last candidate hit the
            // area.
            return found ? target : null;
        }

        /// <summary>
        /// Walks up while each object is visible and has a parent. It stops at the first hidden
        /// object or at the root, so the result is true only when the whole chain is visible.
        /// </summary>
        private static bool IsObjectVisible(GoObject goObj)
        {
            // Check if goObj is visible, and all of goObj's parents are visible.
            GoObject temp;
            for (temp = goObj; temp.Visible && (temp.Parent != null); temp = temp.Parent) ;
            return (temp.Visible);
        }

        /// <summary>
        /// Lazily yields only top-level members, skipping objects nested inside groups.
        /// </summary>
        private static IEnumerable<GoObject> GetRootObjects(IGoCollection collection)
        {
            foreach (GoObject obj in collection)
            {
                if (obj.IsTopLevel)
                {
                    yield return obj;
                }
            }
        }

        /// <summary>
        /// Walks the full parent chain, so any selected ancestor counts, not just the direct
        /// parent.
        /// </summary>
        private static bool AncestorContainedInCollection(GoObject obj, IGoCollection coll)
        {
            for (GoObject parent = obj.Parent; parent != null; parent = parent.Parent)
            {
                if (coll.Contains(parent))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Pairs a GDI+ image format with the file extension used in the save dialog filter; both
        /// are fixed at construction.
        /// </summary>
        private class ImageFormatInfo
        {
            public ImageFormatInfo(ImageFormat format, string extension)
            {
                Format = format;
                Extension = extension;
            }

            public ImageFormat Format { get; private set; }
            public string Extension { get; private set; }
        }
    }
}
