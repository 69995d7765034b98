/*
 * Determines when a control title property is shown and when it applies. It is visible only with
 * UserMode 1, a FormType other than "Text" and no user control. It applies to ControlType 3 or 1
 * when UserMode is 1.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFCControlTitleResolver : FORMSFCResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		private static string[] m_dependencies = { "FormType", "ControlType", "IsUserControl" };

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if ((TypedCompareFromContext(propertyBag, "UserMode", 1) != 0) || (TypedCompare(propertyBag, "FormType", "Text") == 0))
				return false;
			// This runs after the UserMode and FormType test, so a user control stays hidden even
			// when those pass.
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;
            return true;
        }

        #endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if ((TypedCompare(propertyBag, "ControlType", 3) == 0) || (TypedCompare(propertyBag, "ControlType", 1) == 0))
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
