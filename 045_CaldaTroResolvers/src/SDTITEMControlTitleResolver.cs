/*
 * Shows an item property only under the shared design rule (context UserMode 1, FormType not
 * "Text") and only when the item is not a user control. It applies to ControlType 3 or 1 items
 * when the context UserMode is 1.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class SDTITEMControlTitleResolver: SDTITEMResourceResolverBase, IVisibleResolver, IApplyResolver
	{
        #region IVisibleResolver Members
		
        public bool IsVisible(IPropertyBag propertyBag)
		{
			if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) != 0 ||
			     base.TypedCompareFromContext(propertyBag, "FormType", "Text") == 0)
				return false;
				
			// This check runs after the context test, so a user control stays hidden even in
			// design mode.
			if (base.TypedCompare(propertyBag, "IsUserControl", true) == 0)
				return false;
				
			return true;
		}
		
        #endregion

        #region IApplyResolver Members
		
		public bool IsApplicable(IPropertyBag propertyBag)
        {
			if (
				base.TypedCompare(propertyBag, "ControlType", 3) == 0 ||
				base.TypedCompare(propertyBag, "ControlType", 1) == 0
				)
			{
				if (base.TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
					return true;
			}
				
			return false;
        }

		static string[] m_dependencies = new string[]
        {
			"ControlType",
			"IsUserControl"
		};

		public string[] GetDependencies()
        {
			return m_dependencies;
		}
		
        #endregion
	}
}
