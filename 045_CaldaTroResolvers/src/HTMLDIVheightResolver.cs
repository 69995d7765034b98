/*
 * Gives height an empty-string default in every bag; its validity check is the factory's separate
 * MeasureValidResolver.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	internal sealed class HTMLDIVheightResolver : HTMLDIVResourceResolverBase,
		IDefaultResolver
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
