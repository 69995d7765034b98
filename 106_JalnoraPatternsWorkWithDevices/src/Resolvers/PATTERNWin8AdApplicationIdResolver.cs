/*
 * Decides visibility of a setting from two other properties. It is hidden when AppEnableAds or
 * IsMain compares equal to false and shown otherwise. No default or value list is supplied, and
 * GetDependencies returns both names that IsVisible reads.
 */
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.UI.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	// Manages visibility of controltype
	[ResolverCategory(ImageResourceName = GenexusVectorizedImages.GROUP_DEFINITION)]
	internal sealed class PATTERNWin8AdApplicationIdResolver : CaldaTro.Common.Resolvers.ResolverBase, Common.Properties.IVisibleResolver {
		#region Static members

		private static string[] m_dependencies = new string[] { "AppEnableAds", "IsMain" };

		#endregion

		#region IVisibleResolver members

		public bool IsVisible(Common.Properties.IPropertyBag propertyBag) {
			// Example: AppEnableAds true and IsMain true pass every test and reach return true;
			// AppEnableAds false stops here with false before IsMain is read.
			if (base.TypedCompare(propertyBag, "AppEnableAds", false) == 0) {
				return false;
			}
			if (base.TypedCompare(propertyBag, "IsMain", false) == 0) {
				return false;
			}
			if (base.TypedCompare(propertyBag, "AppEnableAds", false) == 0) {
				return false;
			}
			if (base.TypedCompare(propertyBag, "IsMain", false) == 0) {
				return false;
			}
			return true;
		}

		#endregion
		#region IResolver Members

		/// <summary>
		/// The same static array object is handed back on every call and is shared by all
		/// instances.
		/// </summary>
		public string[] GetDependencies() {
			return m_dependencies;
		}

		#endregion
	}
}
