using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the reverse engineering package, so the package manager's assembly scan finds it and creates
// Jalnora.Packages.ReverseEngineering.Package, a UI package (its command shows the wizard as a tool window).
[assembly: Package(typeof(Jalnora.Packages.ReverseEngineering.Package), IsUIPackage = true, Description = "Reverse engineering")]
