using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the report editor's package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.ReportEditor.Package.
[assembly: Package(typeof(Jalnora.Packages.ReportEditor.Package), Description = "Report Editor: the layout editor of procedures and reports")]
