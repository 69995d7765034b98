/*
 * Always hides a property and makes it applicable only when CompareFromContext for MAIN_GEN
 * against "-1" returns 0; that check reads context rather than the bag.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
	internal sealed class RPTThemeResolver : RPTResourceResolverBase, IVisibleResolver, IApplyResolver
	{
		public bool IsVisible(IPropertyBag propertyBag) { return false; }

		public bool IsApplicable(IPropertyBag propertyBag)
		{
			if (CompareFromContext(propertyBag, "MAIN_GEN", "-1") == 0)
				return true;

			return false;
		}

		public string[] GetDependencies() { return null; }
	}
}
