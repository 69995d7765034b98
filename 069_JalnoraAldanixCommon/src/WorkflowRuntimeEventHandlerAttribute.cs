/*
 * Marks a class as a handler of workflow runtime events: each attribute pairs an event type with a
 * property name, and one class may carry several. Event codes run from 1301 to 1312, and none uses
 * 1311.
 */
using System;

namespace Jalnora.Aldanix.Common
{
    public enum WorkflowRuntimeEventType : int
    {
        NewInstance = 1301,
        StateChange = 1302,
        PriorityChange = 1303,
        AssignmentChange = 1304,
        DataChange = 1305,
        Warning = 1306,
        Deadline = 1307,
        Error = 1308,
        UnsatisfiedCondition = 1309,
        ResourceNonAvailable = 1310,
        ActionPerformed = 1312,
        // The names 066 gives them.
        New_Instance = NewInstance, State_Change = StateChange, Priority_Change = PriorityChange,
        Assignment_Change = AssignmentChange, Data_Change = DataChange, Unsatisfied_Condition = UnsatisfiedCondition,
        Resource_Non_Available = ResourceNonAvailable, Action_Performed = ActionPerformed,
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class WorkflowRuntimeEventHandlerAttribute : Attribute
    {
        /// <summary>
        /// Leaves Type at 0, which matches no event code, and PropertyName null unless they are set
        /// as named arguments.
        /// </summary>
        public WorkflowRuntimeEventHandlerAttribute() : base()
        {

        }

        /// <summary>
        /// Both values can also be given as named arguments, because their setters are public.
        /// </summary>
        public WorkflowRuntimeEventHandlerAttribute(WorkflowRuntimeEventType type, string propertyName) : this()
        {
            Type = type;
            PropertyName = propertyName;
        }

        public WorkflowRuntimeEventType Type
        {
            get;
            set;
        }

        public string PropertyName
        {
            get;
            set;
        }
    }
}
