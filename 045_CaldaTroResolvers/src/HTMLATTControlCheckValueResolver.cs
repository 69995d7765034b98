/*
 * Validates, shows and applies a property for ControlType 3 controls that are not user controls.
 * IsVisible depends only on context UserMode 1 and a FormType other than "Text". IsValid rejects a
 * missing value under that same ControlType.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTControlCheckValueResolver : HTMLATTResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver 
    {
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
		/// An empty string or null is rejected only when ControlType is 3 and IsEnumerated does not
		/// match true. With IsEnumerated true, or with any other ControlType, both pass, and so
		/// does any other value.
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
		/// Applicability does not consult the context UserMode; only the bag's ControlType and
		/// IsUserControl decide it.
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
