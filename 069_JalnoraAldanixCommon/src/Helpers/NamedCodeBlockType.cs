namespace Jalnora.Aldanix.Common.Helpers
{
    /// <summary>
    /// Kinds of named code blocks; the order sets the implicit values.
    /// </summary>
    public enum NamedCodeBlockType
    {
        Event,
        Subroutine,
        Stub,
        // 066's name for the workflow's stub block (Stub WFExecute ... EndStub).
        Workflow = Stub,
    }
}
