/*
 * Fixed-answer resolver: the property is always read-only and always hidden, and GetDependencies
 * returns null.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTIsStandardVariableResolver : ATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver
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
	} //ATTIsStandardVariableResolver
} //CaldaTro.Resolvers
