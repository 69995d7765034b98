/*
 * Offers a two-choice setting with stored names WinPhoneBaseStyleDark and WinPhoneBaseStyleLight,
 * displayed as Dark and Light, and defaults to the Dark name. IsVisible hides the setting when
 * IsMain compares equal to false. The list and both conversions read the same m_values table, so
 * they stay consistent only while the default string matches an entry name.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.UI.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	// Manages visibility of controltype
	[ResolverCategory(ImageResourceName = GenexusVectorizedImages.GROUP_DEFINITION)]
	internal sealed class PATTERNWinPhoneBaseStyleResolver : CaldaTro.Common.Resolvers.ResolverBase, Common.Properties.IDefaultResolver, Common.Properties.IVisibleResolver, Common.Properties.IValuesResolver {
		#region Static members

		// Defines the values that will be shown in a combo (name / display value)
		private static ValuesItem[] m_values = new ValuesItem[] {
 			new ValuesItem("WinPhoneBaseStyleDark", "Dark"),
 			new ValuesItem("WinPhoneBaseStyleLight", "Light")
 		};

		private static string[] m_dependencies = new string[] { "IsMain" };

		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(Common.Properties.IPropertyBag propertyBag, out object value) {
			// This string matches the first argument of the Dark entry in m_values, so the default
			// is one of the listed choices.
			value = "WinPhoneBaseStyleDark";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(Common.Properties.IPropertyBag propertyBag) {
			// IsMain equal to false hides the combo; any other IsMain value leaves it shown.
			if (base.TypedCompare(propertyBag, "IsMain", false) == 0) {
				return false;
			}

			return true;
		}

		#endregion

		#region IValuesResolver Members

		public System.Collections.Generic.IEnumerable<Jalnora.Common.Properties.ValuesItem> GetValues(Common.Properties.IPropertyBag propertyBag) {
			// The same two items are returned for every bag, so the choices never depend on other
			// properties.
			return m_values;
		}

		public object GetValueFromName(string name) {
			// Conversion is delegated to ResolverBase over m_values, so a new ValuesItem added
			// there is picked up here and in GetNameFromValue without further changes.
			return base.GetValue(m_values, name);
		}

		public string GetNameFromValue(object value) {
			return base.GetName(m_values, value);
		}

		public bool GetNonExclusiveValuesSupported() {
			// Returning false reports no support for non-exclusive values over the m_values
			// choices.
			return false;
		}

		#endregion

		#region IResolver Members

		public string[] GetDependencies() {
			return m_dependencies;
		}

		#endregion
		
	}
}
