/*
 * Supplies the text of an empty list item, whose default is always the string "GX_EmptyItemText".
 * It is visible with UserMode 1 and a FormType other than "Text". It applies only when
 * AddEmptyItem is true.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCEmptyItemTextResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies ={ "FormType", "IsUserControlWithDynamicValues", "ControlType", "AddEmptyItem" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "GX_EmptyItemText";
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
			// Uses the same control set as the add-empty-item resolver: a dynamic-values user
			// control or ControlType 4, 7, 0, 6 or 1, with no data source test. AddEmptyItem,
			// which is listed in m_dependencies, must then be true, followed by UserMode 1.
			if ((TypedCompare(propertyBag, "IsUserControlWithDynamicValues", true) == 0) || (TypedCompare(propertyBag, "ControlType", 4) == 0) || (TypedCompare(propertyBag, "ControlType", 7) == 0) || (TypedCompare(propertyBag, "ControlType", 0) == 0) || (TypedCompare(propertyBag, "ControlType", 6) == 0) || (TypedCompare(propertyBag, "ControlType", 1) == 0))
				if (TypedCompare(propertyBag, "AddEmptyItem", true) == 0)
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
