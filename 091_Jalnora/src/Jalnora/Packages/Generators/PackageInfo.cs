using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the generators' package, so the package manager's assembly scan finds it and creates
// Jalnora.Packages.Generators.Package. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Packages.Generators.Package), IsUIPackage = false, Description = "Generators")]
