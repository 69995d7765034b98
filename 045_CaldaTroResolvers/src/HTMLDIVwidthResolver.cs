/*
 * Gives width an empty-string default in every bag; it shares the MeasureValidResolver instance
 * registered for height in the factory.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	internal sealed class HTMLDIVwidthResolver : HTMLDIVResourceResolverBase,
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
