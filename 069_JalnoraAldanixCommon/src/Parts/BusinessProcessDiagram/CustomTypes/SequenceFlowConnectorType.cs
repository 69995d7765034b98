using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes;
using System.ComponentModel;

namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    /// <summary>
    /// The converter controls how these values appear in the property grid.
    /// </summary>
    [TypeConverter(typeof(SequenceFlowConnectorTypeConverter))]
    public enum SequenceFlowConnectorType : int
    {
        /// <summary>
        /// Zero is Fixed, the default for an unset value.
        /// </summary>
        Fixed = 0,
        Conditional = 1,
        Optional = 2,
        // The names 066/074 read them under; Association and HumanTaskSerial follow in declaration order.
        Regular = Fixed, ConditionalOrDefault = Conditional,
        // 071's names.
        ConvergingOrDiverging = Conditional, ConditionalFlow = Conditional,
        Association = 3,
        HumanTaskSerial = 4,
    }
}
