/*
 * Provides the resizable border rectangle of a swim lane, whose parent SwimLaneDesigner supplies
 * the limits for resizing. During a drag, DoResize asks the designer for a minimum size and a
 * minimum border rectangle. It computes the new rectangle and widens it to cover that border, then
 * applies it either live or as an XOR outline that is committed on finish. AddSelectionHandles
 * places its handles 6 units outside the bounds, and with a DiagramSelection it also adds a
 * marquee that RemoveSelectionHandles takes away again.
 */
using System;

using System.Drawing;
using Northwoods.Go;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.Common;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
	[Serializable]
	public class SwimLaneBorder: RectangleShape
	{
        /// <summary>
        /// Null when the parent is not a SwimLaneDesigner, in which case DoResize ignores the
        /// resize entirely.
        /// </summary>
        SwimLaneDesigner Designer
        {
            get
            {
                return Parent as SwimLaneDesigner;
            }
        }

        public override void DoResize(Northwoods.Go.GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max)
        {
            SwimLaneDesigner designer = Designer;
            if (designer == null)
                return;
            // The incoming min is replaced by the designer's value, so the caller's minimum has no
            // effect here.
            min = designer.ComputeMinSize();    
            
            RectangleF old;
            // The last argument lets the rectangle be reshaped freely only when this shape and the
            // view both allow it and Shift is not held.
            old = ComputeResize(origRect, newPoint, whichHandle, min, max, (CanReshape() && view.CanReshapeObjects() && (! view.LastInput.Shift)));
            
            // Union grows the result to enclose the designer's minimum border; e.g. a drag to
            // (0,0,50,50) with a minimum border of (10,10,100,20) gives (0,0,110,50).
            // RectangleF.Empty means there is no such constraint.
            RectangleF minBorder = designer.ComputeMinBorder();
            if (minBorder != RectangleF.Empty)            
                old = RectangleF.Union(old, minBorder);
            

            if (ResizesRealtime)
            {
                Bounds = old;
            }
            else
            {
                Rectangle draw;
                draw = view.ConvertDocToView(old);
                // The XOR box stays drawn while dragging and is erased on Finish, which is the
                // only moment Bounds is set in this mode.
                view.DrawXorBox(draw, (evttype != GoInputState.Finish));
                if (evttype == GoInputState.Finish)
                    Bounds = old;
            }
        }

        public override void AddSelectionHandles(Northwoods.Go.GoSelection sel, Northwoods.Go.GoObject selectedObj)
        {
            if (selectedObj == null)
                return;

            // Old handles are cleared first, which through the override below also drops any
            // marquee.
            RemoveSelectionHandles(sel);

            Northwoods.Go.GoView view = sel.View;
            // A missing view does not block the handles; only a view that refuses resizing, or the
            // object's own CanResize, does.
            bool canResize = (view == null || view.CanResizeObjects());
            bool canReshape = (view == null || view.CanReshapeObjects());
            if (!CanResize() || !canResize)
            {
                // Without resize permission the object gets one bounding handle instead of resize
                // handles.
                sel.CreateBoundingHandle(this, selectedObj);
                return;
            }

            RectangleF r = Bounds;            

            DiagramSelection diagramSelection = sel as DiagramSelection;
            if (diagramSelection != null)
            {
                // The marquee is the bounds grown by 6 on each side, matching the offset of the
                // handles below.
                RectangleF marquee = r;
                marquee.Inflate(new SizeF(6, 6));
                diagramSelection.CreateResizeMarquee(this, marquee);
            }

            // Handles sit 6 units outside the corners and edges; e.g. bounds (10,20,100,40) give
            // x0=4, x1=60, x2=116, y0=14, y1=40, y2=66.
            float x0 = r.X - 6;
            float x1 = r.X + r.Width / 2;
            float x2 = r.X + r.Width + 6;
            float y0 = r.Y - 6;
            float y1 = r.Y + r.Height / 2;
            float y2 = r.Y + r.Height + 6;
            
            sel.CreateResizeHandle(this, selectedObj, new PointF(x0, y0), GoObject.TopLeft, true);
            sel.CreateResizeHandle(this, selectedObj, new PointF(x2, y0), GoObject.TopRight, true);
            sel.CreateResizeHandle(this, selectedObj, new PointF(x2, y2), GoObject.BottomRight, true);
            sel.CreateResizeHandle(this, selectedObj, new PointF(x0, y2), GoObject.BottomLeft, true);

            // Middle handles change only one dimension, so they are added only when both the shape
            // and the view permit reshaping.
            if (CanReshape())
			{
				if (canReshape)
				{
					sel.CreateResizeHandle(this, selectedObj, new PointF(x1, y0), GoObject.MiddleTop, true);
					sel.CreateResizeHandle(this, selectedObj, new PointF(x2, y1), GoObject.MiddleRight, true);
					sel.CreateResizeHandle(this, selectedObj, new PointF(x1, y2), GoObject.MiddleBottom, true);
					sel.CreateResizeHandle(this, selectedObj, new PointF(x0, y1), GoObject.MiddleLeft, true);
				}
			}
        }

        public override void RemoveSelectionHandles(Northwoods.Go.GoSelection sel)
        {
            base.RemoveSelectionHandles(sel);

            DiagramSelection diagramSelection = sel as DiagramSelection;
            if (diagramSelection != null)
            {
                diagramSelection.RemoveResizeMarquee(this);
            }
        }
    }
}
