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
}
}
