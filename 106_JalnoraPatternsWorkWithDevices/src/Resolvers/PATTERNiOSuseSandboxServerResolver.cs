/*
 * Gives a boolean setting the default false and shows it only while EnableNotifications does not
 * compare equal to false. GetDependencies names EnableNotifications, the one property IsVisible
 * reads.
 */
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.UI.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	[ResolverCategory(ImageResourceName = GenexusVectorizedImages.GROUP_DEFINITION)]
	internal sealed class PATTERNiOSuseSandboxServerResolver : CaldaTro.Common.Resolvers.ResolverBase, Common.Properties.IDefaultResolver, Common.Properties.IVisibleResolver {
		#region Static members

		private static string[] m_dependencies = new string[] { "EnableNotifications"};

		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(Common.Properties.IPropertyBag propertyBag, out object value) {
			// The bag is not read, so every call returns true with false in value.
			value = false;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(Common.Properties.IPropertyBag propertyBag) {
			// A result of 0 means EnableNotifications matched false, which hides the setting.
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
