/*
 * Resolver on the start-event base class whose property is always hidden, since IsVisible returns
 * false for any bag; it reports no dependencies, as null.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Resources;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Framework;

namespace CaldaTro.Resolvers
{
	internal sealed class StartEventResolversTriggerResolver : StartEventResourceResolverBase, IVisibleResolver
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
