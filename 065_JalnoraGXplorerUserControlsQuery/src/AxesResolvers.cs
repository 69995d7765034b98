/*
 * Hides its property in UserMode "1" when IsExternalQuery is true, and shows it in all other
 * cases.
 */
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
    internal class AxesResolvers : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            // A result of 0 means UserMode equals "1". Outside that mode the flag is not consulted
            // and the property is always visible.
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                // external query return.
                bool isexternalquery = properties.GetPropertyValue<bool>("IsExternalQuery");
                if (isexternalquery)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// IsExternalQuery is the only property read by IsVisible.
        /// </summary>
        public string[] GetDependencies()
        {
            return new string[] { "IsExternalQuery" };
        }
    }
}
