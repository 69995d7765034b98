using System;
using System.Collections.Generic;
using System.Linq;
using Jalnora.Aldanix.Diagram.UI;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;
using Northwoods.Go;
using Jalnora.Aldanix.Diagram;
using System.Drawing;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
    /// <summary>
    /// Group artifact whose visible frame is its single children compartment; the group bounds
    /// follow that compartment's border.
    /// </summary>
    [Serializable]
    public class GroupDesigner : ArtifactDesigner, ICompositeElementDesigner, IGraphicalElementDesigner, IHollowObject
    {
        GroupChildrenCompartmentDesigner m_ChildrenCompartmentDesigner;

        public GroupDesigner()
            : this(new Group())
        {
        }

        public GroupDesigner(Group group)
            : base(group)
        {
            Initializing = true;
            Editable = true;
            m_ChildrenCompartmentDesigner = new GroupChildrenCompartmentDesigner();
            // A null anchor puts the compartment behind the artifact's other children, through the
            // base placement rule.
            InsertBefore(null, m_ChildrenCompartmentDesigner);
            Initializing = false;
            LayoutChildren(null);
        }

        public override IGoCollection PickObjects(System.Drawing.PointF p, bool selectableOnly, IGoCollection coll, int max)
        {
            if (coll == null)
                coll = new GoCollection();

            //This 'if' was added to support addGoodElements processor executions when server added the groups as modifieds but not its children.
            //Since we added the Bounds of the childs to the Group Bounds, the method is too 'generous'
            //and the children gets added to the Containment of the group and both groups compartment designers when only one instance of children is present.
            if (coll.Count < max)
            {
                if (!Bounds.Contains(p))
                    return coll;

                if (!CanView())
                    return coll;

                // Children are visited front to back. Nested subgraphs pick into the same
                // collection, so their children are reached too.
                foreach (GoObject objectDesigner in Backwards)
                {
                    GoSubGraphBase subGraph = objectDesigner as GoSubGraphBase;
                    if (subGraph != null)
                        subGraph.PickObjects(p, selectableOnly, coll, max);
                    else
                    {
                        GoObject pick = objectDesigner.Pick(p, selectableOnly);
                        if (pick != null)
                        {
                            coll.Add(pick);
                            if (coll.Count >= max)
                                return coll;
                        }
                    }
                }

                // The group is added as the last candidate, behind everything picked inside it.
                if (!PickableBackground || (selectableOnly && !CanSelect()))
                    return coll;

                coll.Add(this);
            }
            return coll;
        }

        public override void InitializeFromModel()
        {
            base.InitializeFromModel();
            UpdateText();
        }

        public override void UpdateFromModel(GraphicalElementPropertyValueChangedEventArgs args)
        {
            base.UpdateFromModel(args);
            UpdateText();
        }

        public override bool OnDoubleClick(GoInputEventArgs evt, GoView view)
        {
            if (!CanEdit())
                return false;

            if (!view.CanEditObjects())
                return false;

            //to prevent starting the editing sequence while creating this link or creating a selection 
            if (evt.Shift || evt.Control)
                return false;

            DoBeginEdit(view);
            return true;
        }

        public override bool OnSingleClick(GoInputEventArgs evt, GoView view)
        {
            // suppress inactive object selection handles
            // Note: if you remove base.OnSingleClick in Northwoods.Go v4, throw away this override
            return false;
        }

        public override GoObject CopyObject(GoCopyDictionary env)
        {
            var result = (GroupDesigner)base.CopyObject(env);
            // The compartment field must refer to the compartment copied along with the group, not
            // the original one.
            result.m_ChildrenCompartmentDesigner = (GroupChildrenCompartmentDesigner)env[m_ChildrenCompartmentDesigner];
            return result;
        }

        public override void DoResize(GoView view, RectangleF origRect, PointF newPoint, int whichHandle, GoInputState evttype, SizeF min, SizeF max)
        {
            // First make sure that the new size is OK.
            // Here "X" and "Y" refer to the Group's upper-left corner, which may be different from the "X" and "Y" of the Bounds origin!

            RectangleF modraw = ComputeResize(origRect, newPoint, whichHandle, min, max, CanReshape() && view.CanReshapeObjects() && !view.LastInput.Shift);

            // The resized rectangle is grown to cover the union of the children plus a 4-unit
            // margin, so the group never shrinks smaller than its contents.
            RectangleF border = ComputeBorder();

            // With no child elements ComputeBorder returns Empty, and the user's rectangle is used
            // unchanged.
            if (border != RectangleF.Empty)
                modraw = RectangleF.Union(modraw, border);

            if (ResizesRealtime)
                Bounds = modraw;
            else
            {
                //If you cancel the resize by using ESC key, 'modraw' is returned FROM 'ComputeResize()' as a 'Empty' RectangleF.
                //Then view.ConvertDocToView(Empty) will throw an OverflowException. See BR#18975.
                if (modraw != RectangleF.Empty)
                {
                    Rectangle tempRect = view.ConvertDocToView(modraw);
                    view.DrawXorBox(tempRect, (evttype != GoInputState.Stop));
                    if (evttype == GoInputState.Stop) // user let go of the mouse
                        Bounds = modraw;
                }
            }
        }

        protected override RectangleF ComputeBounds()
        {
            //If the children compartment exist, then the bounds are computed
            //from the children compartment border, that is by default the Diagram bounds
            //or the defined initial bounds for a group
            //Otherwise it should be the empty bounds of the compartment
            if (m_ChildrenCompartmentDesigner != null)
                return m_ChildrenCompartmentDesigner.Border.Bounds;
            else
                return base.ComputeBounds();
        }

        public RectangleF ComputeBorder()
        {
            var first = true;
            var result = RectangleF.Empty;
            foreach (GoObject child in m_ChildrenCompartmentDesigner.GetElementDesigners())
            {
                if (first)
                {
                    first = false;
                    result = child.Bounds;
                }
                else
                {
                    result = RectangleF.Union(result, child.Bounds);
                }
            }
            if (!first)
            {
                // The 4-unit margin is added only when at least one child exists, so an empty
                // compartment stays Empty.
                result.Inflate(4, 4);
            }
            return result;
        }

        private void UpdateText()
        {
            string newName = ((Group)Element).ElementName;
            // A null name leaves the current caption as it is.
            if (newName != null)
                this.Text = newName;
        }

        #region IHollowObject Members

        public bool IsInHollowArea(PointF point)
        {
            // this.Bounds is Artifact Designer bounds, which are like group childrens bounds. * 
            if (m_ChildrenCompartmentDesigner != null &&
                m_ChildrenCompartmentDesigner.Label != null)
            {
                // Points on the caption are not hollow, so clicks there reach the label for
                // editing.
                if (m_ChildrenCompartmentDesigner.Label.Bounds.Contains(point))
                    return false;
            }

            RectangleF bounds = Bounds;
            // An 18-unit inset keeps clicks near the frame on the group; points further inside
            // count as hollow and pass through to what lies below.
            bounds.Inflate(-18, -18); //5 + 8 of the role children designer border selection offset
            return bounds.Contains(point);
        }

        #endregion

        #region ICompositeElementDesigner Members

        public IEnumerable<ICompositeElementCompartmentDesigner> GetCompartmentsDesigners()
        {
            if (m_ChildrenCompartmentDesigner != null)
                yield return m_ChildrenCompartmentDesigner;
        }

        public ICompositeElementCompartmentDesigner GetCompartmentDesignerById(string id)
        {
            if (id == "ChildrenCompartment")
                return m_ChildrenCompartmentDesigner;
            return null;
        }

        #endregion
    }
}
