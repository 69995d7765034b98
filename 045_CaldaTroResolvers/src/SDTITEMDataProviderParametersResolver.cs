/*
 * Makes the data-provider parameters property of an SDT item visible only in UserMode 1 outside
 * Text forms, and applicable only when DataSourceFrom is DataProvider in UserMode 1; its single
 * dependency is DataSourceFrom.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMDataProviderParametersResolver : SDTITEMResourceResolverBase, IVisibleResolver, IApplyResolver
    {
		public bool IsVisible(IPropertyBag propertyBag)	
		{	
			if (TypedCompareFromContext (propertyBag, "UserMode", 1) != 0 || 
				TypedCompareFromContext (propertyBag, "FormType", "Text") == 0)
				return false;
			
			return true;
		}

		public bool IsApplicable (IPropertyBag propertyBag)
		{
			if (TypedCompare (propertyBag, "DataSourceFrom", "DataProvider") == 0 && TypedCompareFromContext (propertyBag, "UserMode", 1) == 0)
				return true;

			return false;
		}

		public string[] GetDependencies()
		{ 
			return m_dependencies; 
		}

		private static string[] m_dependencies = new string[] {"DataSourceFrom"}; 
	}
}
