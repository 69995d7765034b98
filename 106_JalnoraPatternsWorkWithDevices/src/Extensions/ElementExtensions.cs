/*
 * Adds HasContent, which is true only for elements of type "Section", "List" or "Detail".
 */
using Jalnora.Packages.Patterns.Objects;

namespace Jalnora.Patterns.WorkWithDevices.Extensions
{
    static class ElementExtensions
    {
        public static bool HasContent(this PatternInstanceElement elem)
        {
            return elem.Type == "Section" || elem.Type == "List" || elem.Type == "Detail";
        }
    }
}
