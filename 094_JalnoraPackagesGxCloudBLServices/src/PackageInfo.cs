using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the cloud BL package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.GxCloud.BL.Package. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Packages.GxCloud.BL.Package), IsUIPackage = false, Description = "Cloud deploy services")]
