namespace Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram.CustomTypes
{
    /// <summary>
    /// Zero is SequenceFlow, the default connector.
    /// </summary>
    public enum ConnectorType : int
    {
        SequenceFlow = 0,
        Association = 1,
        MessageFlow = 2
    }
}
