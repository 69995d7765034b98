/*
 * Resolver that decides visibility and applicability for its property from control settings.
 * IsVisible hides the property only for user controls without dynamic values. IsApplicable first
 * requires non-managed user mode, and then any one of three cases.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class HTMLSFLFSControlWhereResolver : HTMLSFLFSResourceResolverBase, IVisibleResolver, IApplyResolver
	{
        private static string[] m_dependencies = new string[] { "AttID", "GxObjClass" };

		public bool IsVisible(IPropertyBag propertyBag)
		{
            // Both comparisons must match to hide it, so a user control with dynamic values stays
            // visible.
            if (this.TypedCompareFromContext(propertyBag, "IsUserControlWithDynamicValues", false) == 0 &&
                this.TypedCompareFromContext(propertyBag, "IsUserControl", true) == 0)
                return false;
            return true;
		}

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            if (TypedCompareFromContext(propertyBag, "UserMode", (int)Enum.StyleNameBehaviour.NonManaged) == 0)
            {
                // True when GxObjClass is not WebMainPanel. Otherwise it is true for COMBO, RADIO
                // or dynamic user controls whose DataSourceFrom is "Attributes", or for EDIT
                // controls that have an autocomplete or an input type set. For example, a
                // WebMainPanel EDIT with EditAutocomplete None and InputType NONE gives false.
                if (this.TypedCompare(propertyBag, "GxObjClass", (int)Enum.GXObjectClass.WebMainPanel) != 0 ||
                    (
                        (this.TypedCompareFromContext(propertyBag, "ControlType", (int)Enum.ControlType.COMBO) == 0 ||
                        this.TypedCompareFromContext(propertyBag, "ControlType", (int)Enum.ControlType.RADIO) == 0 ||
                        this.TypedCompareFromContext(propertyBag, "IsUserControlWithDynamicValues", true) == 0) &&
                        this.TypedCompareFromContext(propertyBag, "DataSourceFrom", "Attributes") == 0
                    ) ||
                    (
                        this.TypedCompareFromContext(propertyBag, "ControlType", (int)Enum.ControlType.EDIT) == 0 &&
                        (this.TypedCompareFromContext(propertyBag, "EditAutocomplete", (int)Enum.QueryAutocomplete.None) != 0 ||
                        this.TypedCompareFromContext(propertyBag, "InputType", (int)Enum.HTMLSFLFSInputType.NONE) != 0)
                    ))
                {
                    return true;
                }
            }
            return false; 
        }

		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
