/*
 * Describes a function-key property that is always hidden and defaults to "24", the F24
 * (Shift-F12) entry. Its table and validity rules match the key-enter resolver. IsValid rejects
 * "UMPV" and "0", GetValues filters the table through IsValid, and name/value lookups search the
 * full table. No dependencies are declared, and IsVisible reads nothing from the bag.
 */
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;


namespace CaldaTro.Resolvers
{
	internal sealed class CSHARPKEY_MOREKEYSResolver : CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver, IResolver
	{
		/// <summary>
		/// Holds 27 entries; the shifted keys F13 to F24 use codes 13 to 24.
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

		#region IDefaultResolver implementation
		/// <summary>
		/// Code "24" maps to the display name "F24 (Shift-F12)" and passes IsValid.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "24";
			return true;
		}
		#endregion
		#region IVisibleResolver Members

		/// <summary>
		/// Ignores the bag, so the property stays hidden whatever its value or other settings.
		/// </summary>
		public bool IsVisible(IPropertyBag propertyBag)
		{
			return false;
		}
		#endregion

		#region IValidResolver Members
		/// <summary>
		/// Only "UMPV" and "0" fail; the other 25 of the 27 entries, including the default, pass.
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
			// Rebuilt on each call with the propertyBag captured by the lambda, and yields 25
			// items for this table.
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
			return null;
		}
		#endregion
	}
}
