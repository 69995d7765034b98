/*
 * In UserMode "1", shows its property only for non-external queries whose Type is pivottable,
 * table or default, ignoring case. In every other mode it is visible.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Common;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class PagingResolver : ResolverBase, IVisibleResolver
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

                // Any other Type, such as "chart", hides it. PageSizeResolver applies the same
                // Type test and then also requires Paging.
                return type.ToString().ToLower() == "pivottable" || type.ToString().ToLower() == "table" || type.ToString().ToLower() == "default";
            }
            return true;
        }


        public string[] GetDependencies()
        {
            return new string[] { "Type", "IsExternalQuery" };
        }
    }
}
