/*
 * Shows this setting only while EnableNotifications does not compare equal to false. No default is
 * supplied, and GetDependencies names EnableNotifications, the one property IsVisible reads.
 */
using CaldaTro.UI.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	// Manages visibility of controltype
	[ResolverCategory(ImageResourceName = GenexusVectorizedImages.GROUP_DEFINITION)]
	internal sealed class PATTERNnotificationRegistrationHandlerResolver : CaldaTro.Common.Resolvers.ResolverBase,  Common.Properties.IVisibleResolver {
		#region Static members

		private static string[] m_dependencies = new string[] { "EnableNotifications"};

		#endregion

		#region IVisibleResolver members

		public bool IsVisible(Common.Properties.IPropertyBag propertyBag) {
			// A result of 0 means EnableNotifications matched false, so the setting is hidden; any
			// other value leads to true.
			if (base.TypedCompare(propertyBag, "EnableNotifications", false) == 0) {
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
