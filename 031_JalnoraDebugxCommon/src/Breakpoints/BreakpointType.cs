namespace Jalnora.Debugx.Common.Breakpoints
{
    /// <summary>
    /// Break stops execution; Trace records the hit.
    /// </summary>
    public enum BreakpointType
    {
        Break,
        Trace
    }
}
