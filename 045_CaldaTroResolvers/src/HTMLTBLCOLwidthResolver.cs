/*
 * Supplies an empty string as the column width default; the column factory pairs it with a
 * MeasureValidResolver.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	internal sealed class HTMLTBLCOLwidthResolver : HTMLTBLCOLResourceResolverBase, IDefaultResolver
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
