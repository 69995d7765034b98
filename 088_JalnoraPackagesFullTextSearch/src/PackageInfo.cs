using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the full-text search package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.FullTextSearch.Package (a UI package: its search box, its tool windows).
[assembly: Package(typeof(Jalnora.Packages.FullTextSearch.Package), Description = "Full-text search")]
