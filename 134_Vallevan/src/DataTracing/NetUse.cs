/*
 * Declares two plain enums: framework version labels and share type codes.
 */
namespace DataTracing
{
    using System;

    public enum FrameworkVersion {
        V11,
        V20,
        V30,
        V35,
        Current
    };

    [FlagsAttribute]
    public enum ShareType : int
    {
        Disk = 0x0,
        Printer = 0x1,
        Device = 0x2,
        IPC = 0x3,
        /// <summary>
        /// The unchecked cast stores the high bit 0x80000000 as a negative int.
        /// </summary>
        Special = unchecked((int)0x80000000),
    }
}
