/*
 * Supplies the default, visibility and applicability for a property tied to ControlType 2 with
 * EditAutocomplete set. Visibility needs context UserMode 1 and a FormType other than "Text".
 * Applicability also needs UserMode 1, plus a control that is not a user control.
 */
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTCaseSensitiveResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver 
    {
        private static string[] m_dependencies = new string[] { "ControlType", "EditAutocomplete", "IsUserControl", "isVariable" };
		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is false on both paths. The return value tells the caller whether to use
			// it, and it is true only when isVariable matches true.
			if (TypedCompare(propertyBag, "isVariable", true) == 0)
			{
				value = false;
				return true;
			}
			value = false;
			return false;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0
				|| CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if(TypedCompare(propertyBag, "ControlType", 2) == 0
				&& (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0)
				&& TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 &&
				TypedCompare(propertyBag, "IsUserControl", false) == 0)
				return true;

			return false;
		}

		#endregion

        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
