/*
 * Limits the number of items for autocomplete edit controls, with a default of 5. It is visible
 * when UserMode is 1 and FormType is not "Text". It applies only to ControlType 2 with
 * EditAutocomplete nonzero, UserMode 1 and no user control.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCMaxItemsResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = { "FormType", "ControlType", "EditAutocomplete", "IsUserControl" };

		#region IDefaultResolver Members

		/// <summary>
		/// Unlike the isVariable-based defaults elsewhere, this returns true for every bag.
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
            if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (TypedCompare(propertyBag, "FormType", "Text") == 0))
				return false;
            return true;
        }

        #endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "ControlType", 2) == 0) && (TypedCompare(propertyBag, "EditAutocomplete", 0) != 0) && (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0) && (TypedCompare(propertyBag, "IsUserControl", false) == 0))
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
