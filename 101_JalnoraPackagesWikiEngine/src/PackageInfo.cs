using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the wiki engine's package, so the package manager's assembly scan finds it and creates
// Jalnora.Packages.WikiEngine.Package.
[assembly: Package(typeof(Jalnora.Packages.WikiEngine.Package), Description = "Wiki: the objects' documentation pages")]
