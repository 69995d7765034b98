/*
 * Holds a group's child designers inside a dash-dot rounded border, with a wrapped label centred
 * at the top. The constructor builds the border and label while Initializing is set, then lays
 * them out once. Objects dropped on it, whether from the view's selection or dragged in from
 * outside, are re-parented here inside one document transaction. As an IGoDragSnapper it pulls
 * points for objects inside it onto the nearest edge of its inset border. As the label's bounds
 * controller it limits how far the label may grow.
 */
using System;
using Northwoods.Go;
using System.Collections.Generic;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.Diagram;
using System.Drawing;
using System.Windows.Forms;
using Jalnora.Common.Helpers.Structures;
using System.Linq;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
    /// <summary>
    /// Id returns "ChildrenCompartment", the same string that
    /// GroupDesigner.GetCompartmentDesignerById matches, so the two must stay equal.
    /// </summary>
    [Serializable]
    public class GroupChildrenCompartmentDesigner : GoSubGraphBase, IDragDropTarget, ICompositeElementCompartmentDesigner, IGoDragSnapper, ITextShapeBoundsController
    {
        /// <summary>
        /// The border's bounds drive the label layout, the snap clamping and the snap test, and
        /// GroupDesigner uses them as the group's own bounds.
        /// </summary>
        private GoShape m_Border;
        /// <summary>
        /// BoundsController is set to this object, so GetMaxBounds decides how large the label may
        /// grow.
        /// </summary>
        private TextShape m_Label;

        public GroupChildrenCompartmentDesigner()
        {
            // LayoutChildren returns early while this is set, so layout waits until both the
            // border and the label exist.
            Initializing = true;
            Selectable = false;

            m_Border = new GoRoundedRectangle();
            Pen pen = new Pen(Color.Black, 2);
            pen.DashStyle = System.Drawing.Drawing2D.DashStyle.DashDot;
            m_Border.Pen = pen;
            m_Border.Selectable = false;
            m_Border.Size = new SizeF(100, 100);
            Add(m_Border);

            m_Label = new TextShape()
            {
                BoundsController = this,
                Alignment = GoObject.MiddleTop,
                Deletable = false,
                Selectable = false,
                Width = 100,
                Wrapping = true,
                Clipping = true,
                Multiline = true
            };

            Add(m_Label);

            // This reads the inherited Label property, not m_Label, and sets the edit keys only
            // when that property is a TextShape.
            TextShape text = Label as TextShape;
            if (text != null)
            {
                text.AllowsCtrlReturnOnEdit = true;
                text.AllowsReturnOnEdit = false;
                text.AllowsTabOnEdit = false;
            }

            Initializing = false;
            LayoutChildren(null);
        }

        public GoShape Border
        {
            get
            {
                return m_Border;
            }
        }

        public override void InsertBefore(GoObject child, GoObject newobj)
        {
            // A null child walks the leading run of the border and nested subgraphs and inserts
            // after the last of them. For children [border, subgraphA, textX] the new object goes
            // after subgraphA, so it is not drawn under the border.
            if (child == null)
            {
                GoObject lastForeground = null;
                foreach (GoObject foreCandidate in this)
                {
                    if (foreCandidate != m_Border && !(foreCandidate is GoSubGraphBase))
                        break;

                    lastForeground = foreCandidate;
                }
                InsertAfter(lastForeground, newobj);
            }
            else
            {
                base.InsertBefore(child, newobj);
            }
        }

        override public void LayoutChildren(GoObject childchanged)
        {
            if (Initializing)
                return;

            // If the border is null, layout falls back to the compartment's own bounds.
            RectangleF border = (m_Border != null) ? m_Border.Bounds : Bounds;

            if (m_Label != null && !border.IsEmpty)
            {
                // For a border at (10,20) of size 200x100, the label gets width 100 and position
                // (60,25): centred horizontally and 5 down from the top.
                m_Label.Width = border.Width / 2;
                m_Label.Position = new PointF(
                    border.X + (border.Width - m_Label.Width) / 2,
                    border.Y + 5);
            }
        }

        public override GoObject CopyObject(GoCopyDictionary env)
        {
            // The base copy leaves these fields pointing at the original's children. Remapping
            // them through env makes the copy use its own border and label.
            var result = (GroupChildrenCompartmentDesigner)base.CopyObject(env);

            if (m_Border != null)
                result.m_Border = (GoShape)env[m_Border];
            if (m_Label != null)
                result.m_Label = (TextShape)env[m_Label];

            return result;
        }

        public bool IsInDropArea(PointF point)
        {
            // This tests the whole compartment area, label included, not just the border.
            return ContainsPoint(point);
        }

        public void OnDragOver(DragEventArgs args, DiagramView view, bool external)
        {
        }

        public bool OnDropOver(DragEventArgs args, DiagramView view, bool external)
        {
            GoCollection added = new GoCollection();

            // An internal drag takes selected objects that are not already direct children and do
            // not contain this compartment, so a container can't be dropped into itself.
            if (!external)
            {
                foreach (GoObject obj in view.Selection)
                {
                    if (obj.Parent != this && !IsChildOf(obj))
                    {
                        added.Add(obj);
                    }
                }
            }
            else
            {
                added.Add(view.DraggingObject);
            }

            GoDocument doc = Document;
            if (doc != null)
                doc.StartTransaction();

            this.AddCollection(added, true);

            if (external)
            {
                // The dropped object is centred on the last input point. Its final bounds are then
                // written into the element's graphical properties so the model matches the
                // drawing.
                view.DraggingObject.Center = view.LastInput.DocPoint;
                IGraphicalElementDesigner designer = view.DraggingObject as IGraphicalElementDesigner;
                if (designer != null)
                {
                    var bounds = view.DraggingObject.Bounds;
                    var gp = designer.Element.GraphicalProperties;
                    gp.Location = bounds.Location;
                    gp.Size = bounds.Size;
                }
            }

            if (doc != null)
                doc.FinishTransaction("Add children to group");
            // This returns true even when the collection was empty.
            return true;
        }

        public void OnDragLeave()
        {
        }

        #region ICompositeElementCompartmentDesigner Members

        public string Id
        {
            get
            {
                return "ChildrenCompartment";
            }
        }

        public ICompositeElementDesigner CompositeElementDesigner
        {
            get 
            {
                // This is null when the parent does not implement ICompositeElementDesigner.
                return Parent as ICompositeElementDesigner;
            }
        }

        public IEnumerable<IGraphicalElementDesigner> GetElementDesigners()
        {
            foreach (GoObject childDesigner in this)
            {
                // The border and non-designer children, such as the label, are skipped.
                if (childDesigner == m_Border ||
                    !(childDesigner is IGraphicalElementDesigner))
                {
                    continue;
                }

                yield return (IGraphicalElementDesigner)childDesigner;
            }
        }

        #endregion

        #region IGoDragSnapper Members

        /// <summary>
        /// Snapping applies only to objects inside this compartment, and only while no selected
        /// object contains the compartment. Even then, points inside the border's bounds are not
        /// snapped.
        /// </summary>
        public bool CanSnapPoint(PointF p, GoObject obj, GoView view)
        {
            bool result = false;

            //Obj is bouing this group?
            result = obj.IsChildOf(this);

            if (view.Selection.Cast<GoObject>().Any(IsChildOf))
                result = false;

            if (result)
                result = !m_Border.Bounds.Contains(p);
            return result;
        }

        public bool SnapOpaque
        {
            get { return true; }
        }

        public PointF SnapPoint(PointF point, GoObject obj, GoView view)
        {
            RectangleF borderBounds = m_Border.Bounds;
            // The snap rectangle is the border inset by 5 on each side.
            borderBounds.Inflate(-5, -5);

            //We need the real border with the paint also
            if (point.X < borderBounds.X)
                point.X = borderBounds.X;
            else if (point.X > borderBounds.Right)
                point.X = borderBounds.Right;

            if (point.Y < borderBounds.Y)
                point.Y = borderBounds.Y;
            else if (point.Y > borderBounds.Bottom)
                point.Y = borderBounds.Bottom;

            PointF topSnap = new PointF(point.X, borderBounds.Y);
            PointF bottomSnap = new PointF(point.X, borderBounds.Bottom);
            PointF leftSnap = new PointF(borderBounds.X, point.Y);
            PointF rightSnap = new PointF(borderBounds.Right, point.Y);

            float topDist = Math.Abs(point.Y - topSnap.Y);
            float bottomDist = Math.Abs(point.Y - bottomSnap.Y);
            float leftDist = Math.Abs(point.X - leftSnap.X);
            float rightDist = Math.Abs(point.X - rightSnap.X);

            // The strictly nearest edge wins, and ties fall through to rightSnap. With the inset
            // rectangle (0,0,100,50), the point (120,10) clamps to (100,10) with distances top 10,
            // bottom 40, left 100 and right 0, so it returns (100,10). A corner like (0,0) ties
            // top and left and returns (100,0).
            if (topDist < bottomDist && topDist < leftDist && topDist < rightDist)
                return topSnap;
            else if (bottomDist < topDist && bottomDist < leftDist && bottomDist < rightDist)
                return bottomSnap;
            else if (leftDist < topDist && leftDist < bottomDist && leftDist < rightDist)
                return leftSnap;
            else
                return rightSnap;
        }

        #endregion

        #region ITextShapeBoundsController Members

        public RectangleF GetMaxBounds()
        {
            // Empty compartment bounds are returned unchanged. Otherwise the label keeps its
            // position and width, and its height is at least one fifth of the compartment height,
            // so a 200-high compartment with a 15-high label allows 40.
            RectangleF maxBounds = Bounds;

            //Label only
            if (maxBounds != RectangleF.Empty)
            {
                var text = m_Label.Bounds;
                maxBounds = new RectangleF(
                    text.X,
                    m_Label.Bounds.Y,
                    m_Label.Bounds.Width,
                    Math.Max(maxBounds.Height / 5, m_Label.Bounds.Height));
            }
            return maxBounds;
        }

        #endregion
    }
}
