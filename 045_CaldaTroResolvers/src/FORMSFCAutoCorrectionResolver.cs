/*
 * Controls a boolean autocorrection property whose default is always true. It is shown only when
 * UserMode is 1 and FormType is not "Text". It applies only to ControlType 2 outside user controls
 * when AttType is 5, 13 or 8. All checks use the base class comparison helpers, where zero means a
 * match.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCAutoCorrectionResolver : FORMSFCResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies ={ "FormType", "ControlType", "IsUserControl" };

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = true;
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
			// Both the control test and the context-read AttType test must pass; AttType is not
			// among m_dependencies.
			if ((TypedCompare(propertyBag, "ControlType", 2) == 0) && (TypedCompare(propertyBag, "IsUserControl", false) == 0))
				if ((TypedCompareFromContext(propertyBag, "AttType", 5) == 0) || (TypedCompareFromContext(propertyBag, "AttType", 13) == 0) || (TypedCompareFromContext(propertyBag, "AttType", 8) == 0))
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
