// The namespace of the knowledge base module's programs that asavedocumentpart opens with a using directive
// and calls nothing from; one empty marker so the directive resolves.
namespace GeneXus.Programs.knowledgebase { internal static class NamespaceMarker { } }
