/*
 * Resolver that reports its property as not visible for any property bag and returns null
 * dependencies.
 */
using System;
using System.Resources;

namespace CaldaTro.Resolvers
{
	internal sealed class RelevantDataGuidResolver : RelevantDataResourceResolverBase, Jalnora.Common.Properties.IVisibleResolver
	{		
		public Boolean IsVisible(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
