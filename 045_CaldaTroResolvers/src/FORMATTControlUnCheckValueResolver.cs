/*
 * Applies the same rules as the check-value resolver to its own property. The property is shown
 * only in UserMode 1 outside the Text form type and applies to ControlType 3 items that are not
 * user controls. It is invalid when empty or null unless the context reports IsEnumerated as true.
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
    internal sealed class FORMATTControlUnCheckValueResolver : FORMATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "IDEnumDefinedValues", "ControlType", "IsUserControl" };
        #region HasVisibility
        public bool IsVisible(IPropertyBag propertyBag)
        {
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || TypedCompare(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;					
		}

		#endregion
        #region HasValidityResolver
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // The value under test is passed in place of a property name. An empty string is
            // rejected only when ControlType is 3 and IsEnumerated is not true, for example
            // ControlType 3 with IsEnumerated false.
            if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ControlType", 3) == 0 && TypedCompareFromContext(propertyBag, "IsEnumerated", true) != 0)
			{
				return false;
			}
			// The same check is repeated for null through Compare. Any other value, or any
			// ControlType other than 3, reaches the final true.
			if (Compare(propertyBag, value, null) == 0 && TypedCompare(propertyBag, "ControlType", 3) == 0 && TypedCompareFromContext(propertyBag, "IsEnumerated", true) != 0)
			{
				return false;
			}
			return true;					
		}

		#endregion
        #region HasApplicability
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			if (TypedCompare(propertyBag, "ControlType", 3) == 0 && TypedCompare(propertyBag, "IsUserControl", false) == 0)
			{
				return true;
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
