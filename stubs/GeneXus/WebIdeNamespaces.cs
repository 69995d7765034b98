// Stand-in for the generated programs' runtime: a namespace that the web IDE's theme style tree (129
// athemestyleloaderforsd) opens with a using directive but calls nothing from. One empty marker so the directive
// resolves (as Namespaces.cs does for the others).
namespace GeneXus.Webservices { internal static class NamespaceMarker { } }
