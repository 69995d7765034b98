/*
 * Governs a property used by ControlType 3 items that are not user controls. It is shown only in
 * UserMode 1 outside the Text form type. IsValid rejects an empty or null value unless the context
 * reports IsEnumerated as true. The class declares no default resolver, so its only checks are
 * visibility, applicability and validity.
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
    internal sealed class FORMATTControlCheckValueResolver : FORMATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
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
            // The candidate value itself is compared here, not a bag property. For example, value
            // "" with ControlType 3 and IsEnumerated false gives false, while the same value with
            // IsEnumerated true passes.
            if (TypedCompare(propertyBag, value, "") == 0 && TypedCompare(propertyBag, "ControlType", 3) == 0 && TypedCompareFromContext(propertyBag, "IsEnumerated", true) != 0)
			{
				return false;
			}
			// Null gets the same rule through Compare rather than TypedCompare, so empty and null
			// values are rejected under the same conditions.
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
