/*
 * Makes id applicable only when the context value UserMode compares equal to 1. Internalname
 * requires 0, so the two alternate.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	internal sealed class HTMLDIVidResolver : HTMLDIVResourceResolverBase,
		IApplyResolver      
	{
		            
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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
