/*
 * Defines the abstract base for process activity shapes, whose attributes register runtime event
 * handlers, custom applications and rules by property name. A newly created activity gets a
 * default 130 by 50 size and an events compartment. Timer intermediate events are attached through
 * that compartment, which also snaps them onto the activity border. Whether the activity is for
 * compensation is derived from its incoming connectors rather than stored.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using System.ComponentModel;

using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Aldanix.Diagram;
using Jalnora.Aldanix.Diagram.Objects;
using Jalnora.Aldanix.Common.CustomTypes;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram
{
    [Serializable]
    [WorkflowRuntimeEventHandler(WorkflowRuntimeEventType.Warning, "PWFOnWarning")]
    [WorkflowRuntimeEventHandler(WorkflowRuntimeEventType.StateChange, "PWFOnStateChange")]
    [CustomBusinessProcessApplication(CustomBusinessProcessApplicationType.NumericEvaluator, "PWFTaskMIApp")]
    [CustomBusinessProcessApplication(CustomBusinessProcessApplicationType.ConditionEvaluator, "PWFTaskMICpxFlowCnd")]
    [CustomBusinessProcessApplication(CustomBusinessProcessApplicationType.ConditionEvaluator, "PWFTaskLopApp")]
    [CustomBusinessProcessApplication(CustomBusinessProcessApplicationType.Batch, "PWFTaskComTrn")]
    [BusinessProcessRule("PWFTaskSbjRuleTxt")]
    [BusinessProcessRule("PWFTaskMIExprType", "PWFTaskMIRuleTxt", "PWFTaskMIApp")]
    [BusinessProcessRule("PWFTaskMICpxExprType", "PWFTaskMICpxFlowRuleTxt", "PWFTaskMICpxFlowCnd")]
    [BusinessProcessRule("PWFTaskLopCndType", "PWFTaskLopRuleTxt", "PWFTaskLopApp")]
    [WorkflowRuntimeEventHandler(WorkflowRuntimeEventType.AssignmentChange, "PWFOnAssignmentChange")]
    [WorkflowRuntimeEventHandler(WorkflowRuntimeEventType.Deadline, "PWFOnDeadline")]
    [WorkflowRuntimeEventHandler(WorkflowRuntimeEventType.NewInstance, "PWFOnNewInstance")]
    [WorkflowRuntimeEventHandler(WorkflowRuntimeEventType.PriorityChange, "PWFOnPriorityChange")]
    [WorkflowRuntimeEventHandler(WorkflowRuntimeEventType.ResourceNonAvailable, "PWFOnResourceNonAvailable")]
    public abstract class Activity : FlowNode
    {
        /// <summary>
        /// Key under which Initialize registers the events compartment and under which
        /// AttachedEventsCompartment later looks it up, so both uses must agree.
        /// </summary>
        public const string ACTIVITY_EVENTS_COMPARTMENT_ID = "Events";

        /// <summary>
        /// Cache filled on first access to AttachedEventsCompartment; neither constructor sets it.
        /// </summary>
        private ActivityEventsCompartment m_AttachedEventsCompartment;

        public Activity()
        {
            // Runs only for new instances; the deserialization constructor skips it, so the
            // default size and compartment are not set there.
            Initialize();
        }

        public Activity(SerializationInfo information, StreamingContext context)
            : base(information, context)
        { }


        [Browsable(false)]
        public IEnumerable<KBObjectReference> RolesReferences
        {
            get
            {
                // Iteration is deferred until the caller enumerates; if the PWFTaskRoles property
                // yields null, the foreach throws at that point.
                foreach (KBObjectReference item in GetPropertyValue<KBObjectReferenceList>("PWFTaskRoles"))
                    yield return item;
            }
        }

        public ActivityEventsCompartment AttachedEventsCompartment
        {
            get
            {
                // Stays null and is looked up again on each call while no compartment is
                // registered under the ID; the cast throws if that compartment has another type.
                if (m_AttachedEventsCompartment == null)
                {
                    m_AttachedEventsCompartment = (ActivityEventsCompartment)base.GetCompartment(ACTIVITY_EVENTS_COMPARTMENT_ID);
                }

                return m_AttachedEventsCompartment;
            }
        }

        public bool IsForCompensation
        {
            get
            {
                // Returns true as soon as any incoming connector starts at an attached
                // intermediate event with a Compensate trigger; every incoming link must be a
                // Connector or the cast throws.
                foreach (IDiagramLink next in this.IncomingLinks)
                {
                    Connector conn = (Connector)next;

                    IntermediateEvent evt = conn.From as IntermediateEvent;

                    if (evt != null &&
                         evt.IsAttached &&
                         evt.Trigger == FlowEventTrigger.Compensate)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        public bool CanAttachEvent(IntermediateEvent evt) { return (evt.Trigger == FlowEventTrigger.Timer); }

        public void AttachEvent(IntermediateEvent evt)
        {
            // Events other than timers are ignored without error, while DetachEvent removes
            // whatever it is given.
            if (CanAttachEvent(evt))
            {
                AttachedEventsCompartment.Add(evt);
            }
        }
        public void DetachEvent(IntermediateEvent evt) { AttachedEventsCompartment.Remove(evt); }


        private void Initialize()
        {
            // Default width 130 and height 50 for a newly created activity.
            base.GraphicalProperties.Size = new SizeF(130, 50);

            ActivityEventsCompartment compartment = new ActivityEventsCompartment(this, ACTIVITY_EVENTS_COMPARTMENT_ID);
            base.AddCompartment(compartment);
        }
    }
}
