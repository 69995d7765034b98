using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the query objects' BL package, so the package manager's assembly scan finds it and
// creates Jalnora.GXplorer.BL.GXplorerPackage. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.GXplorer.BL.GXplorerPackage), IsUIPackage = false, Description = "Query objects")]
