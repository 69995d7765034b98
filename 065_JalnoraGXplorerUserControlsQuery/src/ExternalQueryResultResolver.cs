/*
 * Hides its property in UserMode "1" and shows it in any other mode. It reads no other property,
 * so it lists no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    internal class ExternalQueryResultResolver : ResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                return false;
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] { };
        }
    }
}
