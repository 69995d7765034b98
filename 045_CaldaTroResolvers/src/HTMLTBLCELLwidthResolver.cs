/*
 * Supplies an empty string as the default cell width, as the loader does, and declares no
 * dependencies.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	
	internal sealed class HTMLTBLCELLwidthResolver : HTMLTBLCELLResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "";
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
