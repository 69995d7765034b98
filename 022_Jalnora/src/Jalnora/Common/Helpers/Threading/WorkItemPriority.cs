namespace Jalnora.Common.Helpers.Threading
{
    /// <summary>
    /// Each member equals the ThreadPriority value of the same name, so casting between the two
    /// enums keeps the level; values run from Lowest (0) to Highest (4).
    /// </summary>
    public enum WorkItemPriority
    {
        /// <summary>
        /// Lowest work item priority.
        /// </summary>
        Lowest = System.Threading.ThreadPriority.Lowest,

        /// <summary>
        /// Below normal work item priority.
        /// </summary>
        BelowNormal = System.Threading.ThreadPriority.BelowNormal,

        /// <summary>
        /// Normal work item priority.
        /// </summary>
        Normal = System.Threading.ThreadPriority.Normal,

        /// <summary>
        /// Above normal work item priority.
        /// </summary>
        AboveNormal = System.Threading.ThreadPriority.AboveNormal,

        /// <summary>
        /// Highest work item priority.
        /// </summary>
        Highest = System.Threading.ThreadPriority.Highest,
    }
}
