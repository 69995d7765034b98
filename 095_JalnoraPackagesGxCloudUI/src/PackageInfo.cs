using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the cloud UI package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.GxCloud.UI.Package.
[assembly: Package(typeof(Jalnora.Packages.GxCloud.UI.Package), Description = "Cloud: deploy wizards and the deployed applications")]
