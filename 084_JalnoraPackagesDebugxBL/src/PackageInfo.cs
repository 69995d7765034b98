using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the debugger's BL package, so the package manager's assembly scan finds it
// and creates Jalnora.Packages.Debugx.BL.Package. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Packages.Debugx.BL.Package), IsUIPackage = false, Description = "Debugger: debug and test specification of the objects")]

// The debugger's data kept in each model (031's DebugDataEntity), an entity type the KB must know.
[assembly: Jalnora.Architecture.Common.Descriptors.KBEntitiesDeclaration(typeof(Jalnora.Debugx.Common.Data.DebugDataEntity))]
