/*
 * Gives visible a default of true. It makes the property applicable when UserMode is 0, or when
 * UserMode is 1 and the context flag idIsSDControl compares equal to true.
 */
namespace CaldaTro.Resolvers
{
	using Jalnora.Common.Properties;

	internal sealed class HTMLDIVvisibleResolver : HTMLDIVResourceResolverBase,
		IDefaultResolver,
		IApplyResolver
	{
		            
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
			return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompareFromContext(propertyBag, "UserMode", 0) == 0
				|| (TypedCompareFromContext(propertyBag, "idIsSDControl", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
				)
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
