using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the diagram package, so the package manager's assembly scan finds it and creates
// Jalnora.Packages.Diagram.DiagramPackage.
[assembly: Package(typeof(Jalnora.Packages.Diagram.DiagramPackage), Description = "Diagram Editor: diagrams of KB objects")]
