namespace Jalnora.Aldanix.Common.CustomTypes
{
    /// <summary>
    /// Zero is Prototyper, so an unset value means Prototyper.
    /// </summary>
    public enum WorkflowRuntimeExecutionMode : int
    {
        Prototyper = 0,
        StandardClient = 1,
        // 066's name for the default mode (run on this machine's prototype).
        Local = Prototyper
    }
}
