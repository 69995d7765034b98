/*
 * Hides its property in UserMode "1" when IsExternalQuery is true. It is visible in every other
 * case.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class RememberLayoutResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            // Outside UserMode "1" the flag is not read and the property shows.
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

        public string[] GetDependencies()
        {
            return new string[] { "IsExternalQuery" };
        }
    }
}
