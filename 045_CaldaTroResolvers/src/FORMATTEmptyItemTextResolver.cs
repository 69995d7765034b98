/*
 * Supplies the rules for a string property tied to AddEmptyItem. Its default is the fixed string
 * GX_EmptyItemText, and it is shown only in UserMode 1 outside the Text form type. It applies only
 * when the bag's AddEmptyItem is true and UserMode is 1. The item must also be a dynamic-value
 * user control or have ControlType 4, 7, 0, 6 or 1.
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
    internal sealed class FORMATTEmptyItemTextResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "IsUserControlWithDynamicValues", "ControlType", "AddEmptyItem" };
        #region HasDefaultValue
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {

			// The same string is set whatever the bag holds, and the default is reported on every
			// call.
			value = "GX_EmptyItemText";
			return true;			
        }

		#endregion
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
			// Unlike the add-empty-item resolver, the dynamic-values flag qualifies here without
			// any DataSourceFrom test. For example, IsUserControlWithDynamicValues true with any
			// DataSourceFrom passes this step.
			if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 || TypedCompare(propertyBag, "ControlType", 4) == 0 || TypedCompare(propertyBag, "ControlType", 7) == 0 || TypedCompare(propertyBag, "ControlType", 0) == 0 || TypedCompare(propertyBag, "ControlType", 6) == 0 || TypedCompare(propertyBag, "ControlType", 1) == 0)
			{
				// The property applies only once AddEmptyItem is true and UserMode is 1.
				// AddEmptyItem is listed in m_dependencies for this read.
				if (TypedCompare(propertyBag, "AddEmptyItem", true) == 0 && TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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
