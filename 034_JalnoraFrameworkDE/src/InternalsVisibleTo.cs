using System.Runtime.CompilerServices;

// The IDE tests build menus through the internal MenuBuilder, as the start does.
[assembly: InternalsVisibleTo("Jalnora.IDE.Tests")]
[assembly: InternalsVisibleTo("Jalnora.Wiki.Tests")]
