/*
 * In UserMode "1", shows its property unless auto-resize is on for a non-chart Type in a mode
 * other than horizontal. Outside that mode it is always visible.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class HeightResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                bool autoResize = properties.GetPropertyValue<bool>("AutoResize");
                string type = properties.GetPropertyValue<string>("Type");
                string autoResizeType = properties.GetPropertyValue<string>("AutoResizeType");
                // Type and AutoResizeType compare case-sensitively. Example: AutoResize true, Type
                // "Table" and AutoResizeType "Vertical" hide it; switching AutoResizeType to
                // "Horizontal" shows it.
                return !autoResize || (type == "Chart") || (  autoResize && ( autoResizeType == "Horizontal")  );
            }
            return true;
        }
        public string[] GetDependencies()
        {
            return new string[] { "AutoResize", "Object", "Type", "AutoResizeType" };
        }
    }
}
