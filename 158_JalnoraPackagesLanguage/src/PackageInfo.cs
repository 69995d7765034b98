using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the language package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.Language.Package. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Packages.Language.Package), IsUIPackage = false, Description = "Rules, events and procedures language")]
