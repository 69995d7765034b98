/*
 * Resolves a function-key assignment chosen from a 27-entry table of None, Disabled, F1 to F24 and
 * UMPV. GetValues runs each entry through IsValid, which rejects UMPV and the Disabled value 0,
 * leaving 25 choices. The property is hidden when ASSIGNED_FNC_KEYS compares equal to No, and that
 * name is also the one dependency reported. The default is 6, the F6 entry.
 */
using CaldaTro.Common.Resolvers;
using CaldaTro.Common;
using Jalnora.Common.Collections;
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Helpers.Reflection;
using Jalnora.Common.Helpers.Resources;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class KEY_INSERTResolver : SharedResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
	{
		#region IDefaultResolver
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = @"6";
			return true;
		}
		#endregion

		#region IVisibleResolver
		public bool IsVisible(IPropertyBag propertyBag)
		{
			// A comparison result of 0 means a match and hides the property; any other result
			// keeps it visible.
			if (this.TypedCompare(propertyBag, "ASSIGNED_FNC_KEYS", "No") == 0)
				return false;
			return true;
		}
		#endregion

		#region IValidResolver
		public bool IsValid(IPropertyBag propertyBag, object value)
		{
			// There are two rejections, UMPV and 0. N (None) stays valid, so a key can be left
			// unassigned but cannot be set to Disabled from the listed choices.
			if (this.TypedCompare(propertyBag, value, "UMPV") == 0)
				return false;
			if (this.TypedCompare(propertyBag, value, "0") == 0)
				return false;
			return true;
		}
		#endregion

		#region static metadata
		/// <summary>
		/// Values 13 to 24 carry labels for the shifted F1 to F12. The plain number string, not the
		/// label, is what the default and the comparisons use.
		/// </summary>
		private static ValuesItem[] m_values = 
		{
			new ValuesItem(@"N", @"None"), 
			new ValuesItem(@"0", @"Disabled"), 
			new ValuesItem(@"1", @"F1"), 
			new ValuesItem(@"2", @"F2"), 
			new ValuesItem(@"3", @"F3"), 
			new ValuesItem(@"4", @"F4"), 
			new ValuesItem(@"5", @"F5"), 
			new ValuesItem(@"6", @"F6"), 
			new ValuesItem(@"7", @"F7"), 
			new ValuesItem(@"8", @"F8"), 
			new ValuesItem(@"9", @"F9"), 
			new ValuesItem(@"10", @"F10"), 
			new ValuesItem(@"11", @"F11"), 
			new ValuesItem(@"12", @"F12"), 
			new ValuesItem(@"13", @"F13 (Shift-F1)"), 
			new ValuesItem(@"14", @"F14 (Shift-F2)"), 
			new ValuesItem(@"15", @"F15 (Shift-F3)"), 
			new ValuesItem(@"16", @"F16 (Shift-F4)"), 
			new ValuesItem(@"17", @"F17 (Shift-F5)"), 
			new ValuesItem(@"18", @"F18 (Shift-F6)"), 
			new ValuesItem(@"19", @"F19 (Shift-F7)"), 
			new ValuesItem(@"20", @"F20 (Shift-F8)"), 
			new ValuesItem(@"21", @"F21 (Shift-F9)"), 
			new ValuesItem(@"22", @"F22 (Shift-F10)"), 
			new ValuesItem(@"23", @"F23 (Shift-F11)"), 
			new ValuesItem(@"24", @"F24 (Shift-F12)"), 
			new ValuesItem(@"UMPV", @"Use Environment property value")

		};
		#endregion

		#region IValuesResolver
		public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
		{
			// Yields N and then 1 to 24 in table order.
			return Where(m_values, delegate (ValuesItem v) { return this.IsValid(propertyBag, v.Value); });
		}
		#endregion

		#region IAttributeResolver
		public object GetValueFromName(string name)
		{
			// Searches all 27 entries, so the names of filtered items such as Disabled still map
			// back to their values.
			return this.GetValue(m_values, name);
		}
		#endregion

		#region IPropertyValueResolver
		public string GetNameFromValue(object value)
		{
			return this.GetName(m_values, value);
		}
		#endregion

		#region IValuesResolver
		public bool GetNonExclusiveValuesSupported()
		{
			return false;
		}
		#endregion

		#region IDependencyResolver
		public string[] GetDependencies()
		{
			// This is the name IsVisible compares against No.
			return m_dependencies;
		}
		readonly static string[] m_dependencies = new string[]{"ASSIGNED_FNC_KEYS"};
		#endregion
	}
}
