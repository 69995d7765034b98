/*
 * Locks the property whenever the bag's ModelType is anything other than Main; a null property bag
 * is treated as editable.
 */
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
namespace CaldaTro.Common.Resolvers
{
	public class EnableIntegratedSecurityReadonlyResolver : IReadOnlyResolver, IResolver
	{
		public bool IsReadOnly(IPropertyBag properties)
		{
			if (properties != null)
			{
				ModelType propertyValue = properties.GetPropertyValue<ModelType>("ModelType");
				return propertyValue != ModelType.Main;
			}
			return false;
		}
		public string[] GetDependencies()
		{
			return null;
		}
	}
}
