/*
 * Describes a hidden function-key property with 27 choices, defaulting to "24". IsValid rejects
 * the "UMPV" and "0" entries, and GetValues filters the list through IsValid, so 25 are offered.
 * Name and value conversion still use the full array. IsVisible returns false and GetDependencies
 * returns null.
 */
using System;

using Jalnora.Common.Properties;
using CaldaTro.Common.Parts;
using CaldaTro.Common;
using CaldaTro.Common.Resolvers;
using static CaldaTro.Common.Properties;

using CaldaTro.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class VFPKEY_MOREKEYSResolver : VFPResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		// Valores 'Values':
		private static ValuesItem[] m_values = {
			new ValuesItem("N", "None"),
			new ValuesItem("0", "Disabled"),
			new ValuesItem("1", "F1"),
			new ValuesItem("2", "F2"),
			new ValuesItem("3", "F3"),
			new ValuesItem("4", "F4"),
			new ValuesItem("5", "F5"),
			new ValuesItem("6", "F6"),
			new ValuesItem("7", "F7"),
			new ValuesItem("8", "F8"),
			new ValuesItem("9", "F9"),
			new ValuesItem("10", "F10"),
			new ValuesItem("11", "F11"),
			new ValuesItem("12", "F12"),
			new ValuesItem("13", "F13 (Shift-F1)"),
			new ValuesItem("14", "F14 (Shift-F2)"),
			new ValuesItem("15", "F15 (Shift-F3)"),
			new ValuesItem("16", "F16 (Shift-F4)"),
			new ValuesItem("17", "F17 (Shift-F5)"),
			new ValuesItem("18", "F18 (Shift-F6)"),
			new ValuesItem("19", "F19 (Shift-F7)"),
			new ValuesItem("20", "F20 (Shift-F8)"),
			new ValuesItem("21", "F21 (Shift-F9)"),
			new ValuesItem("22", "F22 (Shift-F10)"),
			new ValuesItem("23", "F23 (Shift-F11)"),
			new ValuesItem("24", "F24 (Shift-F12)"),
			new ValuesItem("UMPV", "Use Environment property value")
		};

		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// The default "24" passes IsValid because it matches neither rejected value.
			value = "24";

			return true;
		}
		#endregion

		#region IVisibleResolver
		public bool IsVisible(IPropertyBag propertyBag)
		{

			// The bag is not consulted, so the property stays hidden for every bag.
			return false;
		}
		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// Each check compares the candidate value through the bag against one stored code, and
			// a zero result makes the value invalid. For example, "0" differs from "UMPV" but
			// matches "0", so the method returns false.
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;
			if (TypedCompare(propertyBag, value, "0") == 0)
				return false;

			return true;
		}
		#endregion

		#region IValuesResolver
		public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(Jalnora.Common.Properties.IPropertyBag propertyBag)
		{
			// Filtering with IsValid per entry keeps this list and IsValid in agreement.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}
		public object GetValueFromName(string name)
		{
			// This lookup uses the unfiltered m_values, so the names of rejected entries still
			// convert.
			return GetValue(m_values, name);
		}
		public string GetNameFromValue(object value)
		{
			return GetName(m_values, value);
		}
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IResolver
		public string[] GetDependencies()
		{
			return null;
		}
		#endregion


	}
}
