/*
 * Shows and applies a restriction property that has no default or validity rule of its own.
 * Visibility needs context UserMode 1 and a FormType other than "Text".
 */
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTControlRestrictedByResolver : HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver 
    {
        private static string[] m_dependencies = new string[] { "DataSourceFrom", "ControlType", "EditAutocomplete", "InputType" };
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
			// This matches the item-values test without the dynamic-values user-control branch. It
			// passes for DataSourceFrom Attributes with ControlType 4 or 7, or for ControlType 2
			// with EditAutocomplete or InputType non-zero, and then requires UserMode 1.
			if (TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0 &&
				(TypedCompare(propertyBag, "ControlType", 4) == 0 ||
				TypedCompare(propertyBag, "ControlType", 7) == 0)
				||
				TypedCompare(propertyBag, "ControlType", 2) == 0 &&
				(TypedCompare(propertyBag, "EditAutocomplete", 0) != 0 ||
				TypedCompare(propertyBag, "InputType", 0) != 0))
			{
				if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 )
				{
					return true;
				}
			}
			return false;
		}

		#endregion
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
   }
}
