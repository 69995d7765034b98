using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("Jalnora.Packages.Tests")]
