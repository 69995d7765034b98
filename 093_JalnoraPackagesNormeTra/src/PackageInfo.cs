using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the team package, so the package manager's assembly scan finds it and creates
// Jalnora.Packages.NormeTra.Package. It has no user interface of its own.
[assembly: Package(typeof(Jalnora.Packages.NormeTra.Package), IsUIPackage = false, Description = "Team development: the team server's commit, update and locks")]
