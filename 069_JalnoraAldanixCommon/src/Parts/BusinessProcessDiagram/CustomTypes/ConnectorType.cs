/*
 * Connector kinds numbered 0 to 2; Sequence, Message and Scope are aliases that share those
 * values.
 */
namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    public enum ConnectorType : int
    {
        SequenceFlow = 0,
        Association = 1,
        MessageFlow = 2,
        // The names 066/074 read them under.
        Sequence = SequenceFlow, Message = MessageFlow, Scope = Association
    }
}
