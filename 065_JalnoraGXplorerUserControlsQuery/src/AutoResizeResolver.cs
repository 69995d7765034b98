/*
 * In UserMode "1", hides its property when Type is "chart" and the preferred chart renderer is
 * anything but "htmlandjs". Every other case shows it.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class AutoResizeResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                // Example: Type "Chart" with renderer "flash" hides the property, while Type
                // "Chart" with "HTMLandJS" shows it, because IsPropEqual ignores case.
                if (IsPropEqual("Type", properties, "chart") && !IsPropEqual("PreferredRendererForQueryViewerCharts", properties, "htmlandjs"))
                    return false;
            }
            return true;
        }

        /// <summary>
        /// Compares using the invariant culture and ignoring case. A null property value never
        /// equals a non-null propValue.
        /// </summary>
        private static bool IsPropEqual(string propName, IPropertyBag properties, string propValue)
        {
            return StringComparer.InvariantCultureIgnoreCase.Equals(properties.GetPropertyValue<string>(propName), propValue);
        }

        public string[] GetDependencies()
        {
            return new string[] { "Object", "Type", "PreferredRendererForQueryViewerCharts" };
        }
    }
}
