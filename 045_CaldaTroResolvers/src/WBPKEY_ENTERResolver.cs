/*
 * Describes which function key acts as Enter, chosen from a fixed list. Visibility depends on
 * another property, ASSIGNED_FNC_KEYS, which is also the one entry returned by GetDependencies.
 * IsValid rejects the "0" entry, and GetValues reuses IsValid to filter the offered list. Name and
 * value conversion still search the full unfiltered array. The default is PropertyDefaults.UMPV.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class WBPKEY_ENTERResolver : WBPResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// Values are strings, not numbers: "1" to "24" name F1 to F24, with 13 to 24 shown as
        /// Shift-F1 to Shift-F12. "N" means none and "0" means disabled.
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
        /// Names the single property IsVisible reads; GetDependencies returns this same static
        /// array on every call.
        /// </summary>
        private static string[] m_dependencies = new string[] { KBObjectPropertyIds.ASSIGNED_FNC_KEYS };
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = PropertyDefaults.UMPV;
            return true;
        }

        #endregion
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A compare result of 0 means a match: when ASSIGNED_FNC_KEYS equals "No", the
            // property is hidden; any other result leaves it visible.
            if (this.TypedCompare(propertyBag, KBObjectPropertyIds.ASSIGNED_FNC_KEYS, "No") == 0)
            {
                return false;
            }
            return true;
        }

        #endregion
        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Only a value that compares equal to "0" is refused, so "N", "12" or "UMPV" all pass.
            if (this.TypedCompare(propertyBag, value, "0") == 0)
            {
                return false;
            }
            return true;
        }

        #endregion
        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Each item's Value goes through IsValid as the Where test, so the "0" (Disabled)
            // entry is filtered out of what is offered. GetValueFromName and GetNameFromValue
            // still search all of m_values, including "0".
            return Where(m_values, delegate(ValuesItem v)
            {
                return IsValid(propertyBag, v.Value);
            });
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
    }
}
