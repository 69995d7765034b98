/*
 * Decides, for one true/false property of a form item, whether it is shown, whether it applies and
 * what its default is, by testing values in the property bag and the UserMode value read through
 * TypedCompareFromContext. The default is always false. The property is shown only in UserMode 1
 * outside the Text form type, and it applies in UserMode 1 to the control types and data sources
 * tested in IsApplicable.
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
    internal sealed class FORMATTAddEmptyItemResolver : FORMATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {

        /// <summary>
        /// GetDependencies returns this array itself, not a copy, so every caller shares it. It
        /// names the bag properties that the checks below read.
        /// </summary>
        static private string[] m_dependencies = new string []{"FormType", "IsUserControlWithDynamicValues", "DataSourceFrom", "ControlType" };
        #region HasDefaultValue
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {

			value = false;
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
			// Because && binds tighter than ||, a ControlType of 4, 7, 0, 6 or 1 qualifies on its
			// own, while IsUserControlWithDynamicValues true qualifies only with DataSourceFrom
			// Values, Attributes or DataProvider. For example, ControlType 6 with the dynamic flag
			// false still goes on to the UserMode test.
			if (TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0 && (TypedCompare(propertyBag, "DataSourceFrom", "Values") == 0 || TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 || TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0)||(TypedCompare(propertyBag, "ControlType", 4) == 0 || TypedCompare(propertyBag, "ControlType", 7) == 0 || TypedCompare(propertyBag, "ControlType", 0) == 0 || TypedCompare(propertyBag, "ControlType", 6) == 0 || TypedCompare(propertyBag, "ControlType", 1) == 0))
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
