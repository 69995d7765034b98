/*
 * Resolver for a user-control flag that implements only IVisibleResolver, testing UserMode and
 * FormType from the context rather than from the bag; GetDependencies returns null instead of a
 * list of names.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
namespace CaldaTro.Resolvers
{
	internal sealed class ATTIsUserControlResolver : ATTResourceResolverBase, IVisibleResolver
	{
		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "UserMode", "1") != 0 || CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return false;
		}

		#endregion

		public string[] GetDependencies()
		{

			return null;
		}
	}
}
