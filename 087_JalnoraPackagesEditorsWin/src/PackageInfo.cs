using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the WinForms editor's package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.Editors.Win.Package.
[assembly: Package(typeof(Jalnora.Packages.Editors.Win.Package), Description = "WinForms Editor: the Windows and text form editor")]

// The editors' tests show the editor with documents of their own.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("Jalnora.Editors.Tests")]
