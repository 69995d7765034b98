/*
 * Controls the values property of an SDT item's control. It is locked for enumerated items and
 * shown only in UserMode 1 outside Text forms. It applies to control types 0, 1 and 6 or to any
 * user control.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMControlValuesResolver : SDTITEMResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
    {
		public bool IsReadOnly(IPropertyBag propertyBag)
		{
			if (TypedCompare (propertyBag, "IsEnumerated", true) == 0)
				return true;
				
			return false;
		}

		public bool IsVisible(IPropertyBag propertyBag)
		{	
			if (TypedCompareFromContext (propertyBag, "UserMode", 1) != 0 || 
				TypedCompareFromContext (propertyBag, "FormType", "Text") == 0)
				return false;
				
			// A user control without fixed values is hidden, and a user control with fixed values
			// is hidden unless DataSourceFrom is Values.
			if (TypedCompare (propertyBag, "IsUserControlWithFixedValues", false) == 0 && TypedCompare (propertyBag, "IsUserControl", true) == 0)
				return false;
			
			if (TypedCompare (propertyBag, "IsUserControlWithFixedValues", true) == 0 && TypedCompare (propertyBag, "DataSourceFrom", "Values") != 0)
				return false;

			return true;
		}

		public bool IsApplicable (IPropertyBag propertyBag)
		{
			// Because && binds tighter than ||, IsUserControl true makes the property applicable
			// regardless of control type, UserMode or AttType.
			if 
			(
                (TypedCompare(propertyBag, "ControlType", 0) == 0 ||
                TypedCompare(propertyBag, "ControlType", 6) == 0 ||
                TypedCompare(propertyBag, "ControlType", 1) == 0) &&
				TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 &&
				TypedCompare(propertyBag, "AttType", 7) != 0 ||
				TypedCompare(propertyBag, "IsUserControl", true) == 0
			)
				return true;

			return false;
		}
		
		public string[] GetDependencies()
		{ 
			return m_dependencies; 
		}

		private static string[] m_dependencies = new string[] {"ControlType", "AttType", "IsUserControl", "IsUserControlWithFixedValues", "DataSourceFrom", "IsEnumerated"}; 
	}
}
