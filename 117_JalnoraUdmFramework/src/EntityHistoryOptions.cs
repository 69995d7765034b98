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
        Verbose = 0x2
    }
}
