// Stand-in for the GeneXus .NET runtime: the namespaces that the MySQL variant of the security API
// (112, 160) opens with a using directive but calls nothing from. Each holds one empty marker so the
// directive resolves.
namespace GeneXus.Locations { internal static class MySqlVariantNamespaceMarker { } }
namespace GeneXus.WebServices.WSSecurity.X509 { internal static class MySqlVariantNamespaceMarker { } }
namespace GxEncryptionLib { internal static class MySqlVariantNamespaceMarker { } }
