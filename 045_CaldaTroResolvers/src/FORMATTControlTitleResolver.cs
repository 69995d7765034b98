/*
 * Settles whether a form item property is shown and whether it applies. It is hidden outside
 * UserMode 1, in the Text form type, and for user controls. In UserMode 1 it applies to
 * ControlType 3 or 1 items.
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
    internal sealed class FORMATTControlTitleResolver : FORMATTResourceResolverBase, IVisibleResolver, IApplyResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "ControlType", "IsUserControl" };
        #region HasVisibility
        public bool IsVisible(IPropertyBag propertyBag)
        {
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 || TypedCompare(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			// This goes beyond the shared UserMode and form type test: any item whose
			// IsUserControl is true is hidden, even where IsApplicable would accept it.
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
			{
				return false;
			}
			return true;					
		}

		#endregion
        #region HasApplicability
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// IsUserControl is not tested here, so a user control of ControlType 3 is applicable
			// but hidden by IsVisible.
			if (TypedCompare(propertyBag, "ControlType", 3) == 0 || TypedCompare(propertyBag, "ControlType", 1) == 0)
			{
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
