/*
 * Gives a boolean setting the default true and hides it whenever IsMain compares equal to false.
 * The single dependency, IsMain, is the only property IsVisible reads.
 */
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.UI.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	// Manages visibility of controltype
	[ResolverCategory(ImageResourceName = GenexusVectorizedImages.GROUP_DEFINITION)]
	internal sealed class PATTERNShowTitleSquare150Resolver : CaldaTro.Common.Resolvers.ResolverBase, Common.Properties.IDefaultResolver, Common.Properties.IVisibleResolver {
		#region Static members

		private static string[] m_dependencies = new string[] { "IsMain" };

		#endregion

		#region IDefaultResolver Members

		/// <summary>
		/// No other setting influences the default, because the bag is ignored and value is set to
		/// true on every call.
		/// </summary>
		public bool GetDefaultValue(Common.Properties.IPropertyBag propertyBag, out object value) {
			value = true;
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(Common.Properties.IPropertyBag propertyBag) {
			// TypedCompare yields 0 on a match, so IsMain equal to false hides the setting and any
			// other value leaves it visible.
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
