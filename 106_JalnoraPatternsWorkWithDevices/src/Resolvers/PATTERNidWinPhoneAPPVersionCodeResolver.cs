/*
 * Manages a text setting that defaults to 1.0, is hidden when IsMain compares equal to false, and
 * is judged invalid when null or equal to the empty string. The default passes IsValid because 1.0
 * is neither.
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
	internal sealed class PATTERNidWinPhoneAPPVersionCodeResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, Jalnora.Common.Properties.IVisibleResolver, IValidResolver {
		#region Static members

		private static string[] m_dependencies = new string[] { "IsMain" };

		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(Common.Properties.IPropertyBag propertyBag, out object value) {
			// The bag is ignored, so the same string default is returned on every call.
			value = "1.0";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(Common.Properties.IPropertyBag propertyBag) {
			// IsMain equal to false hides the setting; validation in IsValid does not depend on
			// IsMain.
			if (base.TypedCompare(propertyBag, "IsMain", false) == 0) {
				return false;
			}

			return true;
		}

		#endregion

		#region IValidResolver Members

		public bool IsValid(Common.Properties.IPropertyBag propertyBag, object value) {
			// The null test runs first through the untyped Compare, so a null value is rejected
			// before TypedCompare compares it with a string.
			if (base.Compare(propertyBag, value, (object)null) == 0) {
				return false;
			}
			// Example: value 1.0 fails both equality tests and reaches return true; a value equal
			// to the empty string returns false here.
			if (base.TypedCompare(propertyBag, value, "") == 0) {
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
