namespace Jalnora.Debugx.Common.Breakpoints
{
    /// <summary>
    /// Break stops execution; Trace records the hit.
    /// </summary>
    public enum BreakpointType
    {
        Break,
        Trace,
        /// <summary>
        /// A breakpoint set in the editor on the generated (server-side) program: it stops there as
        /// Break does.
        /// </summary>
        ServerSide = Break
    }
}
