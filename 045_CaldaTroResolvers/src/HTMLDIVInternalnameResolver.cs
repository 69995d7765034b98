/*
 * Makes Internalname applicable only when the context value UserMode compares equal to 0. This is
 * the opposite of the id resolver, which requires 1.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	internal sealed class HTMLDIVInternalnameResolver : HTMLDIVResourceResolverBase,
		IApplyResolver     
	{
		            
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
			{
				return true;
			}
					
			return false;
		}




		public string[] GetDependencies()
		{
			return null;
		}
	}
}
