/*
 * Describes the string property GAMEXOProperties.EmptyItemText, which defaults to
 * "GX_EmptyItemText" and is shown under the usual UserMode and FormType rule. It applies only
 * where AddEmptyItem is true, so it follows that property's setting and lists AddEmptyItem among
 * its dependencies.
 */
using Jalnora.Common;
using Jalnora.Common.Properties;
using Jalnora.Common.Collections;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
	[GxResolver("GAMEXOProperties.EmptyItemText", typeof(string))]
	internal sealed class EXOPROPEmptyItemTextResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "GX_EmptyItemText";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "UserMode", 1) != 0 ||
				TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
			else
				return true;
		}

		#endregion

		public bool IsApplicable(IPropertyBag propertyBag)
		{
            // The outer test accepts any dynamic-values user control, whatever its DataSourceFrom,
            // or ControlType 4, 7, 0, 6 or 1; then AddEmptyItem must be true and UserMode 1. For
            // example, ControlType 0 with AddEmptyItem false returns false.
            if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 || (TypedCompare(propertyBag, "ControlType", 4) == 0 || TypedCompare(propertyBag, "ControlType", 7) == 0 ||
                TypedCompare(propertyBag, "ControlType", 0) == 0 || TypedCompare(propertyBag, "ControlType", 6) == 0
                || TypedCompare(propertyBag, "ControlType", 1) == 0))
                if ((TypedCompare(propertyBag, "AddEmptyItem", true) == 0) && (TypedCompare(propertyBag, "UserMode", 1) == 0))
                    return true;
          
			return false;
		}

		private static string[] m_dependencies = new string[] 
		{
			"UserMode",
			"IsUserControlWithDynamicValues",
			"ControlType",
			"AddEmptyItem"
		};
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
	}
}
