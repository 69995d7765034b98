using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the knowledge manager's package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.KnowledgeManager.Package. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Packages.KnowledgeManager.Package), IsUIPackage = false, Description = "Knowledge manager")]
