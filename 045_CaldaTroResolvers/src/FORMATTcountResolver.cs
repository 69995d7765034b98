/*
 * Governs a property shown only in UserMode 0 and outside the Text form type. The item must not be
 * a user control, and its ControlType must not be 2, 3, 1 or 20. The property applies in UserMode
 * 0 and is read-only when IsStandardVariable is true. It has no default or value list.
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
    internal sealed class FORMATTcountResolver : FORMATTResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "ControlType", "IsUserControl", "IsStandardVariable" };
        #region HasReadOnly
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
			// Only IsStandardVariable decides the lock; for any other value the property stays
			// editable.
			if (TypedCompare(propertyBag, "IsStandardVariable", true) == 0)
			{
				return true;
			}
			return false;			
		}

		#endregion
        #region HasVisibility
        public bool IsVisible(IPropertyBag propertyBag)
        {
			// UserMode 0 is required here, the reverse of the UserMode 1 rule used by most
			// resolvers in this set.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) != 0 || TypedCompare(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			// Each of these four ControlType values hides the property outright, before the user
			// control test is reached.
			if (TypedCompare(propertyBag, "ControlType", 2) == 0 || TypedCompare(propertyBag, "ControlType", 3) == 0 || TypedCompare(propertyBag, "ControlType", 1) == 0 || TypedCompare(propertyBag, "ControlType", 20) == 0)
			{
				return false;
			}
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
			// Applicable only in UserMode 0, the mode IsVisible requires too.
			if (TypedCompareFromContext(propertyBag, "UserMode", 0) == 0)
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
