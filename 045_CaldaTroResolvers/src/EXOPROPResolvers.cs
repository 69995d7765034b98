/*
 * Resolvers for the properties of a form control definition, one class per property. Each class
 * reads other properties from the IPropertyBag through the inherited TypedCompare helpers, which
 * these rules treat as a match when they return 0, and from those readings decides the property's
 * default, visibility, applicability, validity and offered values. Properties build on each other:
 * ControlType selects which DataSourceFrom choices are valid, and DataSourceFrom, EditAutocomplete
 * and InputType in turn decide which item, provider and sort properties apply. Each class returns,
 * through GetDependencies, a static array of the other property names its rules are tied to.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;

using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// Resolves ControlType, the numeric kind of control, and offers the codes in m_values filtered
    /// by IsValid.
    /// </summary>
    internal sealed class EXOPROPControlTypeResolver : EXOPROPResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        /// <summary>
        /// The default value is 2 on both paths. The returned flag is true only when isVariable,
        /// read through TypedCompareFromContext, matches true.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
        	if(TypedCompareFromContext<bool>(propertyBag, "isVariable" ,true)==0 ){
        	 value =2; return true;}
        	value = 2; return false;
        }

        /// <summary>
        /// Hidden whenever UserMode is anything other than 1, and also hidden when FormType matches
        /// "Text". The same two-part test is repeated in most IsVisible methods below.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
        	if(TypedCompare<int>(propertyBag, "UserMode", 1)!=0 ||TypedCompareFromContext<string>(propertyBag, "FormType", "Text")==0 ){ return false;}
        	return true;
        }

        /// <summary>
        /// Rejects only one combination: the value 2 while IsEnumerated is true. Every other code
        /// passes, whatever IsEnumerated holds.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
        	if(TypedCompare<int>(propertyBag, value ,2)==0 && TypedCompare<bool>(propertyBag, "IsEnumerated" ,true)==0 ){ return false;}
        	return true;
        }

        /// <summary>
        /// Applicability depends only on UserMode being 1. The isVariable and FormType readings
        /// used elsewhere in this class play no part here.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
        	if( TypedCompare<int>(propertyBag, "UserMode", 1)==0 ){ return true;}
        	return false;
        }

        /// <summary>
        /// Shared, static code-to-name table. The codes are not contiguous (5 and 8 to 19 are
        /// absent), so a code must be looked up here, not used as an index.
        /// </summary>
        static private ValuesItem[] m_values = new ValuesItem[]{ new ValuesItem(0,"Combo Box"), new ValuesItem(1,"Radio Button"), new ValuesItem(2,"Edit"), new ValuesItem(3,"Check Box"), new ValuesItem(4,"Dynamic Combo Box"), new ValuesItem(6,"List Box"), new ValuesItem(7,"Dynamic List Box"), new ValuesItem(20,"Image")};
        /// <summary>
        /// Filters the table through IsValid. Example: with IsEnumerated true, the entry with value
        /// 2 is dropped and 7 of the 8 entries are returned; with IsEnumerated false, all 8 come
        /// back.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
        return ResolverBase.Where(m_values, (ValuesItem v) =>
            {
                // Passing each item's Value to IsValid keeps the offered list and the validation
                // rule in step, so a change to IsValid also changes what GetValues offers.
                return this.IsValid(propertyBag, v.Value);
            });
        }

        /// <summary>
        /// Name-to-value and value-to-name lookups both go through the same m_values table via the
        /// base helpers.
        /// </summary>
        public object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(object value)
        {
            return GetName(m_values, value);
        }
        /// <summary>
        /// Returning false means only one value is chosen at a time, never a combination of flags.
        /// </summary>
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        public string[] GetDependencies()
        {
        	return m_dependencies;
        }

        static private string[] m_dependencies = new String[]{"UserMode","AttID","IsEnumerated","IDEnumDefinedValues"};
    }

    /// <summary>
    /// Handles only the visibility of IsUserControl. Both branches of its IsVisible return false,
    /// so the result does not vary with UserMode or FormType.
    /// </summary>
    internal sealed class EXOPROPIsUserControlResolver : EXOPROPResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode" };
    }

    /// <summary>
    /// Same visibility logic as the previous class, applied to IsUserControlWithFixedValues.
    /// </summary>
    internal sealed class EXOPROPIsUserControlWithFixedValuesResolver : EXOPROPResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode" };
    }

    /// <summary>
    /// Same visibility logic, applied to IsUserControlWithDynamicValues.
    /// </summary>
    internal sealed class EXOPROPIsUserControlWithDynamicValuesResolver : EXOPROPResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode" };
    }

    /// <summary>
    /// Same visibility logic, applied to IsUserControlWithCustomValues.
    /// </summary>
    internal sealed class EXOPROPIsUserControlWithCustomValuesResolver : EXOPROPResourceResolverBase, IVisibleResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode" };
    }

    /// <summary>
    /// Resolves DataSourceFrom, the string that says where a control's items come from: "Values",
    /// "Attributes" or "DataProvider". Downstream resolvers in this file test this string.
    /// </summary>
    internal sealed class EXOPROPDataSourceFromResolver : EXOPROPResourceResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        /// <summary>
        /// For ControlType 4 or 7 the default is "Attributes" and the flag is true. Otherwise
        /// "Values" is supplied but the flag is false.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompare<int>(propertyBag, "ControlType", 4) == 0 || TypedCompare<int>(propertyBag, "ControlType", 7) == 0)
            { value = "Attributes"; return true; }
            value = "Values"; return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        /// <summary>
        /// Null and empty strings are always rejected. The remaining checks depend on which source
        /// is chosen and on the control kind.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
            { return false; }
            if (TypedCompare<string>(propertyBag, value, string.Empty) == 0)
            { return false; }
            // "Attributes" and "DataProvider" are rejected when IsUserControlWithDynamicValues is
            // false and ControlType is neither 4 nor 7. Example: ControlType 0 with dynamic values
            // off leaves at most "Values".
            if (TypedCompare<string>(propertyBag, value, "Attributes") == 0 && TypedCompare<bool>(propertyBag, "IsUserControlWithDynamicValues", false) == 0 && TypedCompare<int>(propertyBag, "ControlType", 4) != 0 && TypedCompare<int>(propertyBag, "ControlType", 7) != 0)
            { return false; }
            if (TypedCompare<string>(propertyBag, value, "DataProvider") == 0 && TypedCompare<bool>(propertyBag, "IsUserControlWithDynamicValues", false) == 0 && TypedCompare<int>(propertyBag, "ControlType", 4) != 0 && TypedCompare<int>(propertyBag, "ControlType", 7) != 0)
            { return false; }
            // "Values" is rejected when fixed values are off, or when ControlType is 4 or 7.
            // Example: ControlType 4 offers only "Attributes" and "DataProvider".
            if (TypedCompare<string>(propertyBag, value, "Values") == 0)
            {
                if (TypedCompare<bool>(propertyBag, "IsUserControlWithFixedValues", false) == 0 || TypedCompare<int>(propertyBag, "ControlType", 4) == 0 || TypedCompare<int>(propertyBag, "ControlType", 7) == 0)
                { return false; }
            }
            return true;
        }

        /// <summary>
        /// Applies in user mode 1 when the control uses fixed or dynamic user values, or when
        /// ControlType is 4 or 7. The UserMode test is nested so that it is checked only after one
        /// of those conditions holds.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare<bool>(propertyBag, "IsUserControlWithFixedValues", true) == 0 || TypedCompare<bool>(propertyBag, "IsUserControlWithDynamicValues", true) == 0 || TypedCompare<int>(propertyBag, "ControlType", 4) == 0 || TypedCompare<int>(propertyBag, "ControlType", 7) == 0)
            {
                if (TypedCompare<int>(propertyBag, "UserMode", 1) == 0)
                { return true; }
            }
            return false;
        }

        /// <summary>
        /// The stored value and the display name differ only for "DataProvider", shown as "Data
        /// Provider", so GetNameFromValue and GetValueFromName do not return the same text for that
        /// entry.
        /// </summary>
        static private ValuesItem[] m_values = new ValuesItem[] { new ValuesItem("Values", "Values"), new ValuesItem("Attributes", "Attributes"), new ValuesItem("DataProvider", "Data Provider") };
        /// <summary>
        /// The filtered list can be empty. Example: ControlType 0 with both user-value flags false
        /// fails all three IsValid checks, so nothing is offered.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return ResolverBase.Where(m_values, (ValuesItem v) =>
                {
                    return this.IsValid(propertyBag, v.Value);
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "IsUserControlWithFixedValues", "IsUserControlWithDynamicValues", "ControlType" };
    }

    /// <summary>
    /// Resolves the DataProvider property, which is relevant only when DataSourceFrom selects
    /// "DataProvider".
    /// </summary>
    internal sealed class EXOPROPDataProviderResolver : EXOPROPResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        /// <summary>
        /// Rejects a value only when Compare against null matches. Any other value is accepted
        /// without a type check.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
            { return false; }
            if (Compare(propertyBag, value, null) == 0)
            { return false; }
            return true;
        }

        /// <summary>
        /// Requires an exact "DataProvider" match on DataSourceFrom together with UserMode 1. The
        /// control kind is not consulted here.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare<string>(propertyBag, "DataSourceFrom", "DataProvider") == 0 && TypedCompare<int>(propertyBag, "UserMode", 1) == 0)
            { return true; }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "DataSourceFrom" };
    }

    /// <summary>
    /// The provider's parameters follow the same visibility and applicability rules as DataProvider
    /// itself.
    /// </summary>
    internal sealed class EXOPROPDataProviderParametersResolver : EXOPROPResourceResolverBase, IVisibleResolver, IApplyResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare<string>(propertyBag, "DataSourceFrom", "DataProvider") == 0 && TypedCompare<int>(propertyBag, "UserMode", 1) == 0)
            { return true; }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "DataSourceFrom" };
    }

    /// <summary>
    /// Resolves ControlValues, the fixed list of items a control offers.
    /// </summary>
    internal sealed class EXOPROPControlValuesResolver : EXOPROPResourceResolverBase, IReadOnlyResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// Read-only exactly when IsEnumerated matches true.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare<bool>(propertyBag, "IsEnumerated", true) == 0)
            { return true; }
            return false;
        }

        /// <summary>
        /// After the common UserMode and FormType test, two further cases hide the property. One is
        /// a user control without fixed values. The other is a fixed-values user control whose
        /// DataSourceFrom is anything but "Values".
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            if (TypedCompare<bool>(propertyBag, "IsUserControlWithFixedValues", false) == 0 && TypedCompare<bool>(propertyBag, "IsUserControl", true) == 0)
            { return false; }
            if (TypedCompare<bool>(propertyBag, "IsUserControlWithFixedValues", true) == 0 && TypedCompare<string>(propertyBag, "DataSourceFrom", "Values") != 0)
            { return false; }
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Because && binds tighter than ||, this reads as (ControlType 0, 6 or 1, and UserMode
            // 1, and AttType not 7) or IsUserControl. So IsUserControl true alone makes the
            // property applicable, with no UserMode or AttType check.
            if ((TypedCompare<int>(propertyBag, "ControlType", 0) == 0 || TypedCompare<int>(propertyBag, "ControlType", 6) == 0 || TypedCompare<int>(propertyBag, "ControlType", 1) == 0) && (TypedCompare<int>(propertyBag, "UserMode", 1) == 0 && TypedCompareFromContext<int>(propertyBag, "AttType", 7) != 0) || TypedCompare<bool>(propertyBag, "IsUserControl", true) == 0)
            { return true; }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "ControlType", "IsUserControl", "IsUserControlWithFixedValues", "DataSourceFrom", "IsEnumerated" };
    }

    /// <summary>
    /// Resolves InputType for edit controls, with the codes 0 "Values" and 1 "Descriptions".
    /// </summary>
    internal sealed class EXOPROPInputTypeResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        /// <summary>
        /// The default is 0 on both paths. The flag is true only when isVariable matches true.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompareFromContext<bool>(propertyBag, "isVariable", true) == 0)
            { value = 0; return true; }
            value = 0; return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Applies only to ControlType 2 outside user controls, in user mode 1, and only when
            // idATTISFORMULA, read through TypedCompareFromContext, does not match true.
            if (TypedCompare<int>(propertyBag, "ControlType", 2) == 0 && TypedCompareFromContext<bool>(propertyBag, "idATTISFORMULA", true) != 0 && TypedCompare<int>(propertyBag, "UserMode", 1) == 0 && TypedCompare<bool>(propertyBag, "IsUserControl", false) == 0)
            { return true; }
            return false;
        }

        static private ValuesItem[] m_values = new ValuesItem[] { new ValuesItem(0, "Values"), new ValuesItem(1, "Descriptions") };
        /// <summary>
        /// There is no IsValid here, so the full table is returned regardless of the property bag.
        /// </summary>
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "AttID", "ControlType", "IsUserControl" };
    }

    /// <summary>
    /// Resolves EditAutocomplete for edit controls, with codes 0 "No", 1 "OnRequest" and 2
    /// "Incremental". A non-zero value enables the autocomplete-related resolvers further down.
    /// </summary>
    internal sealed class EXOPROPEditAutocompleteResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver, IValuesResolver
    {
        /// <summary>
        /// Returns 0 with the flag true unconditionally, so autocomplete starts off as "No".
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 0; return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        /// <summary>
        /// Uses the same applicability test as InputType: an edit control (ControlType 2), not a
        /// formula, user mode 1, and not a user control.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "ControlType", 2) == 0 && TypedCompareFromContext<bool>(propertyBag, "idATTISFORMULA", true) != 0 && TypedCompare<int>(propertyBag, "UserMode", 1) == 0 && TypedCompare<bool>(propertyBag, "IsUserControl", false) == 0)
            { return true; }
            return false;
        }

        static private ValuesItem[] m_values = new ValuesItem[] { new ValuesItem(0, "No"), new ValuesItem(1, "OnRequest"), new ValuesItem(2, "Incremental") };
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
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

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "AttID", "InputType", "ControlItemDescription", "ControlType", "IsUserControl" };
    }

    /// <summary>
    /// Resolves ControlItemValues, the field that supplies item values when items come from
    /// attributes or from an autocompleting edit.
    /// </summary>
    internal sealed class EXOPROPControlItemValuesResolver : EXOPROPResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
            { return false; }
            if (Compare(propertyBag, value, null) == 0)
            { return false; }
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // && binds tighter than ||. It applies when (DataSourceFrom is "Attributes" and the
            // control is dynamic, 4 or 7), or when (ControlType is 2 and EditAutocomplete or
            // InputType is non-zero). UserMode 1 is then required. Example: ControlType 2 with
            // InputType 1 qualifies even with EditAutocomplete 0.
            if (TypedCompare<string>(propertyBag, "DataSourceFrom", "Attributes") == 0 && (TypedCompare<bool>(propertyBag, "IsUserControlWithDynamicValues", true) == 0 || TypedCompare<int>(propertyBag, "ControlType", 4) == 0 || TypedCompare<int>(propertyBag, "ControlType", 7) == 0) || TypedCompare<int>(propertyBag, "ControlType", 2) == 0 && (TypedCompare<int>(propertyBag, "EditAutocomplete", 0) != 0 || TypedCompare<int>(propertyBag, "InputType", 0) != 0))
            {
                if (TypedCompare<int>(propertyBag, "UserMode", 1) == 0)
                { return true; }
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "DataSourceFrom", "IsUserControlWithDynamicValues", "ControlType", "EditAutocomplete", "InputType" };
    }

    /// <summary>
    /// Resolves the field specifier for item values when a data provider supplies the items.
    /// </summary>
    internal sealed class EXOPROPDPItemValuesFieldSpecifierResolver : EXOPROPResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        /// <summary>
        /// Null and empty strings are rejected; any other value passes.
        /// </summary>
        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
            { return false; }
            if (TypedCompare<string>(propertyBag, value, string.Empty) == 0)
            { return false; }
            return true;
        }

        /// <summary>
        /// Three nested gates, each required in turn: DataSourceFrom is "DataProvider", then the
        /// control is dynamic or ControlType 4 or 7, then UserMode is 1. Without the middle gate, a
        /// fixed-value control set to "DataProvider" would qualify.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare<string>(propertyBag, "DataSourceFrom", "DataProvider") == 0)
            {
                if (TypedCompare<bool>(propertyBag, "IsUserControlWithDynamicValues", true) == 0 || TypedCompare<int>(propertyBag, "ControlType", 4) == 0 || TypedCompare<int>(propertyBag, "ControlType", 7) == 0)
                {
                    if (TypedCompare<int>(propertyBag, "UserMode", 1) == 0)
                    { return true; }
                }
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "DataSourceFrom", "IsUserControlWithDynamicValues", "ControlType" };
    }

    /// <summary>
    /// Companion to the values field specifier, naming the provider field used for item
    /// descriptions. Its visibility, validity and applicability rules are identical.
    /// </summary>
    internal sealed class EXOPROPDPItemDescriptionFieldSpecifierResolver : EXOPROPResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
            { return false; }
            if (TypedCompare<string>(propertyBag, value, string.Empty) == 0)
            { return false; }
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare<string>(propertyBag, "DataSourceFrom", "DataProvider") == 0)
            {
                if (TypedCompare<bool>(propertyBag, "IsUserControlWithDynamicValues", true) == 0 || TypedCompare<int>(propertyBag, "ControlType", 4) == 0 || TypedCompare<int>(propertyBag, "ControlType", 7) == 0)
                {
                    if (TypedCompare<int>(propertyBag, "UserMode", 1) == 0)
                    { return true; }
                }
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "DataSourceFrom", "IsUserControlWithDynamicValues", "ControlType" };
    }

    /// <summary>
    /// Resolves ControlItemDescription, the description source paired with ControlItemValues.
    /// </summary>
    internal sealed class EXOPROPControlItemDescriptionResolver : EXOPROPResourceResolverBase, IValidResolver, IVisibleResolver, IApplyResolver
    {
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            if (Compare(propertyBag, value, null) == 0)
            { return false; }
            if (Compare(propertyBag, value, null) == 0)
            { return false; }
            return true;
        }

        /// <summary>
        /// Mirrors ControlItemValues for the "Attributes" case. For edit controls, however, only a
        /// non-zero InputType qualifies: autocomplete alone does not. Example: ControlType 2 with
        /// EditAutocomplete 1 and InputType 0 is not applicable.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare<string>(propertyBag, "DataSourceFrom", "Attributes") == 0 && (TypedCompare<int>(propertyBag, "ControlType", 4) == 0 || TypedCompare<int>(propertyBag, "ControlType", 7) == 0 || TypedCompare<bool>(propertyBag, "IsUserControlWithDynamicValues", true) == 0) || TypedCompare<int>(propertyBag, "ControlType", 2) == 0 && TypedCompare<int>(propertyBag, "InputType", 0) != 0)
            {
                if (TypedCompare<int>(propertyBag, "UserMode", 1) == 0)
                { return true; }
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "DataSourceFrom", "ControlType", "IsUserControlWithDynamicValues", "InputType" };
    }

    /// <summary>
    /// Resolves MaxItems, the item limit for autocompleting edit controls.
    /// </summary>
    internal sealed class EXOPROPMaxItemsResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// Returns 5 with the flag true unconditionally.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 5; return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Requires ControlType 2 with a non-zero EditAutocomplete, user mode 1, and not a user
            // control. With autocomplete at its default of 0 this property does not apply.
            if (TypedCompare<int>(propertyBag, "ControlType", 2) == 0 && TypedCompare<int>(propertyBag, "EditAutocomplete", 0) != 0 && TypedCompare<int>(propertyBag, "UserMode", 1) == 0 && TypedCompare<bool>(propertyBag, "IsUserControl", false) == 0)
            { return true; }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "ControlType", "EditAutocomplete", "IsUserControl" };
    }

    /// <summary>
    /// Resolves ControlSortDescription, a boolean sort option for controls that have an item
    /// source.
    /// </summary>
    internal sealed class EXOPROPControlSortDescriptionResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// The default is true on both paths. The flag is true only when isVariable matches true.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompareFromContext<bool>(propertyBag, "isVariable", true) == 0)
            { value = true; return true; }
            value = true; return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Applies when a fixed- or dynamic-value user control has any of the three
            // DataSourceFrom strings, or when ControlType is 4 or 7, or when ControlType is 2 with
            // a non-zero EditAutocomplete. UserMode 1 is then required. A user control whose
            // DataSourceFrom is empty or unknown fails the first branch.
            if ((TypedCompare<bool>(propertyBag, "IsUserControlWithFixedValues", true) == 0 || TypedCompare<bool>(propertyBag, "IsUserControlWithDynamicValues", true) == 0) && (TypedCompare<string>(propertyBag, "DataSourceFrom", "Values") == 0 || TypedCompare<string>(propertyBag, "DataSourceFrom", "Attributes") == 0 || TypedCompare<string>(propertyBag, "DataSourceFrom", "DataProvider") == 0) || (TypedCompare<int>(propertyBag, "ControlType", 4) == 0 || TypedCompare<int>(propertyBag, "ControlType", 7) == 0 || TypedCompare<int>(propertyBag, "ControlType", 2) == 0 && TypedCompare<int>(propertyBag, "EditAutocomplete", 0) != 0))
            {
                if (TypedCompare<int>(propertyBag, "UserMode", 1) == 0)
                { return true; }
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "IsUserControlWithFixedValues", "IsUserControlWithDynamicValues", "DataSourceFrom", "ControlType", "EditAutocomplete" };
    }

    /// <summary>
    /// Resolves CaseSensitive, a boolean for autocompleting edit controls.
    /// </summary>
    internal sealed class EXOPROPCaseSensitiveResolver : EXOPROPResourceResolverBase, IDefaultResolver, IVisibleResolver, IApplyResolver
    {
        /// <summary>
        /// The default is false on both paths. The flag is true only when isVariable matches true.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            if (TypedCompareFromContext<bool>(propertyBag, "isVariable", true) == 0)
            { value = false; return true; }
            value = false; return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "UserMode", 1) != 0 || TypedCompareFromContext<string>(propertyBag, "FormType", "Text") == 0)
            { return false; }
            return true;
        }

        /// <summary>
        /// Uses the same test as MaxItems, so the two properties become applicable and inapplicable
        /// together.
        /// </summary>
        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (TypedCompare<int>(propertyBag, "ControlType", 2) == 0 && TypedCompare<int>(propertyBag, "EditAutocomplete", 0) != 0 && TypedCompare<int>(propertyBag, "UserMode", 1) == 0 && TypedCompare<bool>(propertyBag, "IsUserControl", false) == 0)
            { return true; }
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        static private string[] m_dependencies = new String[] { "UserMode", "ControlType", "EditAutocomplete", "IsUserControl" };
    }
}
