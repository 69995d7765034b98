/*
 * Hides the font size property for Button controls and shows it for all other control types. It
 * applies only in the Naming designer and has no dependencies.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.WebControlConstants;

namespace CaldaTro.Resolvers
{
	internal sealed class FORMSFLFontSizeResolver : FORMSFLResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Any ControlType that does not compare equal to Button falls through to visible.
			if (0 == TypedCompareFromContext(propertyBag, "ControlType", GxWebControlTypes.Button))
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IApplyResolver Members
		public bool IsApplicable(IPropertyBag propertyBag)
		{
			return 0 == TypedCompareFromContext(propertyBag, "UserMode", UserMode.Naming);// not applyable in the Language designer 
		}
		#endregion
		#region IResolver Members
		public string[] GetDependencies() { return null; }
		#endregion
	}
}
