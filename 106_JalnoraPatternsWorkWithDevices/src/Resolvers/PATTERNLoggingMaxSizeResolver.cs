/*
 * Gives a setting the default integer 5000 and shows it only while neither EnableLogging nor
 * IsMain compares equal to false. GetDependencies reports those same two names, which are exactly
 * the properties IsVisible reads.
 */
using Jalnora.Architecture.Common.Resolvers;
using CaldaTro.UI.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	[ResolverCategory(ImageResourceName = GenexusVectorizedImages.GROUP_DEFINITION)]
	internal sealed class PATTERNLoggingMaxSizeResolver : CaldaTro.Common.Resolvers.ResolverBase, Common.Properties.IDefaultResolver, Common.Properties.IVisibleResolver {
		#region Static members

		private static string[] m_dependencies = new string[] { "EnableLogging", "IsMain" };

		#endregion

		#region IDefaultResolver Members

		/// <summary>
		/// The bag is not read, so every call returns true with the boxed int 5000 in value.
		/// </summary>
		public bool GetDefaultValue(Common.Properties.IPropertyBag propertyBag, out object value) {
			value = 5000;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(Common.Properties.IPropertyBag propertyBag) {
			// Checks run in order and the first match decides; with EnableLogging true and IsMain
			// false this test passes, the next one fails, and the result is false.
			if (base.TypedCompare(propertyBag, "EnableLogging", false) == 0) {
				return false;
			}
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
