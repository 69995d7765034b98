/*
 * Validates, shows and applies a property for ControlType 3 controls that are not user controls,
 * using the same rules as the check-value resolver. IsVisible reads only context values.
 */
using CaldaTro.Common;
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTControlUnCheckValueResolver : HTMLATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// Lists bag properties for this resolver. The context values UserMode and FormType are not
        /// listed.
        /// </summary>
        private static string[] m_dependencies = new string[] { "IDEnumDefinedValues", "ControlType", "IsUserControl", "IsEnumerated" };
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

		/// <summary>
		/// A null or empty-string value fails only when ControlType is 3 and IsEnumerated does not
		/// match true. Every other combination is valid.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, string.Empty) == 0 
				&& TypedCompare(propertyBag, "ControlType", 3) == 0
				&& TypedCompare(propertyBag, "IsEnumerated", true) != 0)
			{
				return false;
			}

			if (Compare(propertyBag, value, null) == 0
				&& TypedCompare(propertyBag, "ControlType", 3) == 0
				&& TypedCompare(propertyBag, "IsEnumerated", true) != 0)
			{
				return false;
			}

			return true;
		}

		#endregion

		#region IApplyResolver Members

		/// <summary>
		/// There is no UserMode check here. Applicability rests on ControlType 3 and on
		/// IsUserControl matching false.
		/// </summary>
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (TypedCompare(propertyBag, "ControlType", 3) == 0
				&& TypedCompare(propertyBag, "IsUserControl", false) == 0)
			{
				if (TypedCompare(propertyBag, "ControlType", 3) == 0)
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
