/*
 * Resolver for the role's document-list property that hides it, since IsVisible returns false for
 * every bag, and declares no dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RolePWFRoleDocumentsListResolver : RoleResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IDependencyResolver Members

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
