/*
 * Base for graph layouts over a drawing document. LayoutGraph snapshots each 2D shape into a
 * LayoutItem keyed by shape and lets the subclass move those items in DoLayout. It then shifts the
 * whole result so its top-left corner sits at the document padding, and finally writes the
 * positions back to the real shapes, animated or not. Subclasses change only item bounds; the
 * shapes do not move until UpdateShapes. Connectors (1D shapes) are listed separately and serve as
 * edges rather than items.
 */
using Nevron.Diagram;
using Nevron.Dom;
using Nevron.Utility;
using System.Collections.Generic;
using Nevron.GraphicsCore;

namespace Jalnora.Packages.Diagram.Layouts
{
    public abstract class Layout
    {
        private NDrawingDocument document;

        private bool animate = true;
        public bool Animate
        {
            get { return animate; }
            set { animate = value; }
        }

        private int animationFrames = 15;
        public int AnimationFrames
        {
            get { return animationFrames; }
            set { animationFrames = value; }
        }

        Dictionary<NShape, LayoutItem> layoutItems = new Dictionary<NShape, LayoutItem>();

        public Layout(NDrawingDocument drawingDocument)
        {
            this.document = drawingDocument;
        }

        public NDrawingDocument Document
        {
            get { return document; }
            set { document = value; }
        }

        protected virtual IEnumerable<NShape> ArrangeableNodes
        {
            get
            {
                // Walks every layer and keeps only 2D shapes as nodes to arrange.
                foreach (NLayer layer in Document.Layers)
                    foreach (INNode node in layer.Children(new NInstanceOfTypeFilter(typeof(NShape))))
                    {
                        NShape shape = node as NShape;
                        if (shape != null && shape.ShapeType == ShapeType.Shape2D)
                            yield return shape;
                    }
            }
        }

        protected virtual IEnumerable<NShape> Connectors
        {
            get
            {
                // Uses the same traversal as ArrangeableNodes but keeps 1D shapes; these get no
                // LayoutItem.
                foreach (NLayer layer in Document.Layers)
                    foreach (INNode node in layer.Children(new NInstanceOfTypeFilter(typeof(NShape))))
                    {
                        NShape shape = node as NShape;
                        if (shape != null && shape.ShapeType == ShapeType.Shape1D)
                            yield return shape;
                    }
            }
        }

        /// <summary>
        /// The order matters. Items must exist before DoLayout, and RepositionItems must shift them
        /// before UpdateShapes copies their locations to the shapes.
        /// </summary>
        public void LayoutGraph(NNodeList nodes)
        {
            CreateLayoutItems();
            DoLayout(nodes);
            RepositionItems();
            UpdateShapes();
        }

        public abstract void DoLayout(NNodeList nodes);

        protected IEnumerable<LayoutItem> LayoutItems
        {
            get
            {
                return layoutItems.Values;
            }
        }

        private void CreateLayoutItems()
        {
            // Clearing first makes each run start from the shapes' current positions.
            // Dictionary.Add throws if the same shape is yielded twice.
            this.layoutItems.Clear();
            foreach (NShape shape in ArrangeableNodes)
            {
                LayoutItem arrangeItem = new LayoutItem(shape);
                this.layoutItems.Add(shape, arrangeItem);
            }
        }

        /// <summary>
        /// Returns null both for a null shape and for a shape that is not an arrangeable node, such
        /// as a connector.
        /// </summary>
        protected LayoutItem GetLayoutItemFromShape(NShape shape)
        {
            if (shape == null)
                return null;
            LayoutItem item;
            if (layoutItems.TryGetValue(shape, out item))
                return item;
            return null;
        }

        /// <summary>
        /// Skips connected shapes that have no item, so callers only see shapes that take part in
        /// the layout.
        /// </summary>
        protected IEnumerable<LayoutItem> GetConnectedLayoutItems(LayoutItem layoutItem)
        {
            foreach (NShape connected in layoutItem.ConnectedShapes)
            {
                LayoutItem connectedLayoutItem = GetLayoutItemFromShape(connected);
                if (connectedLayoutItem != null)
                {
                    yield return connectedLayoutItem;
                }
            }
        }

        private void RepositionItems()
        {
            //get the bounds
            NRectangleF totalBounds = NRectangleF.Empty;
            {
                foreach (LayoutItem item in LayoutItems)
                {
                    if (totalBounds.IsEmpty)
                        totalBounds = item.Bounds;
                    else
                        totalBounds = NRectangleF.Union(totalBounds, item.Bounds);
                }
            }
            // An empty union means there are no items, so nothing is shifted.
            if (totalBounds.IsEmpty)
                return;

            Document.Location = new NPointF(0, 0);
            {
                // Example: padding left 10 and top 10 with totalBounds at (-40, 25) gives delta =
                // (0+10+40, 0+10-25) = (50, -15). The document location was set to (0,0) just
                // above, so it adds nothing.
                NPointF delta = new NPointF(Document.Location.X + Document.AutoBoundsPadding.Left - totalBounds.X, Document.Location.Y + Document.AutoBoundsPadding.Top - totalBounds.Y);
                if (delta.IsEmpty)
                    return;

                foreach (LayoutItem item in LayoutItems)
                    item.Translate(delta);
            }
        }

        private void UpdateShapes()
        {
            Document.BeginUpdate();
            // While animating, event sinks and history are paused so the intermediate frames are
            // neither broadcast nor recorded as undo steps.
            if (Animate)
            {
                NDocumentEventSinkService eventSinkService = Document.EventSinkService;
                NDocumentHistoryService historyService = Document.HistoryService;
                eventSinkService.Pause();
                historyService.Pause();

                for (int index = 0; index < AnimationFrames - 1; index++)
                {
                    // Frames cover index 0 to AnimationFrames-2. With 15 frames, percent runs from
                    // 1/15 to 14/15, and the final 15/15 step is the assignment loop below. With
                    // one frame or fewer the loop is skipped.
                    float percent = (float)(index + 1) / (float)AnimationFrames;
                    foreach (LayoutItem item in LayoutItems)
                    {
                        NPointF newLocation = item.StartLocation;
                        newLocation.X += (item.Location.X - item.StartLocation.X) * percent;
                        newLocation.Y += (item.Location.Y - item.StartLocation.Y) * percent;
                        NPointF delta = newLocation - item.Shape.Location;

                        // A shape moves only when it is more than half a unit off, which avoids
                        // tiny translations.
                        if (delta.X > 0.5 || delta.X < -0.5 || delta.Y > 0.5 || delta.Y < -0.5)
                            item.Shape.Translate(delta.X, delta.Y);
                    }
                    Document.SmartRefreshAllViews();
                }

                // Put shapes back at their start so the final assignment records the whole move.
                foreach (LayoutItem item in LayoutItems)
                    item.Shape.Location = item.StartLocation;

                historyService.Resume();
                eventSinkService.Resume();
            }
            // This assignment runs with history resumed and also when Animate is false, so it is
            // the step that applies the layout.
            foreach (LayoutItem item in LayoutItems)
                item.Shape.Location = item.Location;

            Document.SmartRefreshAllViews();
            Document.EndUpdate();
        }
    }
}
