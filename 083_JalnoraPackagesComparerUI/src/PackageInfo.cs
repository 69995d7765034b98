using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the comparer's UI package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.Comparer.UI.Package.
[assembly: Package(typeof(Jalnora.Packages.Comparer.UI.Package), Description = "Comparer: object and version comparison windows")]

// The editors' tests show the comparer's views (internal) with documents of their own.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Jalnora.Editors.Tests")]
