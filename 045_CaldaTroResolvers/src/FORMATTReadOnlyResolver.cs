/*
 * Resolves a true/false property whose default, read-only state and validity all depend on one
 * shared condition. The condition holds when the item is an attribute in context GxObjClass 13,
 * when visible is false, or when AttType is 7 while the item is not an attribute or GxObjClass is
 * not 0. When it holds, the default is true, the property is locked and false is rejected. The
 * property applies only in UserMode 1.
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
    internal sealed class FORMATTReadOnlyResolver : FORMATTResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IValidResolver, IVisibleResolver, IApplyResolver
    {

        static private string[] m_dependencies = new string []{"FormType", "isAttribute", "visible", "AttType", "isVariable", "ControlType" };
        #region HasDefaultValue
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {

			// Because && binds before ||, this reads as (isAttribute and GxObjClass 13) or visible
			// false or (AttType 7 and (not isAttribute or GxObjClass not 0)). The same expression
			// appears in IsReadOnly and IsValid, so a change here must be copied to both.
			if (TypedCompare(propertyBag, "isAttribute", true) == 0 && TypedCompareFromContext(propertyBag, "GxObjClass", 13) == 0 || TypedCompare(propertyBag, "visible", false) == 0 || TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompareFromContext(propertyBag, "GxObjClass", 0) != 0))
			{
				value = true;
				return true;
			}
			// When the condition fails, value is false and the return is false, so no default is
			// reported.
			value = false;
			return false;
        }

		#endregion
        #region HasReadOnly
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
			if (TypedCompare(propertyBag, "isAttribute", true) == 0 && TypedCompareFromContext(propertyBag, "GxObjClass", 13) == 0 || TypedCompare(propertyBag, "visible", false) == 0 || TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompareFromContext(propertyBag, "GxObjClass", 0) != 0))
			{
				return true;
			}
			return false;			
		}

		#endregion
        #region HasVisibility
        public bool IsVisible(IPropertyBag propertyBag)
        {
			if (TypedCompare(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			// This hides variables only when GxObjClass is 0, hides the AttType 7 case of the
			// shared condition, and hides any ControlType 1 item regardless of the other tests.
			if (TypedCompare(propertyBag, "isVariable", true) == 0 && TypedCompareFromContext(propertyBag, "GxObjClass", 0) == 0 || TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompareFromContext(propertyBag, "GxObjClass", 0) != 0) || TypedCompare(propertyBag, "ControlType", 1) == 0)
			{
				return false;
			}
			return true;					
		}

		#endregion
        #region HasValidityResolver
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Only false is tested. For example, with visible false the condition holds, so false
            // is invalid while true is accepted, matching the forced default of true.
            if (TypedCompare(propertyBag, value, false) == 0)
			{
				if (TypedCompare(propertyBag, "isAttribute", true) == 0 && TypedCompareFromContext(propertyBag, "GxObjClass", 13) == 0 || TypedCompare(propertyBag, "visible", false) == 0 || TypedCompare(propertyBag, "AttType", 7) == 0 && (TypedCompare(propertyBag, "isAttribute", true) != 0 || TypedCompareFromContext(propertyBag, "GxObjClass", 0) != 0))
				{
					return false;
				}
			}
			return true;					
		}

		#endregion
        #region HasApplicability
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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
