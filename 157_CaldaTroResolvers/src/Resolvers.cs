/*
 * Defines sealed property resolvers, each tied to one property, that supply a default value, a
 * fixed list of value/label pairs, and rules for validity, visibility or read-only state. Each
 * resolver keeps its choices in a static ValuesItem array and its dependency names in a static
 * string array, so all instances share them. GetValues passes that array through the resolver's
 * own IsValid, so the choices offered for a property bag follow the same rule that checks a
 * typed-in value. The rules read other properties from the bag through TypedCompare or
 * CompareFromContext and treat a result of 0 as a match.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Resolver for a width-scale property with 1x and 2x choices; it can be made read-only from
    /// context and never offers the UMPV entry.
    /// </summary>
    internal sealed class CSHARPAttWidthScaleResolver : CaldaTro.Resolvers.CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver, IReadOnlyResolver
    {
        /// <summary>
        /// Value/label pairs. IsValid rejects the UMPV entry, so GetValues leaves only "1" and "2".
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("UMPV", "Use Environment property value"), new ValuesItem("1", "1x"), new ValuesItem("2", "2x")};

        /// <summary>
        /// Name list returned by GetDependencies. The same static array is handed out each time, so
        /// a caller that writes into it changes it for every instance.
        /// </summary>
        private static string[] m_dependencies = new string[]{"Type"};
        /// <summary>
        /// Always supplies "1" (the 1x entry) and reports success without reading the bag.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "1";
            return true;
        }
        /// <summary>
        /// Read-only only when CompareFromContext returns 0 for IsStandardVariable against "-1".
        /// Any nonzero result leaves the property editable.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (this.CompareFromContext(propertyBag, "IsStandardVariable", "-1") == 0)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// Rejects only UMPV. "1", "2" and any other value pass, including one that is not in
        /// m_values.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (this.TypedCompare(propertyBag, value, "UMPV") == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Filters m_values through IsValid for this bag. Here that yields the 1x and 2x entries
        /// whatever the bag holds.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return CaldaTro.Common.Resolvers.ResolverBase.Where(m_values, delegate(ValuesItem v){return this.IsValid(propertyBag, v.Value);});
        }
        /// <summary>
        /// Lookup by name over m_values is done by the base class helper.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return this.GetValue(m_values, name);
        }
        /// <summary>
        /// Reverse lookup over the same array, also done by the base class.
        /// </summary>
        public string GetNameFromValue(object value)
        {
            return this.GetName(m_values, value);
        }
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }
        /// <summary>
        /// Returns the shared static array, not a copy.
        /// </summary>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
    /// <summary>
    /// Resolver with Enabled/Disabled choices that is hidden when IS_WEB_GEN matches true.
    /// </summary>
    internal sealed class CSHARPSUBFILE_ORDERResolver : CaldaTro.Resolvers.CSHARPResourceResolverBase, IValidResolver, IDefaultResolver, IValuesResolver, IVisibleResolver
    {
        /// <summary>
        /// Y/N pairs plus UMPV. IsValid rejects UMPV, so only Y and N are offered.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("UMPV", "Use Environment property value"), new ValuesItem("Y", "Enabled"), new ValuesItem("N", "Disabled")};

        /// <summary>
        /// Names IS_WEB_GEN, the property read by IsVisible.
        /// </summary>
        private static string[] m_dependencies = new string[]{"IS_WEB_GEN"};
        /// <summary>
        /// Always supplies "Y" (Enabled), whatever the bag holds.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Y";
            return true;
        }
        /// <summary>
        /// Compares IS_WEB_GEN with the boolean true, not a string. A result of 0 hides the
        /// property; any other result shows it.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rejects only UMPV.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (this.TypedCompare(propertyBag, value, "UMPV") == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Yields the Y and N entries for any bag.
        /// </summary>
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
    /// <summary>
    /// Implements only the default contract: it has no value list, no validation and no visibility
    /// rule.
    /// </summary>
    internal sealed class CSHARPWORKFILE_LINESResolver : CaldaTro.Resolvers.CSHARPResourceResolverBase, IDefaultResolver
    {
        /// <summary>
        /// The default is a boxed integer 10000, not a string as in the other resolvers here, so
        /// callers receive an int.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 10000;
            return true;
        }
        /// <summary>
        /// Returns null, not an empty array, to declare no dependencies. Callers must handle null.
        /// </summary>
        public string[] GetDependencies()
        {
            return null;
        }
    }
    /// <summary>
    /// Yes/No resolver that is shown only when IS_WEB_GEN matches true. The two datepicker
    /// resolvers below read its value by the name idUSE_WEB_DATEPICKER.
    /// </summary>
    internal sealed class CSHARPidUSE_WEB_DATEPICKERResolver : CaldaTro.Resolvers.CSHARPResourceResolverBase, IValidResolver, IDefaultResolver, IValuesResolver, IVisibleResolver
    {
        /// <summary>
        /// UMPV comes last here but is still removed by IsValid, leaving Yes and No.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Yes", "Yes"), new ValuesItem("No", "No"), new ValuesItem("UMPV", "Use Environment property value")};

        private static string[] m_dependencies = new string[]{"IS_WEB_GEN"};
        /// <summary>
        /// Always supplies "Yes".
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Yes";
            return true;
        }
        /// <summary>
        /// The != 0 test inverts the check in the Enabled/Disabled resolver above. This property is
        /// visible exactly when IS_WEB_GEN matches true.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rejects only UMPV.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (this.TypedCompare(propertyBag, value, "UMPV") == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Yields the Yes and No entries.
        /// </summary>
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
    /// <summary>
    /// Yes/No resolver gated by two other properties: the web-generation flag and the
    /// idUSE_WEB_DATEPICKER setting.
    /// </summary>
    internal sealed class CSHARPWNUM_DATEPICKERResolver : CaldaTro.Resolvers.CSHARPResourceResolverBase, IValidResolver, IDefaultResolver, IValuesResolver, IVisibleResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Yes", "Yes"), new ValuesItem("No", "No"), new ValuesItem("UMPV", "Use Environment property value")};

        /// <summary>
        /// Lists both names because IsVisible and IsValid read both.
        /// </summary>
        private static string[] m_dependencies = new string[]{"IS_WEB_GEN", "idUSE_WEB_DATEPICKER"};
        /// <summary>
        /// The default "No" passes IsValid in every context, so it always stays among the offered
        /// values.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "No";
            return true;
        }
        /// <summary>
        /// Two gates run in order: it is hidden unless IS_WEB_GEN matches true, then hidden if
        /// idUSE_WEB_DATEPICKER is "No". Example: IS_WEB_GEN true with the datepicker set to "Yes"
        /// shows it, and setting the datepicker to "No" hides it.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0)
            {
                return false;
            }
            if (this.TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks run in order and the first match returns false. With idUSE_WEB_DATEPICKER set to
        /// "No", "Yes" fails the first test. "UMPV" fails the second or third test whatever the
        /// datepicker setting is. "No" passes every test. So the offered list is Yes and No with
        /// the datepicker on, and only No when it is "No".
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (this.TypedCompare(propertyBag, value, "Yes") == 0 && this.TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
            {
                return false;
            }
            if (this.TypedCompare(propertyBag, value, "UMPV") == 0 && this.TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
            {
                return false;
            }
            if (this.TypedCompare(propertyBag, value, "UMPV") == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// The result depends on the bag through IsValid, so the list can shrink when
        /// idUSE_WEB_DATEPICKER changes.
        /// </summary>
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
    /// <summary>
    /// Sunday/Monday resolver with the same visibility gates and the same shape of validity rule as
    /// the resolver above.
    /// </summary>
    internal sealed class CSHARPFIRST_WD_DATEPICKERResolver : CaldaTro.Resolvers.CSHARPResourceResolverBase, IValidResolver, IDefaultResolver, IValuesResolver, IVisibleResolver
    {
        /// <summary>
        /// Two day choices plus UMPV. IsValid always removes UMPV.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Sunday", "Sunday"), new ValuesItem("Monday", "Monday"), new ValuesItem("UMPV", "Use Environment property value")};

        private static string[] m_dependencies = new string[]{"IS_WEB_GEN", "idUSE_WEB_DATEPICKER"};
        /// <summary>
        /// "Sunday" is never rejected, so this default stays valid even when the datepicker is set
        /// to "No".
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Sunday";
            return true;
        }
        /// <summary>
        /// The same two gates, in the same order, as the resolver above: IS_WEB_GEN must match
        /// true, then idUSE_WEB_DATEPICKER must not be "No".
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0)
            {
                return false;
            }
            if (this.TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Monday is rejected only when idUSE_WEB_DATEPICKER is "No". UMPV is rejected in every
        /// case and Sunday never. Example: with the datepicker set to "Yes" the list offers Sunday
        /// and Monday; with "No" it offers only Sunday.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (this.TypedCompare(propertyBag, value, "Monday") == 0 && this.TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
            {
                return false;
            }
            if (this.TypedCompare(propertyBag, value, "UMPV") == 0 && this.TypedCompare(propertyBag, "idUSE_WEB_DATEPICKER", "No") == 0)
            {
                return false;
            }
            if (this.TypedCompare(propertyBag, value, "UMPV") == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Returns one or two day entries depending on the datepicker setting in the bag.
        /// </summary>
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
    /// <summary>
    /// Resolver for the keys that leave a field. It has no visibility rule, and some choices are
    /// removed when IS_WEB_GEN matches true.
    /// </summary>
    internal sealed class CSHARPFIELD_EXITResolver : CaldaTro.Resolvers.CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
    {
        /// <summary>
        /// Seven value/label pairs with no UMPV entry. IsValid rejects fpw_comp in every case.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Tab", "Tab, Shift-Tab"), new ValuesItem("TabEnter", "Enter, Tab, Shift-Tab"), new ValuesItem("Only+", "'+' Key, Tab, Shift-Tab"), new ValuesItem("Enter", "Enter, Down Arrow, Up Arrow, Tab, Shift-Tab"), new ValuesItem("+", "'+' Key, Down Arrow, Up Arrow, Tab, Shift-Tab"), new ValuesItem("fpw_comp", "FoxPro 2.6 generator"), new ValuesItem("last_char", "Passing last char")};

        /// <summary>
        /// Names IS_WEB_GEN, the only property IsValid reads besides the value itself.
        /// </summary>
        private static string[] m_dependencies = new string[]{"IS_WEB_GEN"};
        /// <summary>
        /// "Tab" passes IsValid in every context, so the default is always among the offered
        /// values.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "Tab";
            return true;
        }
        /// <summary>
        /// Rejects fpw_comp unconditionally, and rejects Only+, Enter and + only when IS_WEB_GEN
        /// matches true. Example: with IS_WEB_GEN true the offered values are Tab, TabEnter and
        /// last_char; otherwise six entries remain, all but fpw_comp.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (this.TypedCompare(propertyBag, value, "fpw_comp") == 0)
            {
                return false;
            }
            if (this.TypedCompare(propertyBag, value, "Only+") == 0 && this.TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
            {
                return false;
            }
            if (this.TypedCompare(propertyBag, value, "Enter") == 0 && this.TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
            {
                return false;
            }
            if (this.TypedCompare(propertyBag, value, "+") == 0 && this.TypedCompare(propertyBag, "IS_WEB_GEN", true) == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Produces the three- or six-entry list traced above.
        /// </summary>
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
    /// <summary>
    /// Yes/No resolver whose default depends on IS_WEB_GEN. The three function-key resolvers below
    /// read its value to decide whether they are visible.
    /// </summary>
    internal sealed class CSHARPASSIGNED_FNC_KEYSResolver : CaldaTro.Resolvers.CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
    {
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Yes", "Yes"), new ValuesItem("No", "No"), new ValuesItem("UMPV", "Use Environment property value")};

        private static string[] m_dependencies = new string[]{"IS_WEB_GEN"};
        /// <summary>
        /// When IS_WEB_GEN does not match true, it supplies "Yes" and returns true. When it
        /// matches, it assigns "No" but returns false. C# requires the out value to be set on both
        /// paths, and the false return is what separates this case from the first.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (this.TypedCompare(propertyBag, "IS_WEB_GEN", true) != 0)
            {
                value = "Yes";
                return true;
            }
            value = "No";
            return false;
        }
        /// <summary>
        /// Rejects only UMPV.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (this.TypedCompare(propertyBag, value, "UMPV") == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Yields the Yes and No entries.
        /// </summary>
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
    /// <summary>
    /// Function-key resolver that is hidden when ASSIGNED_FNC_KEYS is "No". The three key resolvers
    /// here share this list and these rules and differ only in their default.
    /// </summary>
    internal sealed class CSHARPKEY_HELPResolver : CaldaTro.Resolvers.CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver, IVisibleResolver
    {
        /// <summary>
        /// 27 entries: N, 0, keys 1 to 24 (13 to 24 labelled as shifted F1 to F12), and UMPV.
        /// IsValid removes 0 and UMPV, so 25 are offered.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("N", "None"), new ValuesItem("0", "Disabled"), new ValuesItem("1", "F1"), new ValuesItem("2", "F2"), new ValuesItem("3", "F3"), new ValuesItem("4", "F4"), new ValuesItem("5", "F5"), new ValuesItem("6", "F6"), new ValuesItem("7", "F7"), new ValuesItem("8", "F8"), new ValuesItem("9", "F9"), new ValuesItem("10", "F10"), new ValuesItem("11", "F11"), new ValuesItem("12", "F12"), new ValuesItem("13", "F13 (Shift-F1)"), new ValuesItem("14", "F14 (Shift-F2)"), new ValuesItem("15", "F15 (Shift-F3)"), new ValuesItem("16", "F16 (Shift-F4)"), new ValuesItem("17", "F17 (Shift-F5)"), new ValuesItem("18", "F18 (Shift-F6)"), new ValuesItem("19", "F19 (Shift-F7)"), new ValuesItem("20", "F20 (Shift-F8)"), new ValuesItem("21", "F21 (Shift-F9)"), new ValuesItem("22", "F22 (Shift-F10)"), new ValuesItem("23", "F23 (Shift-F11)"), new ValuesItem("24", "F24 (Shift-F12)"), new ValuesItem("UMPV", "Use Environment property value")};

        /// <summary>
        /// Names ASSIGNED_FNC_KEYS, the property IsVisible reads.
        /// </summary>
        private static string[] m_dependencies = new string[]{"ASSIGNED_FNC_KEYS"};
        /// <summary>
        /// Supplies "1", the F1 entry.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "1";
            return true;
        }
        /// <summary>
        /// A match with "No" hides the property; any other value shows it.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "ASSIGNED_FNC_KEYS", "No") == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rejects UMPV and "0" (Disabled). "N" (None) passes, so None can be chosen but Disabled
        /// cannot.
        /// </summary>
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
        /// <summary>
        /// Yields 25 entries: N and keys 1 through 24.
        /// </summary>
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
	/// <summary>
	/// Same list, visibility rule and validity rule as the resolver above; only the default
	/// differs.
	/// </summary>
	internal sealed class CSHARPKEY_CHECKResolver : CaldaTro.Resolvers.CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver, IVisibleResolver
    {
        /// <summary>
        /// The same 27 entries as the resolver above. IsValid again removes 0 and UMPV.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("N", "None"), new ValuesItem("0", "Disabled"), new ValuesItem("1", "F1"), new ValuesItem("2", "F2"), new ValuesItem("3", "F3"), new ValuesItem("4", "F4"), new ValuesItem("5", "F5"), new ValuesItem("6", "F6"), new ValuesItem("7", "F7"), new ValuesItem("8", "F8"), new ValuesItem("9", "F9"), new ValuesItem("10", "F10"), new ValuesItem("11", "F11"), new ValuesItem("12", "F12"), new ValuesItem("13", "F13 (Shift-F1)"), new ValuesItem("14", "F14 (Shift-F2)"), new ValuesItem("15", "F15 (Shift-F3)"), new ValuesItem("16", "F16 (Shift-F4)"), new ValuesItem("17", "F17 (Shift-F5)"), new ValuesItem("18", "F18 (Shift-F6)"), new ValuesItem("19", "F19 (Shift-F7)"), new ValuesItem("20", "F20 (Shift-F8)"), new ValuesItem("21", "F21 (Shift-F9)"), new ValuesItem("22", "F22 (Shift-F10)"), new ValuesItem("23", "F23 (Shift-F11)"), new ValuesItem("24", "F24 (Shift-F12)"), new ValuesItem("UMPV", "Use Environment property value")};

        private static string[] m_dependencies = new string[]{"ASSIGNED_FNC_KEYS"};
		/// <summary>
		/// Supplies "2" (F2). This is distinct from the F1 and F3 defaults of the neighbouring key
		/// resolvers, so the three defaults do not collide.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "2";
			return true;
		}
        /// <summary>
        /// Hidden when ASSIGNED_FNC_KEYS matches "No".
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "ASSIGNED_FNC_KEYS", "No") == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rejects UMPV and "0"; "N" and keys 1 to 24 pass.
        /// </summary>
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
        /// <summary>
        /// Yields the 25 entries left after IsValid.
        /// </summary>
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
	/// <summary>
	/// Third function-key resolver, built the same way as the other two.
	/// </summary>
	internal sealed class CSHARPKEY_EXITResolver : CaldaTro.Resolvers.CSHARPResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver, IVisibleResolver
    {
        /// <summary>
        /// The same 27 entries, of which IsValid keeps 25.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("N", "None"), new ValuesItem("0", "Disabled"), new ValuesItem("1", "F1"), new ValuesItem("2", "F2"), new ValuesItem("3", "F3"), new ValuesItem("4", "F4"), new ValuesItem("5", "F5"), new ValuesItem("6", "F6"), new ValuesItem("7", "F7"), new ValuesItem("8", "F8"), new ValuesItem("9", "F9"), new ValuesItem("10", "F10"), new ValuesItem("11", "F11"), new ValuesItem("12", "F12"), new ValuesItem("13", "F13 (Shift-F1)"), new ValuesItem("14", "F14 (Shift-F2)"), new ValuesItem("15", "F15 (Shift-F3)"), new ValuesItem("16", "F16 (Shift-F4)"), new ValuesItem("17", "F17 (Shift-F5)"), new ValuesItem("18", "F18 (Shift-F6)"), new ValuesItem("19", "F19 (Shift-F7)"), new ValuesItem("20", "F20 (Shift-F8)"), new ValuesItem("21", "F21 (Shift-F9)"), new ValuesItem("22", "F22 (Shift-F10)"), new ValuesItem("23", "F23 (Shift-F11)"), new ValuesItem("24", "F24 (Shift-F12)"), new ValuesItem("UMPV", "Use Environment property value")};

        private static string[] m_dependencies = new string[]{"ASSIGNED_FNC_KEYS"};
		/// <summary>
		/// Supplies "3" (F3), the third distinct default among the key resolvers.
		/// </summary>
		public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
		{
			value = "3";
			return true;
		}
        /// <summary>
        /// Hidden when ASSIGNED_FNC_KEYS matches "No".
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "ASSIGNED_FNC_KEYS", "No") == 0)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Rejects UMPV and "0" (Disabled), and nothing else.
        /// </summary>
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
        /// <summary>
        /// Yields N and keys 1 through 24.
        /// </summary>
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
        /// <summary>
        /// Returns the shared array holding ASSIGNED_FNC_KEYS.
        /// </summary>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
