using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;
using System.Collections.Generic;
using System;

namespace CaldaTro.Resolvers
{
	internal sealed class KEY_HELPResolver : CaldaTro.Resolvers.SharedResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver, IVisibleResolver
	{
	    /// <summary>
	    /// Values are key numbers as strings: "1" to "24" map to F1 to F24, and 13 to 24 are
	    /// labelled as Shift plus F1 to F12. Defaults are "1", "2" and "3" for help, check and exit
	    /// respectively.
	    /// </summary>
	    private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("N", "None"), new ValuesItem("0", "Disabled"), new ValuesItem("1", "F1"), new ValuesItem("2", "F2"), new ValuesItem("3", "F3"), new ValuesItem("4", "F4"), new ValuesItem("5", "F5"), new ValuesItem("6", "F6"), new ValuesItem("7", "F7"), new ValuesItem("8", "F8"), new ValuesItem("9", "F9"), new ValuesItem("10", "F10"), new ValuesItem("11", "F11"), new ValuesItem("12", "F12"), new ValuesItem("13", "F13 (Shift-F1)"), new ValuesItem("14", "F14 (Shift-F2)"), new ValuesItem("15", "F15 (Shift-F3)"), new ValuesItem("16", "F16 (Shift-F4)"), new ValuesItem("17", "F17 (Shift-F5)"), new ValuesItem("18", "F18 (Shift-F6)"), new ValuesItem("19", "F19 (Shift-F7)"), new ValuesItem("20", "F20 (Shift-F8)"), new ValuesItem("21", "F21 (Shift-F9)"), new ValuesItem("22", "F22 (Shift-F10)"), new ValuesItem("23", "F23 (Shift-F11)"), new ValuesItem("24", "F24 (Shift-F12)"), new ValuesItem("UMPV", "Use Environment property value")};

	    private static string[] m_dependencies = new string[]{"ASSIGNED_FNC_KEYS"};
	    public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
	    {
	        // Defaults to F1. Nothing in this resolver checks whether the same key is already used
	        // by KEY_CHECK or KEY_EXIT.
	        value = "1";
	        return true;
	    }
	    public bool IsVisible(IPropertyBag propertyBag)
	    {
	        // KEY_HELP, KEY_CHECK and KEY_EXIT are hidden only when ASSIGNED_FNC_KEYS is exactly
	        // "No"; "Yes" or an unset value leaves them shown. That is why ASSIGNED_FNC_KEYS is
	        // the single dependency.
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
	        // "0" (label "Disabled") is kept in the list so stored values can still be mapped to a
	        // name, but it is never offered or accepted; "N" ("None") is the way to leave the key
	        // unassigned.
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
