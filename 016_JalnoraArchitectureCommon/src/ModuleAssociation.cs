namespace Jalnora.Architecture.Common
{
using System;
using Jalnora.Architecture.Common.Objects;

/// <summary>
/// Standard is 0, meaning no flag set, so HasFlag(Standard) is always true.
/// </summary>
[Flags]
public enum ModuleAssociation
{
    Standard = 0x00,
    Inherited = 0x01,
    NoModule = 0x02,
    GlobalName = 0x04,
    OnlyRootModule = 0x08,

    // The associations the object types declare beside the ones above.
    None = 0x00,
    Regular = 0x10,
    Owner = 0x20,
    Other = 0x40,
    Mandatory = 0x80,
    ClientServer = 0x100,
    UserModule = 0x200,
    Subsystem = 0x400,
    PerObject = 0x800,
    Owned = 0x1000,
    Multiple = 0x2000,
    Module = 0x4000,
    Enterprise = 0x8000,
    Base = 0x10000,
    /// <summary>
    /// Objects of the type belong to no module.
    /// </summary>
    NotAssociated = 0x20000,
}
}
