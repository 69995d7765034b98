/*
 * Controls when a form item property is shown and when it applies. It is hidden outside UserMode
 * 1, in the Text form type, and for user controls without dynamic values. In UserMode 1 it applies
 * in two cases. The first is ControlType 4 or 7 items, or dynamic-value user controls, whose
 * DataSourceFrom is Attributes. The second is ControlType 2 items with a non-zero EditAutocomplete
 * or InputType.
 */
using Jalnora.Common.Extensibility;
using Jalnora.Architecture.Common.Descriptors;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.UI.Framework.Forms;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers;
using Jalnora.Common.Localization;
using Jalnora.Common.Properties;
using Jalnora.Common.Services;
using CaldaTro.Common;
using CaldaTro.Common.Services;
using CaldaTro.Common.Parts.Folders;
using CaldaTro.Common.Parts.StructuredStorage;
using CaldaTro.Common.Objects.Forms;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class FORMATTControlWhereResolver : FORMATTResourceResolverBase, IVisibleResolver, IApplyResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "AttID", "ControlType", "IsUserControlWithDynamicValues", "DataSourceFrom", "EditAutocomplete", "InputType", "IsUserControl" };
        #region HasVisibility
        public bool IsVisible(IPropertyBag propertyBag)
        {
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || TypedCompare(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			// A user control is hidden only when it lacks dynamic values; with
			// IsUserControlWithDynamicValues true it stays visible.
			if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", false) == 0 && TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			return true;					
		}

		#endregion
        #region HasApplicability
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
			{
				// Because && binds before ||, this groups as ((ControlType 4 or 7, or dynamic
				// values) and DataSourceFrom Attributes) or (ControlType 2 and EditAutocomplete or
				// InputType not 0). For example, ControlType 7 with DataSourceFrom Values fails.
				if ((TypedCompare(propertyBag, "ControlType", 4) == 0 || TypedCompare(propertyBag, "ControlType", 7) == 0 || TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0) && TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0||TypedCompare(propertyBag, "ControlType", 2) == 0 && (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || TypedCompare(propertyBag, "InputType", 0) != 0))
				{
					return true;
				}
			}
			return false;
		}

		#endregion
		#region HasDependencies
		public string[] GetDependencies()
		{
            return m_dependencies;
		}

		#endregion
    }
}
