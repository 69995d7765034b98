using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the comparer's BL package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.Comparer.BL.Package. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Packages.Comparer.BL.Package), IsUIPackage = false, Description = "Comparer and merge")]
