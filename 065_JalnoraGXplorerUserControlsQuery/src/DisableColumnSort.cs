/*
 * In UserMode "1", shows its property for every Type except "chart", compared case-insensitively.
 * Outside that mode it is always visible.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using CaldaTro.Common.Layout;
using Jalnora.GXplorer.Common.Objects;
using Jalnora.GXplorer.Common.Parts;
using System.Resources;
using Jalnora.Common.Helpers;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class DisableColumnSort : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                string type = properties.GetPropertyValue<string>("Type");
                // Net effect: visible exactly when the lowercased Type is not "chart". For
                // example, "Default" and "PivotTable" show it, and "CHART" hides it.
                return (type.ToString().ToLower() != "chart") || (type.ToString().ToLower() == "default");
            }
            return true;
        }
        public string[] GetDependencies()
        {
            return new string[] { "Object", "Type" };
        }
    }
}
