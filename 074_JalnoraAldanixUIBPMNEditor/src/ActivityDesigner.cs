/*
 * Builds a diagram node for an activity that owns a single events compartment child and routes
 * highlighting, selection, outer bounds and edge projection through it. The compartment comes from
 * an overridable factory, is added as a child, and is kept in a field that is not serialized. That
 * field is recovered from the children after deserialization and from the copy dictionary after
 * copying. Layout runs only after the Initializing flag is cleared.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;

using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.UI;

using Northwoods.Go;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;

namespace Jalnora.Aldanix.UI.BPMNEditor
{
    [Serializable]
    public abstract class ActivityDesigner : BasicNodeDesigner, ICompositeElementDesigner
    {
        #region ActivityEventsCompartmentDesigner

        /// <summary>
        /// Not serialized; after deserialization it is restored from the child objects.
        /// </summary>
        [NonSerialized()]
        ActivityEventsCompartmentDesigner m_EventsCompartmentDesigner;

        /// <summary>
        /// Takes the first child that is an events compartment; if none matches, the field stays
        /// null and the null-checked properties fall back to the node's own values.
        /// </summary>
        [OnDeserialized]
        private void RestoreEventsCompartment(StreamingContext context)
        {
            foreach (GoObject child in this)
            {
                ActivityEventsCompartmentDesigner compartment = child as ActivityEventsCompartmentDesigner;
                if (compartment != null)
                {
                    m_EventsCompartmentDesigner = compartment;
                    break;
                }
            }
        }
       

        #endregion ActivityEventsCompartmentDesigner

        #region Initialization

        /// <summary>
        /// Initializes a new instance of the <see cref="ActivityDesigner"/> class.
        /// </summary>
        /// <param name="activity">The actvity.</param>
        public ActivityDesigner(Activity activity)
            : base(activity)
        {
            // The flag stays set while the compartment is created and inserted, and is cleared
            // before the single layout pass.
            Initializing = true;
            Editable = true;
            m_EventsCompartmentDesigner = CreateEventsCompartment();
            // Adding the compartment as a child is what the deserialization scan depends on.
            InsertBefore(null, m_EventsCompartmentDesigner);

            Initializing = false;
            LayoutChildren(null);
        }

        #endregion Initialization

        #region Properties

        #region Visual

        /// <summary>
        /// Reads from the compartment when present but writes to both, keeping the two in step.
        /// </summary>
        public override bool Highlight
        {
            get
            {
                if (m_EventsCompartmentDesigner != null)
                    return m_EventsCompartmentDesigner.Highlight;
                return base.Highlight;
            }
            set
            {
                if(m_EventsCompartmentDesigner != null)
                    m_EventsCompartmentDesigner.Highlight = value;
                base.Highlight = value;
            }
        }

        public override RectangleF Bounds
        {
            set
            {
                // Base bounds are set first, so the brush is rebuilt for the new size.
                base.Bounds = value;
                if (m_EventsCompartmentDesigner != null)
                    m_EventsCompartmentDesigner.UpdateBrush();
            }
        }

        /// <summary>
        /// The compartment's RealBounds count as the node's outer bounds when it exists; contour
        /// projection uses this value.
        /// </summary>
        public override RectangleF DesignerBounds
        {
            get
            {
                if (m_EventsCompartmentDesigner != null)
                    return m_EventsCompartmentDesigner.RealBounds;
                return Bounds;
            }
            set
            {
                if (m_EventsCompartmentDesigner != null)
                    m_EventsCompartmentDesigner.RealBounds = value;
                else
                    Bounds = value;

            }
        }
        #endregion Visual

        #region External compartment

        public ActivityEventsCompartmentDesigner EventsCompartmentDesigner
        {
            get { return m_EventsCompartmentDesigner; }
        }

        #endregion External compartment

        public override GoObject SelectionObject
        {
            get { return m_EventsCompartmentDesigner.Background; }
        }

        #endregion Properties

        #region Public methods

        /// <summary>
        /// The model's stored bounds are applied to the compartment last, after layout.
        /// </summary>
        public override void InitializeFromModel()
        {
            Initializing = true;

            InitializePortDesignersFromModel();

            Initializing = false;

            LayoutChildren(null);

            EventsCompartmentDesigner.RealBounds = Element.GraphicalProperties.Bounds;
        }

        public override bool OnSingleClick(GoInputEventArgs evt, GoView view)
        {
            return false;
        }

        #endregion Public methods

        #region ICloneable Members
        public override GoObject CopyObject(GoCopyDictionary env)
        {
            ActivityDesigner activity = (ActivityDesigner)base.CopyObject(env);
            // The copy dictionary maps the original compartment to its copy, so the clone points
            // at its own child.
            activity.m_EventsCompartmentDesigner = (ActivityEventsCompartmentDesigner)env[this.m_EventsCompartmentDesigner];
            return activity;
        }
        #endregion ICloneable Members

        #region Geometry

        public override PointF GetProjectedPointInContour(PointF point)
        {
            RectangleF bounds = this.DesignerBounds;
           
            // The first corner is repeated to close the outline: bounds (0,0,100,50) give
            // (0,0),(100,0),(100,50),(0,50),(0,0), four edges the point is projected onto.
            PointF[] extremes = new PointF[]
            {   new PointF(bounds.Left, bounds.Top),
                new PointF(bounds.Right, bounds.Top),
                new PointF(bounds.Right, bounds.Bottom),
                new PointF(bounds.Left, bounds.Bottom),
                new PointF(bounds.Left, bounds.Top) 
           };
            return MathHelper.ProjectPointInNearestSegment(extremes, point);
        }

        #endregion Geometry

        #region Activity Compartment

        /// <summary>
        /// Called from the base constructor path, before a subclass constructor body runs.
        /// </summary>
        protected virtual ActivityEventsCompartmentDesigner CreateEventsCompartment()
        {
            return new ActivityEventsCompartmentDesigner();
        }

        #endregion Activity Compartment

        #region ICompositeElementDesigner Members

        public virtual IEnumerable<ICompositeElementCompartmentDesigner> GetCompartmentsDesigners()
        {
            yield return m_EventsCompartmentDesigner;
        }

        /// <summary>
        /// Only the events compartment's Id matches; any other id yields null.
        /// </summary>
        public virtual ICompositeElementCompartmentDesigner GetCompartmentDesignerById(string id)
        {
            if (id == m_EventsCompartmentDesigner.Id)
            {
                return m_EventsCompartmentDesigner;
            }

            return null;
        }

        #endregion
    }
}
