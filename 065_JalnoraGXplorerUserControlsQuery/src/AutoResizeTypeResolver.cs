/*
 * In UserMode "1", hides its property for chart types and otherwise mirrors the AutoResize flag.
 * Outside that mode it is always visible.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class AutoResizeTypeResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                string typeprop = properties.GetPropertyValue<string>("Type");
                // Lowercasing makes "Chart" and "CHART" match as well.
                if (typeprop.ToString().ToLower() == "chart")
                {
                    return false; 
                }
                // For non-chart types, the property is visible exactly when AutoResize is true.
                bool autoresizeprop = properties.GetPropertyValue<bool>("AutoResize");

                return autoresizeprop;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] { "Object", "Type", "AutoResize" };
        }
    }
}
