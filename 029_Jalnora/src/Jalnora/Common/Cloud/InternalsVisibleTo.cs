using System.Runtime.CompilerServices;

// The core objects' package (092) reaches the cloud server settings, errors and lists of this folder.
[assembly: InternalsVisibleTo("Jalnora.Packages.CalroRa")]
