/*
 * Decides whether a restricted-by property is shown and whether it applies; it has no default or
 * validation of its own. Visibility needs UserMode 1 and a FormType other than "Text".
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCControlRestrictedByResolver : FORMSFCResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = { "FormType", "DataSourceFrom", "ControlType", "EditAutocomplete", "InputType" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (TypedCompare(propertyBag, "FormType", "Text") == 0))
				return false;
            return true;
        }

        #endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Groups as (Attributes source with ControlType 4 or 7) or (ControlType 2 with
			// EditAutocomplete or InputType nonzero), then requires UserMode 1. For example,
			// ControlType 2 with EditAutocomplete 0 and InputType 0 fails.
			if ((TypedCompare(propertyBag, "DataSourceFrom", "Attributes") == 0) && ((TypedCompare(propertyBag, "ControlType", 4) == 0) || (TypedCompare(propertyBag, "ControlType", 7) == 0))
				|| ((TypedCompare(propertyBag, "ControlType", 2) == 0) && ((TypedCompare(propertyBag, "EditAutocomplete", 0) != 0) || (TypedCompare(propertyBag, "InputType", 0) != 0))))
					if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
						return true;
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies()
		{
			return m_dependencies;
		}

		#endregion
	}
}
