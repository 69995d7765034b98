namespace Jalnora.Architecture.Common
{
using System;
/// <summary>
/// Describes a set of flags that determine characteristics and behaviors
/// for an item type.
/// </summary>
[Flags]
public enum ObjectTypeFlags : long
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
    Internal = NoCreatable | NoShow,

    // The flags the object types declare beside the ones above.
    None = 0,
    NONE = 0,
    Composite = 0x20,
    ValidationRulePrevented = 0x40,
    ReferenceProcedure = 0x80,
    CannotBeChild = 0x100,
    SupportsVersioning = 0x200,
    ImportPropertiesFromEvents = 0x400,
    Exportable = 0x800,
    Executable = 0x1000,
    DefaultToDesignModel = 0x2000,
    CanBeCreated = 0x4000,
    CanBeOpened = 0x8000,
    DeprecatedAssociatedIcon = 0x10000,
    Parented = 0x20000,
    VisibleInExplorer = 0x40000,
    Reorganizable = 0x80000,
    PartsProtectedEvents = 0x100000,
    NotToBreak = 0x200000,
    NoStandAlone = 0x400000,
    NoInstances = 0x800000,
    HasExternalObjects = 0x1000000,
    EditViaUI = 0x2000000,
    Deprecated = 0x4000000,
    DefaultVisibleInKE = 0x8000000,
    DataExclusiveAccess = 0x10000000,
    CreatesTransactionWhenDelivered = 0x20000000,
    Creatable = 0x40000000,
    CategorySimpleObject = 0x80000000,
    Category = 0x100000000,
    CanCreate = 0x200000000,
    /// <summary>
    /// The type (as a folder kind) holds a model of its own.
    /// </summary>
    HasModel = 0x400000000,
    NeedsParent = 0x800000000,
    ShowInTree = 0x1000000000,
    AllowFavorite = 0x2000000000,
    GenerateStructure = 0x4000000000,
}
}
