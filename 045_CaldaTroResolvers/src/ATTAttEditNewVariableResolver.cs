/*
 * Fixed-answer resolver: the property is always read-only and never visible whatever the bag
 * holds, and GetDependencies returns null rather than an empty array.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTAttEditNewVariableResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
	{
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			return true;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	} //ATTAttEditNewVariableResolver
} //CaldaTro.Resolvers
