// Stand-in for the specifier and generator engines' package: marks this assembly as a package, so the package
// manager's assembly scan of Packages/ finds it and registers its declared services.
using Jalnora.Architecture.Common.Packages;

[assembly: Package(typeof(Jalnora.Packages.Specifier.Package), IsUIPackage = false, Description = "Specifier and generators (stand-in)")]
