using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the help generator package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.HelpGenerator.Package. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Packages.HelpGenerator.Package), IsUIPackage = false, Description = "Help generator")]
