/*
 * Validates a control's check value. It applies only to ControlType 3 outside user controls and is
 * visible only when UserMode is 1 and FormType is not "Text". IsValid rejects an empty string or
 * null only when ControlType is 3 and the context's IsEnumerated does not match true; every other
 * value is accepted.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCControlCheckValueResolver : FORMSFCResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = { "FormType", "IDEnumDefinedValues", "ControlType", "IsUserControl" };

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
            if ((TypedCompare(propertyBag, "ControlType", 3) == 0) && (TypedCompare(propertyBag, "IsUserControl", false) == 0))
				return true;
			return false;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// The two rejection rules share the ControlType 3 and IsEnumerated conditions. They
			// differ only in comparing the candidate value itself with an empty string or with
			// null.
			if ((TypedCompare(propertyBag, value, "") == 0) && (TypedCompare(propertyBag, "ControlType", 3) == 0) && (TypedCompareFromContext(propertyBag, "IsEnumerated", true) != 0))
					return false;
            if ((Compare(propertyBag, value, null) == 0) && (TypedCompare(propertyBag, "ControlType", 3) == 0) && (TypedCompareFromContext(propertyBag, "IsEnumerated", true) != 0))
					return false;
			return true;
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
