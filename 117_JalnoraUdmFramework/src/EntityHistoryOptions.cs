using System;

namespace Jalnora.Udm.Framework
{
    /// <summary>
    /// Flags, so options combine: 0x1 | 0x2 asks for both; Default is zero.
    /// </summary>
    [Flags]
    public enum EntityHistoryOptions
    {
        Default = 0,
        IgnoreLocalChanges = 0x1,
        Verbose = 0x2,
        Committed = 0x4,
        Specialized = 0x8,
        Entity = 0x10,
        // Name the code also uses for the option above.
        ExcludeLocalChanges = IgnoreLocalChanges
    }
}
