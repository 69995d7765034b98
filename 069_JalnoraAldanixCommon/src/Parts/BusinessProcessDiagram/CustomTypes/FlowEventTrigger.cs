using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using System.ComponentModel;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    /// <summary>
    /// There is no 0, so default(FlowEventTrigger) matches no member.
    /// </summary>
    [TypeConverter(typeof(FlowEventTriggerConverter))]
    public enum FlowEventTrigger : int
    {
        None = 0x01,
        Timer = 0x02,
        Message = 0x03,
        Signal = 0x04,
        Conditional = 0x05,
        Error = 0x06,
        Cancel = 0x07,
        Link = 0x08,
        Multiple = 0x09,
        Terminate = 0x0A,
        Compensate = 0x0B,
        // 066's names: Escalation follows in declaration order, Compensation is Compensate.
        Escalation = 0x0C,
        Compensation = Compensate,
    }
}
