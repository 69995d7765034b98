/*
 * Basic resolver for IsThemeDependant that makes the property read-only for every property bag and
 * declares no dependencies; its default and visibility come from other IMAGE factory resolvers.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Description;
using CaldaTro.Common.Resolvers;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
	internal sealed class IMAGEIsThemeDependantResolver : IMAGEResourceResolverBase, IReadOnlyResolver, IResolver
	{

		#region IReadOnlyResolver Members

		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}
		#endregion
		public string[] GetDependencies()
		{
			return null;
		}

	}
}
