using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the GAM UI package, so the package manager's assembly scan finds it and creates
// Jalnora.Packages.GAM.UI.Package.
[assembly: Package(typeof(Jalnora.Packages.GAM.UI.Package), Description = "GAM: integrated security commands and the GAM packager")]

// The security library information a KB keeps (SecurityInfoEntity, read and saved by the GAM commands and dialogs), so
// a KB knows its entity type.
[assembly: Jalnora.Architecture.Common.Descriptors.KBEntitiesDeclaration(typeof(Jalnora.Packages.GAM.SecurityInfoEntity))]
