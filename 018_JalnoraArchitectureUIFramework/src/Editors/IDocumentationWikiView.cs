/*
 * Reports, as wiki view flags, which views are offered and which is the default.
 */
namespace Jalnora.Architecture.UI.Framework.Editors
{
    public interface IDocumentationWikiView
    {
        DocumentationWikiItems SupportedViews { get; }
        DocumentationWikiItems DefaultView { get; }
    }
}
