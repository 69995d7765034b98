/*
 * Copies exported page HTML into a documentation part, creating a default wiki page for the part's
 * object when it has none, and marks the part dirty so the change is kept.
 */
using System.Xml.XPath;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Helpers.Xml;
using CaldaTro.Common.Parts;
using CaldaTro.Common.Wiki;

namespace CaldaTro.Common.KMW
{
    internal class Documentation
    {
        public static void ReadPage(DocumentationPart part, XPathNavigator navPart)
        {
            string innerHtml;
            // Nothing changes when the part is null or the node has no InnerHtml value.
            if (part != null && XPathNavHelper.TryGetStr(navPart, "InnerHtml", out innerHtml))
            {
                if (part.Page == null)
                    part.Page = WikiPageProvider.GetDefault(part.KBObject);
                part.Page.EditableContent = innerHtml;
                part.Dirty = true;
            }
        }
    }
}
