/*
 * Governs the data-provider property of an SDT item with the same rules as its parameters: it is
 * shown in UserMode 1 outside Text forms and applies when DataSourceFrom is DataProvider.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMDataProviderResolver : SDTITEMResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
		public bool IsVisible(IPropertyBag propertyBag)	
		{	
			if (TypedCompareFromContext (propertyBag, "UserMode", 1) != 0 || 
				TypedCompareFromContext (propertyBag, "FormType", "Text") == 0)
				return false;

			return true;
		}

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Only a value that Compare finds equal to null is rejected, and any other value is
			// accepted.
			if (Compare (propertyBag, value, null) == 0)
				return false;

			if (Compare (propertyBag, value, null) == 0)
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
