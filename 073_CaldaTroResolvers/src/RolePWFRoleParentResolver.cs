/*
 * Resolver for the parent-role reference that hides the property, since IsVisible returns false
 * for every bag, and declares no dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Framework;

namespace CaldaTro.Resolvers
{
	internal sealed class RolePWFRoleParentResolver : RoleResourceResolverBase, IVisibleResolver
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
