namespace Jalnora.Architecture.Common
{
using System;
/// <summary>
/// Describes a set of flags that determine characteristics and behaviors
/// for an item type.
/// </summary>
[Flags]
public enum ObjectTypeFlags
{
    /// <summary>
    /// Type does not have a create option in the New Object wizard.
    /// </summary>
    NoCreatable = 0x01,
    /// <summary>
    /// Type cannot be opened.
    /// </summary>
    NoOpenable = 0x02,
    /// <summary>
    /// Type is not shown in the type navigator.
    /// </summary>
    NoShow = 0x04,
    /// <summary>
    /// Type cannot be moved to different folders.
    /// </summary>
    NoFolder = 0x08,
    NoDeletable = 0x10,

    /// <summary>
    /// Default is 0, no flag set; test it by equality, not HasFlag.
    /// </summary>
    Default = 0,
    /// <summary>
    /// Combines NoCreatable and NoShow: 0x01 | 0x04 = 0x05.
    /// </summary>
    Internal = NoCreatable | NoShow
}
}
