/*
 * Shows and applies a title property for ControlType 3 under context UserMode 1.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common;
using CaldaTro.Common.Objects;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLATTControlTitleResolver : HTMLATTResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        private static string[] m_dependencies = new string[] { "ControlType", "IsUserControl" };
  		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			if (TypedCompareFromContext(propertyBag, "UserMode", 1) != 0
				|| CompareFromContext(propertyBag, "FormType", "Text") == 0)
			{
				return false;
			}
			// Even in UserMode 1 with a non-text form, a bag whose IsUserControl matches true
			// hides the property. IsApplicable does not look at IsUserControl.
			if (TypedCompare(propertyBag, "IsUserControl", true) == 0 )
			{
				return false;
			}
			return true;
		}

		#endregion

		#region IApplyResolver Members

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			// Only ControlType 3 qualifies; the UserMode check follows it.
			if(TypedCompare(propertyBag, "ControlType", 3) == 0)
			{
				if (TypedCompareFromContext(propertyBag, "UserMode", 1) == 0)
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
