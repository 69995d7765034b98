/*
 * In UserMode "1", shows its property only for non-external queries whose Type is pivottable or
 * default, ignoring case. Outside that mode it is always visible.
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
    internal class ShowDataLabelsInResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                // external query return.
                bool isexternalquery = properties.GetPropertyValue<bool>("IsExternalQuery");
                if (isexternalquery)
                {
                    return false;
                }

                string type = properties.GetPropertyValue<string>("Type");

                // Example: "PivotTable" and "Default" show it, while "Table" and "Chart" hide it.
                // PagingResolver and ShrinkToFitResolver also accept "table".
                return type.ToString().ToLower() == "pivottable" || type.ToString().ToLower() == "default";
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] { "Object", "Type", "IsExternalQuery" };
        }
    }
}
