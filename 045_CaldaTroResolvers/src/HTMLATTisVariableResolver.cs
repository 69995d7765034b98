/*
 * Keeps isVariable hidden with a default of the boolean false; it reports no dependencies and adds
 * no other rule.
 */
using CaldaTro.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLATTisVariableResolver : HTMLATTResourceResolverBase,
		IDefaultResolver,
		IVisibleResolver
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
	}
}
