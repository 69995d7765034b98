/*
 * Applies the link property only in Edit mode, and only to Edit controls or to attributes stored
 * as recorded or external images.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLCOLLinkResolver : HTMLSFLCOLResourceResolverBase, IApplyResolver
    {
        private static string[] m_dependencies = new string[] { PropertyNamesGX.ControlType, PropertyNamesGX.AttType };

        #region IApplyResolver Members
        public bool IsApplicable(IPropertyBag propertyBag)
        {
			// There are two separate routes to true, and each one needs UserMode Edit. Example: an
			// ImageExternal attribute on a Combo in Edit mode qualifies through the second check.
			if (TypedCompare(propertyBag, PropertyNamesGX.ControlType, ControlTypes.Edit) == 0)
			{
				if (TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Edit) == 0)
				{
					return true;
				}
			}
			if (TypedCompare(propertyBag, PropertyNamesWCF.AttType, AttTypes.ImageRecorded) == 0 || 
				TypedCompare(propertyBag, PropertyNamesWCF.AttType, AttTypes.ImageExternal) == 0)
			{
				if (TypedCompareFromContext(propertyBag, PropertyNamesWCF.UserMode, UserModes.Edit) == 0)
				{
					return true;
				}
			}
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
		}
        #endregion
    }
}
