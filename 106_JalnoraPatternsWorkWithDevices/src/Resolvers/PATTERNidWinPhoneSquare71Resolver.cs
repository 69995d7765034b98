/*
 * Hides a setting whenever IsMain compares equal to false and shows it otherwise. There is no
 * default, and the one dependency, IsMain, is the only property IsVisible reads.
 */
using CaldaTro.UI.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	// Manages visibility of controltype
	[ResolverCategory(ImageResourceName = GenexusVectorizedImages.GROUP_DEFINITION)]
	internal sealed class PATTERNidWinPhoneSquare71Resolver : CaldaTro.Common.Resolvers.ResolverBase, Common.Properties.IVisibleResolver {
		#region Static members

		private static string[] m_dependencies = new string[] { "IsMain" };

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(Common.Properties.IPropertyBag propertyBag) {
			// A 0 result means IsMain matched false, which hides the setting.
			if (base.TypedCompare(propertyBag, "IsMain", false) == 0) {
				return false;
			}

			return true;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies() {
			return m_dependencies;
		}

		#endregion

	}
}
