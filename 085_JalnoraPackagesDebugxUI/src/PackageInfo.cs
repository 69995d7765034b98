using Jalnora.Architecture.Common.Packages;

// Marks this assembly as the debugger's UI package, so the package manager's assembly scan finds it and
// creates Jalnora.Packages.Debugx.UI.Package.
[assembly: Package(typeof(Jalnora.Packages.Debugx.UI.Package), Description = "Debugger: breakpoints, stepping, watch, call stack, performance and live preview")]
