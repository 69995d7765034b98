/*
 * Basic resolver for the IMAGE DefaultImage property that keeps it out of view: IsVisible returns
 * false for every property bag, and GetDependencies returns null.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Description;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class IMAGEDefaultImageResolver : IMAGEResourceResolverBase, IVisibleResolver, IResolver
	{

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
