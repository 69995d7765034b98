/*
 * All function-key resolvers share the static value list and the dependency array; only the
 * default passed to the constructor differs per instance. GetValues filters the list through
 * IsValid with the caller's bag, while the mappings between names and values work on the full
 * list.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	/// <summary>
	/// A function key bound to an action (KEY_CANCEL, KEY_HELP …): the key number kept as a string, one
	/// of the ValuesItem values below, shown unless ASSIGNED_FNC_KEYS is "No"; each key's resolver
	/// gives its own default.
	/// </summary>
	internal abstract class FunctionKeyResolver : SharedResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver Members
		private readonly string m_DefaultKey;

		/// <summary>
		/// The key is stored as given and not checked against m_values; for example, a subclass
		/// that passes "1" defaults to F1.
		/// </summary>
		protected FunctionKeyResolver(string defaultKey)
		{
			m_DefaultKey = defaultKey;
		}

		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = m_DefaultKey;
			return true;
		}
		#endregion

		#region IVisibleResolver Members
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// Only a match with "No" hides the keys; any other setting leaves them visible.
			if (TypedCompare(propertyBag, "ASSIGNED_FNC_KEYS", "No") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IValidResolver Members
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			if (TypedCompare(propertyBag, value, "UMPV") == 0)
			{
				return false;
			}
			// "0" (Disabled) is refused as a choice, so the list offers "N" and "1" through "24";
			// GetNameFromValue still maps a stored "0" to "Disabled".
			if (TypedCompare(propertyBag, value, "0") == 0)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region IValuesResolver Members
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
		}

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
		#endregion

		#region IDependencyResolver Members
		public string[] GetDependencies()
		{
			return m_dependencies;
		}
		#endregion

		#region Private Members
		/// <summary>
		/// Values 13 to 24 name the shifted keys: for example, "17" maps to "F17 (Shift-F5)", since
		/// 17 - 12 = 5.
		/// </summary>
		private static ValuesItem[] m_values = new ValuesItem[]
		{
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
			new ValuesItem("UMPV", "Use Environment property value"),
		};

		/// <summary>
		/// ASSIGNED_FNC_KEYS, the only entry, is the property that IsVisible reads.
		/// </summary>
		private static string[] m_dependencies = new string[]
		{
			"ASSIGNED_FNC_KEYS",
		};
		#endregion
	}
}
