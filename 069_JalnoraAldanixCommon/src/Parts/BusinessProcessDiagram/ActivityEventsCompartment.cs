/*
 * Holds the intermediate events attached to an activity and keeps them on its border. Add ignores
 * null and rejects anything other than an IntermediateEvent. It then stores the element through
 * the base compartment and moves the element's center onto the nearest edge of the owning
 * composite's bounds.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;

using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.Objects;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    [Serializable()]
    public class ActivityEventsCompartment : CompositeElementCompartment
    {
        public ActivityEventsCompartment()
        { }

        public ActivityEventsCompartment(CompositeElement composite, string id)
            : base(composite, id)
        { }

        public ActivityEventsCompartment(SerializationInfo information, StreamingContext context)
            : base(information, context)
        { }

        public override void Add(DiagramElement element)
        {
            if (element == null)
            {
                return;
            }

            // Rejection throws before anything is stored, so the compartment never holds other
            // element types.
            if (element is IntermediateEvent == false)
            {
                throw new ArgumentException("Only intermediate events can be added to an AttachedEventsCompartment.");
            }

            base.Add(element);

            CompositeElement compositeElement = this.Composite;

            // Without an owning composite the element is stored but left where it is.
            if (compositeElement != null)
            {
                GraphicalProperties parentProperties = compositeElement.GraphicalProperties;
                RectangleF activityBounds = parentProperties.Bounds;

                // PointF is a value type, so this is a copy; the changes below take effect only
                // once it is assigned back to the element.
                PointF elementCenter = element.GraphicalProperties.Center;

                if ((elementCenter.Y != activityBounds.Y || elementCenter.Y != activityBounds.Bottom) &&
                    (elementCenter.X != activityBounds.X || elementCenter.X != activityBounds.Right))
                {
                    // Example: with bounds X 0, Y 0, width 130 and height 50, a center at (40, 10)
                    // has X strictly inside and is 10 from the top versus 40 from the bottom, so
                    // it moves to (40, 0). A center exactly on the left or right edge fails this
                    // strict test.
                    if (elementCenter.X > activityBounds.X && elementCenter.X < activityBounds.Right)
                    {
                        // the x coordinate is inside the left and right limits of the activity.
                        // the element will be aligned to the closest activity limit (top or bottom)
                        if (Math.Abs(elementCenter.Y - activityBounds.Y) < Math.Abs(elementCenter.Y - activityBounds.Bottom))
                        {
                            //the element is closer to the top.
                            elementCenter.Y = activityBounds.Y;
                        }
                        else
                        {
                            elementCenter.Y = activityBounds.Bottom;
                        }
                    }
                    else
                    {
                        //the element will be aligned to the closest activity limit (left or right)
                        if (Math.Abs(elementCenter.X - activityBounds.X) < Math.Abs(elementCenter.X - activityBounds.Right))
                        {
                            elementCenter.X = activityBounds.X;
                        }
                        else
                        {
                            elementCenter.X = activityBounds.Right;
                        }
                    }

                    element.GraphicalProperties.Center = elementCenter;
                }
            }
        }
    }
}
