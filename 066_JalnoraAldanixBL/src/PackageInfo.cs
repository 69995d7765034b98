using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Packages;
using Jalnora.Aldanix.Common.Objects;
using Jalnora.Aldanix.Common.Parts;
using Jalnora.Aldanix.Common.Parts.BusinessProcessDiagram;

// Marks this assembly as the workflow's BL package, so the package manager's assembly scan finds it and creates
// Jalnora.Aldanix.BL.AldanixPackage. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Aldanix.BL.AldanixPackage), IsUIPackage = false, Description = "Business processes")]
// The object types and parts the package adds (LoadObjectTypes, LoadParts), declared so that the package hands on
// their descriptors.
[assembly: KBObjectsDeclaration(typeof(BusinessProcessDiagramObject), typeof(RoleObject), typeof(DocumentObject), typeof(CalendarObject), typeof(NotificationTemplateObject))]
[assembly: KBObjectPartsDeclaration(typeof(BusinessProcessDiagramPart), typeof(RelevantDataCollectionPart))]
// The workflow's model entities (069), which the package's managers read and save (the workflow information, the
// global and environment workflow properties).
[assembly: KBEntitiesDeclaration(typeof(Jalnora.Aldanix.Common.Entities.GlobalWorkflowProperties), typeof(Jalnora.Aldanix.Common.Entities.AldanixInfo), typeof(Jalnora.Aldanix.Common.Entities.EnvironmentWorkflowProperties))]
