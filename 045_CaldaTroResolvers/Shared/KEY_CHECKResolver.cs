using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class KEY_CHECKResolver : CaldaTro.Resolvers.SharedResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver, IVisibleResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("N", "None"), new ValuesItem("0", "Disabled"), new ValuesItem("1", "F1"), new ValuesItem("2", "F2"), new ValuesItem("3", "F3"), new ValuesItem("4", "F4"), new ValuesItem("5", "F5"), new ValuesItem("6", "F6"), new ValuesItem("7", "F7"), new ValuesItem("8", "F8"), new ValuesItem("9", "F9"), new ValuesItem("10", "F10"), new ValuesItem("11", "F11"), new ValuesItem("12", "F12"), new ValuesItem("13", "F13 (Shift-F1)"), new ValuesItem("14", "F14 (Shift-F2)"), new ValuesItem("15", "F15 (Shift-F3)"), new ValuesItem("16", "F16 (Shift-F4)"), new ValuesItem("17", "F17 (Shift-F5)"), new ValuesItem("18", "F18 (Shift-F6)"), new ValuesItem("19", "F19 (Shift-F7)"), new ValuesItem("20", "F20 (Shift-F8)"), new ValuesItem("21", "F21 (Shift-F9)"), new ValuesItem("22", "F22 (Shift-F10)"), new ValuesItem("23", "F23 (Shift-F11)"), new ValuesItem("24", "F24 (Shift-F12)"), new ValuesItem("UMPV", "Use Environment property value")};

        private static string[] m_dependencies = new string[]{"ASSIGNED_FNC_KEYS"};
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			// Defaults to F2 so it does not clash with KEY_HELP's F1 or KEY_EXIT's F3.
			value = "2";
			return true;
		}
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "ASSIGNED_FNC_KEYS", "No") == 0)
            {
                return false;
            }
            return true;
        }
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (this.TypedCompare(propertyBag, value, "UMPV") == 0)
            {
                return false;
            }
            if (this.TypedCompare(propertyBag, value, "0") == 0)
            {
                return false;
            }
            return true;
        }
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return CaldaTro.Common.Resolvers.ResolverBase.Where(m_values, delegate(ValuesItem v){return this.IsValid(propertyBag, v.Value);});
        }
        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }
        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
