/*
 * Supplies 1 as the default for a cell's colspan, matching the loader's DefaultValue, and declares
 * no dependencies.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;
	
	internal sealed class HTMLTBLCELLcolspanResolver : HTMLTBLCELLResourceResolverBase, IDefaultResolver
	{
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 1;
			return true;
		}

		public string[] GetDependencies()
		{
			return null;
		}
	}
}
