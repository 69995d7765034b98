/*
 * Offers a choice between the names auto and manual, displayed as Automatic and Manual, with auto
 * as the default. IsVisible hides the setting when EnableNotifications compares equal to false.
 * The list and both name/value conversions work over the same m_values table through ResolverBase
 * helpers.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using CaldaTro.UI.Resources;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
	[ResolverCategory(ImageResourceName = GenexusVectorizedImages.GROUP_DEFINITION)]
	internal sealed class PATTERNiOSNotificationsRegistrationModeResolver : CaldaTro.Common.Resolvers.ResolverBase, Common.Properties.IDefaultResolver, Common.Properties.IVisibleResolver, Common.Properties.IValuesResolver {
		#region Static members

		// Defines the values that will be shown in a combo (name / display value)
		private static ValuesItem[] m_values = new ValuesItem[] {
 			new ValuesItem("auto", "Automatic"),
 			new ValuesItem("manual", "Manual")
 		};

		private static string[] m_dependencies = new string[] { "EnableNotifications" };

		#endregion

		#region IDefaultResolver Members

		public bool GetDefaultValue(Common.Properties.IPropertyBag propertyBag, out object value) {
			// The string auto matches the name of the first m_values entry, so the default is one
			// of the listed choices; changing either side alone would break that match.
			value = "auto";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(Common.Properties.IPropertyBag propertyBag) {
			// EnableNotifications equal to false hides the combo; any other value leaves it shown.
			if (base.TypedCompare(propertyBag, "EnableNotifications", false) == 0) {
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
