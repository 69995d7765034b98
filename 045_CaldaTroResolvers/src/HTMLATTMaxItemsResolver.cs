/*
 * Provides a numeric default, visibility and applicability for a property that only matters on
 * ControlType 2 with EditAutocomplete not 0.
 */
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTMaxItemsResolver : HTMLATTResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver 
    {
        private static string[] m_dependencies = new string[] { "ControlType", "EditAutocomplete", "IsUserControl" };
		#region IDefaultResolver Members

		/// <summary>
		/// The default is 5 on every call and is always reported as usable.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = 5;
			return true;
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
			// Uses the same four-part test as the case-sensitive and filter-operator resolvers:
			// ControlType 2, EditAutocomplete not 0, context UserMode 1 and IsUserControl false.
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
