/*
 * Decides whether a form item property is shown and whether it applies; there are no default or
 * value rules. It is shown in UserMode 1 outside the Text form type. In UserMode 1 it applies
 * either to ControlType 4 or 7 items whose DataSourceFrom is Attributes, or to ControlType 2 items
 * with a non-zero EditAutocomplete or InputType.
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
    internal sealed class FORMATTControlRestrictedByResolver : FORMATTResourceResolverBase, IVisibleResolver, IApplyResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "DataSourceFrom", "ControlType", "EditAutocomplete", "InputType" };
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
        #region HasApplicability
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// Because && binds before ||, this reads as (Attributes and ControlType 4 or 7) or
			// (ControlType 2 and EditAutocomplete or InputType not 0). For example, ControlType 2
			// with InputType 3 qualifies whatever DataSourceFrom holds.
			if (TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 && (TypedCompare(propertyBag, "ControlType", 4) == 0 || TypedCompare(propertyBag, "ControlType", 7) == 0)||TypedCompare(propertyBag, "ControlType", 2) == 0 && (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 || TypedCompare(propertyBag, "InputType", 0) != 0))
			{
				// Either branch still needs UserMode 1 from the context before returning true.
				if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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
