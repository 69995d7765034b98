using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the cloud BL package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.GxCloud.BL.Package. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Packages.GxCloud.BL.Package), IsUIPackage = false, Description = "Cloud deploy services")]

// The cloud data a KB keeps (its deployed applications, CloudDataEntity), so a KB knows its entity type.
[assembly: Jalnora.Architecture.Common.Descriptors.KBEntitiesDeclaration(typeof(Jalnora.GxCloud.Common.Entities.CloudDataEntity))]
