/*
 * Governs a field-specifier property that applies only when DataSourceFrom is DataProvider. It is
 * visible under context UserMode 1 with a FormType other than "Text". Its value must be neither
 * null nor empty.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;
using CaldaTro.Common;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTDPItemDescriptionFieldSpecifierResolver : HTMLATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// These three bag names are the ones IsApplicable reads.
        /// </summary>
        private static string[] m_dependencies = new string[] { "DataSourceFrom", "IsUserControlWithDynamicValues", "ControlType" };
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

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (Compare(propertyBag, value, null) == 0)
				return false;

			if (TypedCompare(propertyBag, value, string.Empty) == 0)
				return false;

			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// The checks are nested: DataProvider first, then a dynamic-values user control or
			// ControlType 4 or 7, and only then context UserMode 1. Any failure falls through to
			// false.
			if (TypedCompare(propertyBag, "DataSourceFrom", "DataProvider") == 0)
			{
				if ((TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0)
					|| (TypedCompare(propertyBag, "ControlType", 4) == 0)
					|| (TypedCompare(propertyBag, "ControlType", 7) == 0))
				{
					if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0 )
					{
						return true;
					}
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
