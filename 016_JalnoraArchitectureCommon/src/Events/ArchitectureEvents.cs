namespace Jalnora.Architecture.Common.Events
{
using Jalnora.Architecture.Common.Collections;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Udm.Framework;
using Jalnora.Architecture.Common.Conversion;

#pragma warning disable 1591
/// <summary>
/// Every member is a const, so the compiler copies each value into the assemblies that use it. A
/// changed URI reaches those callers only after they are rebuilt.
/// </summary>
public static class ArchitectureEvents
{
    public const string AttachToKBEvents = "event://KnowledgeBase/AttachToEvents";
    /// <summary>
    /// Several names differ from their URI text: AfterOpenKB is KBOpened and InitializingKB is
    /// KBInitializing. To trace an event by its string, search for the URI, not the constant name.
    /// </summary>
    public const string AfterOpenKB = "event://KnowledgeBase/KBOpened";
    public const string InitializingKB = "event://KnowledgeBase/KBInitializing";
    public const string BuildingKB = "event://KnowledgeBase/KBBuilding";
    public const string BeforeCreateKB = "event://KnowledgeBase/BeforeCreateKB";
    public const string AfterCreateKB = "event://KnowledgeBase/AfterCreateKB";
    public const string BeforeBuiltInObjectUpdate = "event://KnowledgeBase/BeforeBuildInObjectUpdate";
    public const string MissingEntityTypeInKB = "event://KnowledgeBase/MissingEntityTypeInKB";
    public const string AfterSaveKBProperties = "event://KnowledgeBase/AfterSaveKBProperties";
    public const string BeforeCloseKB = "event://KnowledgeBase/BeforeCloseKB";
    public const string AfterCloseKB = "event://KnowledgeBase/AfterCloseKB";

    //Model events
    public const string BeforeSaveKBModel = "event://KnowledgeBase/BeforeSaveKBModel";
    /// <summary>
    /// Model saving and model deletion each have three identifiers: Before, the -ing form and
    /// After. The order in which they are raised is set by the code that raises them, not here.
    /// </summary>
    public const string SavingKBModel = "event://KnowledgeBase/SavingKBModel";
    public const string AfterSaveKBModel = "event://KnowledgeBase/AfterSaveKBModel";

    public const string CopyingModel = "event://KnowledgeBase/CopyingModel";
    public const string AfterCopyModel = "event://KnowledgeBase/AfterCopyModel";
    public const string BeforeDeleteKBModel = "event://KnowledgeBase/BeforeDeleteKBModel";
    public const string DeletingKBModel = "event://KnowledgeBase/DeletingKBModel";
    public const string AfterDeleteKBModel = "event://KnowledgeBase/AfterDeleteKBModel";
    public const string AfterReloadKBModel = "event://KnowledgeBase/AfterReloadKBModel";

    //Versioning events
    public const string AfterCreateKBVersion = "event://KnowledgeBase/AfterCreateKBVersion";
    public const string AfterSaveKBVersion = "event://KnowledgeBase/AfterSaveKBVersion";
    public const string CreatingKBDevelopmentVersion = "event://KnowledgeBase/CreatingKBDevelopmentVersion";
    public const string AfterSetActiveVersion = "event://KnowledgeBase/AfterSetActiveVersion";
    public const string AfterRemoveKBVersion = "event://KnowledgeBase/AfterRemoveKBVersion";
    public const string AfterVersionOpened = "event://KnowledgeBase/AfterVersionOpened";

    //KBObject events

    public const string BeforeSaveKBObject = "event://KnowledgeBase/BeforeSaveKBObject";
    public const string SavingKBObject = "event://KnowledgeBase/SavingKBObject";
    public const string AfterSaveKBObject = "event://KnowledgeBase/AfterSaveKBObject";
    /// <summary>
    /// A header save has its own identifier, with a URI distinct from AfterSaveKBObject's.
    /// </summary>
    public const string AfterSaveKBObjectHeader = "event://KnowledgeBase/AfterSaveKBObjectHeader";

    public const string BeforeDeleteKBObject = "event://KnowledgeBase/BeforeDeleteKBObject";
    public const string DeletingKBObject = "event://KnowledgeBase/DeletingKBObject";
    public const string AfterDeleteKBObject = "event://KnowledgeBase/AfterDeleteKBObject";
    /// <summary>
    /// The plural form is a URI of its own, distinct from AfterDeleteKBObject above.
    /// </summary>
    public const string AfterDeleteKBObjects = "event://KnowledgeBase/AfterDeleteKBObjects";

    public const string BeforeImport = "event://KnowledgeBase/BeforeImport";
    /// <summary>
    /// This is the only identifier here named for progress, and it sits between BeforeImport and
    /// AfterImport.
    /// </summary>
    public const string ProgressImport = "event://KnowledgeBase/ProgressImport";
    public const string AfterImport = "event://KnowledgeBase/AfterImport";
    public const string AfterKBObjectImport = "event://KnowledgeBase/AfterKBObjectImport";
    public const string AfterKBComposableEntityImport = "event://KnowledgeBase/AfterKBComposableEntityImport";

    /// <summary>
    /// These two are named as requests, with no Before or After pair.
    /// </summary>
    public const string ExportKBObjectRequest = "event://KnowledgeBase/ExportKBObjectRequest";
    public const string ExportEntityRequest = "event://KnowledgeBase/ExportEntityRequest";

    /// <summary>
    /// Batch operations have a Before and After pair but no identifier for the work in between.
    /// </summary>
    public const string BeforeBatchOperation = "event://KnowledgeBase/BeforeBatchOperation";
    public const string AfterBatchOperation = "event://KnowledgeBase/AfterBatchOperation";

    //Server state events
    public const string RemoteModifiedModel = "event://KnowledgeBase/RemoteModifiedModel";

    //Preferences events
    public const string PreferencesTreeReload = "event://KnowledgeBase/PreferencesTreeReload";

    //General Events
    public const string KBEnvironmentChanged = "event://KnowledgeBase/KBEnvironmentChanged";
    public const string AfterClipboardDataChanged = "event://KnowledgeBase/AfterClipboardDataChanged";

    //Read Only events
    public const string GetObjectIsReadOnly = "event://KnowledgeBase/GetObjectIsReadOnly";

    //TeamDev
    public const string AfterCommitObjectsLoaded = "event://KnowledgeBase/AfterCommitObjectsLoaded";
    public const string BeforeTeamDevAction = "event://KnowledgeBase/BeforeTeamDevAction";

    public const string AfterUpdateFromServer = "event://KnowledgeBase/AfterUpdateFromServer";
    public const string AfterBringChanges = "event://KnowledgeBase/AfterBringChanges";

    public const string AfterKBConversions = "event://KnowledgeBase/AfterKBConversions";
}

public static class InternalEvents
{
    public const string AfterRollback = "event://KnowledgeBase/Internal/AfterRollback";
    public const string InternalKBCreated = "event://KnowledgeBase/Internal/InternalKBCreated";
    public const string InternalKBOpened = "event://KnowledgeBase/Internal/InternalKBOpened";
    public const string OnFontConversionFailure = "event://KnowledgeBase/Internal/OnFontConversionFailure";

    //Model events
    public const string CreatingModel = "event://KnowledgeBase/CreatingModel";
    public const string After90Conversion = "event://KnowledgeBase/After90Conversion";
}
#pragma warning restore 1591
}
