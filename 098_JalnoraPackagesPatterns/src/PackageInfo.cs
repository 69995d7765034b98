using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the patterns package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.Patterns.Package, which loads the patterns under Packages/Patterns.
[assembly: Package(typeof(Jalnora.Packages.Patterns.Package), IsUIPackage = false, Description = "Patterns")]
