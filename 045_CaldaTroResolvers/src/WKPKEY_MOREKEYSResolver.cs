/*
 * Resolves a second function-key choice for a WKP object from the same string codes. "N" is None,
 * "0" is Disabled, "1" to "24" are F1 to F24, and "UMPV" is the environment property value and the
 * default. Visibility depends only on ASSIGNED_FNC_KEYS, which is hidden when it compares equal to
 * "No" and is the declared dependency. Values are offered unfiltered, and names map to codes
 * through the base's GetValue and GetName.
 */
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class WKPKEY_MOREKEYSResolver : WKPResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// The table is the same as the Enter-key resolver's. Codes 13 to 24 carry Shift labels,
		/// with code n as Shift-F(n-12); for example, "24" is F24 (Shift-F12).
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[] {
													   new ValuesItem("N","None"), 
													   new ValuesItem("0","Disabled"), 
													   new ValuesItem("1","F1"), 
													   new ValuesItem("2","F2"), 
													   new ValuesItem("3","F3"), 
													   new ValuesItem("4","F4"), 
													   new ValuesItem("5","F5"), 
													   new ValuesItem("6","F6"), 
													   new ValuesItem("7","F7"), 
													   new ValuesItem("8","F8"), 
													   new ValuesItem("9","F9"), 
													   new ValuesItem("10","F10"), 
													   new ValuesItem("11","F11"), 
													   new ValuesItem("12","F12"), 
													   new ValuesItem("13","F13 (Shift-F1)"), 
													   new ValuesItem("14","F14 (Shift-F2)"), 
													   new ValuesItem("15","F15 (Shift-F3)"), 
													   new ValuesItem("16","F16 (Shift-F4)"), 
													   new ValuesItem("17","F17 (Shift-F5)"), 
													   new ValuesItem("18","F18 (Shift-F6)"), 
													   new ValuesItem("19","F19 (Shift-F7)"), 
													   new ValuesItem("20","F20 (Shift-F8)"), 
													   new ValuesItem("21","F21 (Shift-F9)"), 
													   new ValuesItem("22","F22 (Shift-F10)"), 
													   new ValuesItem("23","F23 (Shift-F11)"), 
													   new ValuesItem("24","F24 (Shift-F12)"),
													   new ValuesItem("UMPV","Use Environment property value"), 
													   };
		/// <summary>
		/// The single property IsVisible reads; GetDependencies returns it.
		/// </summary>
		private static string[] m_dependencies = new string[] {"ASSIGNED_FNC_KEYS"};

		#region IDefaultResolver Members

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default is "UMPV", which appears in m_values, so GetNameFromValue can resolve
			// it.
			value = "UMPV";
			return true;
		}

		#endregion

		#region IVisibleResolver Members

		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Equality with "No" hides the property; every other outcome of the compare keeps it
			// shown.
			if (TypedCompare(propertyBag, "ASSIGNED_FNC_KEYS", "No") == 0)
				return false;
			return true;
		}
		#endregion

		#region IValuesResolver Members

		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// No filtering is done, so the None, Disabled and UMPV entries are all offered.
			return m_values;
		}

		public object GetValueFromName(String name)
		{
			return base.GetValue(m_values,name);
		}

		public String GetNameFromValue(object value)
		{
			return base.GetName(m_values,value);
		}
		#endregion

		#region INonExclusiveValuesResolver Members

		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IDependenciesResolver Members

		public string[] GetDependencies()
		{
			// This returns the static array itself, not a copy.
			return m_dependencies;
		}

		#endregion
	}
}
