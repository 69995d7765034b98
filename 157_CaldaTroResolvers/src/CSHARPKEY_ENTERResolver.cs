/*
 * Lets one action be bound to a function key from F1 to F24, or left unassigned with the default
 * "N". The property is hidden when ASSIGNED_FNC_KEYS is "No", and that name is its only
 * dependency. IsValid rejects the "UMPV" and "0" codes. GetValues reuses IsValid as a filter, so
 * the dialog list omits those codes while name/value lookups still cover the full table.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPKEY_ENTERResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// Codes 13 to 24 are the shifted keys: 13 displays as F13 (Shift-F1) and 24 as F24
		/// (Shift-F12). Lookups by name or value search this whole array, including entries that
		/// GetValues filters out.
		/// </summary>
		private static ValuesItem[] m_values = 
			{
                new ValuesItem("N", "None"),
                new ValuesItem("0", "Disabled"),
                new ValuesItem("1",  "F1" ),
                new ValuesItem("2",  "F2" ),
                new ValuesItem("3",  "F3" ),
                new ValuesItem("4",  "F4" ),
                new ValuesItem("5",  "F5" ),
                new ValuesItem("6",  "F6" ),
                new ValuesItem("7",  "F7" ),
                new ValuesItem("8",  "F8" ),
                new ValuesItem("9",  "F9" ),
                new ValuesItem("10", "F10"),
                new ValuesItem("11", "F11"),
                new ValuesItem("12", "F12"),
                new ValuesItem("13", "F13 (Shift-F1)" ),
                new ValuesItem("14", "F14 (Shift-F2)" ),
                new ValuesItem("15", "F15 (Shift-F3)" ),
                new ValuesItem("16", "F16 (Shift-F4)" ),
                new ValuesItem("17", "F17 (Shift-F5)" ),
                new ValuesItem("18", "F18 (Shift-F6)" ),
                new ValuesItem("19", "F19 (Shift-F7)" ),
                new ValuesItem("20", "F20 (Shift-F8)" ),
                new ValuesItem("21", "F21 (Shift-F9)" ),
                new ValuesItem("22", "F22 (Shift-F10)"),
                new ValuesItem("23", "F23 (Shift-F11)"),
                new ValuesItem("24", "F24 (Shift-F12)"),
                new ValuesItem("UMPV",	"Use Environment property value")
			};

		//These dependencies indicate that the current resolver should be refreshed whenever a depedency property is changed in the dialog

		private static string[] m_dependencies = { "ASSIGNED_FNC_KEYS" };

		#region IDefaultResolver implementation
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Must be a code that IsValid accepts, so that the default also appears in the
			// filtered list.
			value = "N";
			return true;
		}
		#endregion
		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			//--- Visible when ASSIGNED_FNC_KEYS != No

			if (0 == TypedCompare(propertyBag, "ASSIGNED_FNC_KEYS", "No")) { return false; }

			return true;
		}
		#endregion
		#region IValidResolver Members
		/// <summary>
		/// Of the 27 table entries, only "UMPV" and "0" fail, which leaves 25 for the list.
		/// </summary>
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			//--- Not valid when value == "UMPV" (Using Environment Property Value).

			if (0 == TypedCompare(propertyBag, value, "UMPV"))
			{
				return false;
			}

			//--- Not valid when value == "0" (Disabled).

			if (0 == TypedCompare(propertyBag, value, "0")) { return false; }

			return true;
		}
		#endregion
		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Filters on each entry's Value at every call, so for this table the result is "N"
			// plus codes 1 to 24.
			return Where(m_values, v => IsValid(propertyBag, v.Value));
		}
		#endregion
		#region IResolver Members
		public object GetValueFromName(string name)
		{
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
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion
	}
}
