using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the business processes' UI package, so the package manager's assembly scan finds it and
// creates Jalnora.Aldanix.UI.BPMNEditor.Package.
[assembly: Package(typeof(Jalnora.Aldanix.UI.BPMNEditor.Package), IsUIPackage = true, Description = "Business processes: the process diagram editor")]
