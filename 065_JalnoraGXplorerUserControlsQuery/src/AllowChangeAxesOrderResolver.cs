/*
 * Hides its property in UserMode "1" when the IsExternalQuery flag is set, and shows it in every
 * other case.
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
    internal class AllowChangeAxesOrderResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            // CompareFromContext returns 0 when the context's UserMode equals "1". In any other
            // mode the property stays visible, whatever IsExternalQuery holds.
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
        /// Names the one property that this visibility rule reads.
        /// </summary>
        public string[] GetDependencies()
        {
            return new string[] { "IsExternalQuery" };
        }
    }
}
