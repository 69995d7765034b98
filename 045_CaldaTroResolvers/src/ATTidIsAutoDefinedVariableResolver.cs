/*
 * Always hidden property with the fixed boolean default false, and GetDependencies returns null
 * rather than an empty array.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class ATTidIsAutoDefinedVariableResolver : ATTResourceResolverBase, IDefaultResolver, IVisibleResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = false;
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
	} //ATTidIsAutoDefinedVariableResolver
} //CaldaTro.Resolvers
