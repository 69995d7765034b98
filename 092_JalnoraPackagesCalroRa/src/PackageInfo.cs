using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the core objects' package, so the package manager's assembly scan finds it
// and creates Jalnora.Packages.CalroRa.Package. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Packages.CalroRa.Package), IsUIPackage = false, Description = "Core objects")]
