/*
 * Keeps the BaseClass property hidden in every case; it adds no other rule and reports no
 * dependencies.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTBaseClassResolver : HTMLATTResourceResolverBase,
		IVisibleResolver
	{
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}				
	}
}
