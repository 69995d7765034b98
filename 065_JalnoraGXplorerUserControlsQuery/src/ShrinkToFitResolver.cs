/*
 * In UserMode "1", shows its property for pivottable, table or default Types, compared
 * case-insensitively, and hides it otherwise. Unlike the paging resolvers, it does not check
 * IsExternalQuery.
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
    internal class ShrinkToFitResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                string type = properties.GetPropertyValue<string>("Type");

                // Example: "Table" shows it and "Chart" hides it.
                return type.ToString().ToLower() == "pivottable" || type.ToString().ToLower() == "table" || type.ToString().ToLower() == "default";
            }
            return true;
        }

        public string[] GetDependencies()
        {
            // Only Type is read by IsVisible.
            return new string[] { "Type" };
        }
    }
}
