/*
 * Declares property resolvers for data provider objects. Each sealed class handles one property,
 * and the resolver interfaces it implements decide which rules it supplies: a default value, a
 * visibility rule, a read-only rule or a fixed list of choices. Choice lists are static ValuesItem
 * arrays shared by all instances, and converting between a name and a value goes through the base
 * helpers GetValue and GetName over that array. Rules that depend on other data call TypedCompare
 * or Compare on the property bag, or CompareFromContext on the context, and treat a result of 0 as
 * a match. A resolver whose rules read another bag property names that property in
 * GetDependencies, and the rest return null.
 */
using System;
using System.Collections.Generic;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common;
using Jalnora.Architecture.Common.Entities;
using CaldaTro.Common.Entities;
using Jalnora.Architecture.Common.Properties;

namespace CaldaTro.Resolvers
{
    #region Data Providers
    //DataProviders
    internal sealed class DPRVDKL_READ_UNCOMMITED_DPResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        /// <summary>
        /// These three pairs are the complete choice list for this property, and GetDefaultValue
        /// picks the "UMPV" entry.
        /// </summary>
        private static ValuesItem[] m_values =
        {
            new ValuesItem("Yes", "Yes"),
            new ValuesItem("No", "No"),
            new ValuesItem("UMPV", "Use Environment property value")
        };

        /// <summary>
        /// Every GetDefaultValue in this file sets the out value and returns true. Here a new
        /// object starts on the entry labelled Use Environment property value instead of Yes or No.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "UMPV"; return true;
        }

        /// <summary>
        /// The property is hidden in every property bag, but GetValues and the name and value
        /// conversions still work from m_values.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag) { return false; }

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        /// <summary>
        /// Both conversion directions hand the class's own table to the base helpers, so adding a
        /// choice only needs a new m_values entry.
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
        /// Returning false means a single entry is chosen, not a combination of entries.
        /// </summary>
        public bool GetNonExclusiveValuesSupported() { return false; }

        /// <summary>
        /// Returns null because none of this class's rules reads another property.
        /// </summary>
        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// A hidden property whose default is an empty string. The SMALL_IMAGE and BIG_IMAGE resolvers
    /// below behave the same way.
    /// </summary>
    internal sealed class DPRVDKL_IMAGEResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = ""; return true;
        }

        public bool IsVisible(IPropertyBag propertyBag) { return false; }

        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// Same behaviour as DPRVDKL_IMAGEResolver: hidden, with an empty-string default.
    /// </summary>
    internal sealed class DPRVDKL_SMALL_IMAGEResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = ""; return true;
        }

        public bool IsVisible(IPropertyBag propertyBag) { return false; }

        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// Same behaviour as DPRVDKL_IMAGEResolver: hidden, with an empty-string default.
    /// </summary>
    internal sealed class DPRVDKL_BIG_IMAGEResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = ""; return true;
        }

        public bool IsVisible(IPropertyBag propertyBag) { return false; }

        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// Two-entry choice list for idINFER_SDT. DPRVOutputSDTResolver reads this property to decide
    /// whether OutputSDT can be edited.
    /// </summary>
    internal sealed class DPRVidINFER_SDTResolver : DPRVResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        private static ValuesItem[] m_values =
        {
            new ValuesItem("idINFER_STRUCTURE_IF_SDT_IS_DYNAMIC", "Yes, if SDT is dynamic"),
			new ValuesItem("idINFER_STRUCTURE_NO", "No")
        };

        /// <summary>
        /// With the default "idINFER_STRUCTURE_NO", OutputSDT starts out editable.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "idINFER_STRUCTURE_NO"; return true;
        }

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

        public bool GetNonExclusiveValuesSupported() { return false; }

        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// Locks OutputSDT while structure inference is selected. This resolver has no default or
    /// visibility rule of its own.
    /// </summary>
    internal sealed class DPRVOutputSDTResolver : DPRVResourceResolverBase, IReadOnlyResolver
    {        
        /// <summary>
        /// Names idINFER_SDT because IsReadOnly reads that property.
        /// </summary>
        private static string[] m_dependencies =
        {
            "idINFER_SDT"
        };

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // For example, when idINFER_SDT holds "idINFER_STRUCTURE_IF_SDT_IS_DYNAMIC" the
            // compare returns 0 and the property is read-only. When it holds
            // "idINFER_STRUCTURE_NO", the method falls through and returns false.
            if (TypedCompare(propertyBag, "idINFER_SDT", "idINFER_STRUCTURE_IF_SDT_IS_DYNAMIC") == 0)
                return true;

            return false;
        }

        public string[] GetDependencies() { return m_dependencies; }
    }

    /// <summary>
    /// Defaults OutputCollection to false, which in turn hides OutputCollectionName until the flag
    /// changes.
    /// </summary>
    internal sealed class DPRVOutputCollectionResolver : DPRVResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false; return true;
        }

        public string[] GetDependencies() { return null; }
    }
    internal sealed class DPRVOutputCollectionNameResolver : DPRVResourceResolverBase, IVisibleResolver
    {
        /// <summary>
        /// Names OutputCollection because IsVisible reads that property.
        /// </summary>
        private static string[] m_dependencies =
        {
            "OutputCollection"
        };

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // A typed compare against the boolean false. With the default from
            // DPRVOutputCollectionResolver the compare returns 0 and the name stays hidden. Any
            // value that does not compare equal to false shows it.
            if (TypedCompare(propertyBag, "OutputCollection", false) == 0)
                return false;
            return true;
        }

        public string[] GetDependencies() { return m_dependencies; }
    }
    /// <summary>
    /// Three exclusive connectivity choices. The default selects "idOnline".
    /// </summary>
    internal sealed class DPRVidConnectivitySupportResolver : DPRVResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        private static ValuesItem[] m_values =
        {
            new ValuesItem("idOnline", "Online"),
            new ValuesItem("idOffline", "Offline"),
            new ValuesItem("idInherit", "Inherit")
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "idOnline"; return true;
        }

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

        public bool GetNonExclusiveValuesSupported() { return false; }

        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// Supplies only the choice list. This class implements no IDefaultResolver, so it provides no
    /// default value.
    /// </summary>
    internal sealed class DPRVIntegratedSecurityLevelResolver : DPRVResourceResolverBase, IValuesResolver
    {
        private static ValuesItem[] m_values =
        {
            new ValuesItem("SecurityNone", "None"),
            new ValuesItem("SecurityLow", "Authentication"),
            new ValuesItem("SecurityHigh", "Authorization")
        };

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

        public bool GetNonExclusiveValuesSupported() { return false; }

        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// Implements no resolver interface beyond its base class, so this resolver adds no rule of its
    /// own.
    /// </summary>
    internal sealed class DPRVIntegratedSecurityPermissionPrefixResolver : DPRVResourceResolverBase
    {
        public string[] GetDependencies() { return null; }
    }
    internal sealed class DPRVIntegratedSecurityObjClientIDResolver : DPRVResourceResolverBase, IVisibleResolver
    {
        /// <summary>
        /// Reads IsMain from the context, not from the bag. When it compares equal to "0" the
        /// client ID is hidden, and in every other case it is shown. That is why GetDependencies
        /// lists nothing.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (CompareFromContext(propertyBag, "IsMain", "0") == 0)
                return false;

            return true;
        }
        public string[] GetDependencies() { return null; }
    }
    internal sealed class DPRVIntegratedSecurityObjClientSecretResolver : DPRVResourceResolverBase, IVisibleResolver
    {
        /// <summary>
        /// Same IsMain test as the client ID resolver, so the client ID and client secret are shown
        /// or hidden together.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (CompareFromContext(propertyBag, "IsMain", "0") == 0)
                return false;

            return true;
        }
        public string[] GetDependencies() { return null; }
    }
    internal sealed class DPRVIntegratedSecurityObjClientEncriptionKeyResolver : DPRVResourceResolverBase, IVisibleResolver
    {
        /// <summary>
        /// Hidden unconditionally, unlike the client ID and secret, which depend on IsMain.
        /// </summary>
        public bool IsVisible(IPropertyBag propertyBag) { return false; }

        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// A flag that is always hidden and always read-only, with a default of false.
    /// DPRVPrivateObjectResolver reads it through TypedCompare.
    /// </summary>
    internal sealed class DPRVObjAlreadyPrivateResolver : DPRVResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false; return true;
        }
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }
        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }
        public string[] GetDependencies() { return null; }
    }
    internal sealed class DPRVPrivateObjectResolver : DPRVResourceResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        /// <summary>
        /// Lists only ObjAlreadyPrivate. The ObjIsStyle check reads the context, not the bag.
        /// </summary>
        private static string[] m_dependencies =
        {
            "ObjAlreadyPrivate"
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false; return true;
        }

        /// <summary>
        /// Two independent checks, where either one is enough to make the property read-only:
        /// ObjAlreadyPrivate compares equal to true, or the context's ObjIsStyle compares equal to
        /// "-1". If neither matches, the property stays editable.
        /// </summary>
        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "ObjAlreadyPrivate", true) == 0)
                return true;
            if (CompareFromContext(propertyBag, "ObjIsStyle", "-1") == 0)
                return true;

            return false;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (CompareFromContext(propertyBag, "ObjIsStyle", "-1") == 0)
                return false;

            return false;
        }

        public string[] GetDependencies() { return m_dependencies; }
    }
    /// <summary>
    /// Always read-only, and shown only when PrivateObject does not compare equal to "false".
    /// DPRVObjBuyerResolver and DPRVObjPurposeResolver repeat this pattern.
    /// </summary>
    internal sealed class DPRVObjCopyrightResolver : DPRVResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        private static string[] m_dependencies =
        {
            "PrivateObject"
        };

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Uses Compare with the string "false", not TypedCompare with a boolean as the
            // ObjAlreadyPrivate check does. Compare's matching rules for this property's value
            // decide when this returns 0.
            if (Compare(propertyBag, "PrivateObject", "false") == 0)
                return false;

            return true;
        }

        public string[] GetDependencies() { return m_dependencies; }
    }
    /// <summary>
    /// Same rules as DPRVObjCopyrightResolver: read-only, and visible only while PrivateObject does
    /// not compare equal to "false".
    /// </summary>
    internal sealed class DPRVObjBuyerResolver : DPRVResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        private static string[] m_dependencies =
        {
            "PrivateObject"
        };

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (Compare(propertyBag, "PrivateObject", "false") == 0)
                return false;

            return true;
        }

        public string[] GetDependencies() { return m_dependencies; }
    }
    /// <summary>
    /// Same rules as DPRVObjCopyrightResolver: read-only, and visible only while PrivateObject does
    /// not compare equal to "false".
    /// </summary>
    internal sealed class DPRVObjPurposeResolver : DPRVResourceResolverBase, IReadOnlyResolver, IVisibleResolver
    {
        private static string[] m_dependencies =
        {
            "PrivateObject"
        };

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            return true;
        }

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (Compare(propertyBag, "PrivateObject", "false") == 0)
                return false;

            return true;
        }

        public string[] GetDependencies() { return m_dependencies; }
    }
    /// <summary>
    /// Like the permission prefix resolver, this implements no resolver interface beyond its base
    /// class.
    /// </summary>
    internal sealed class DPRVSPC_WARNINGS_DISABLEDResolver : DPRVResourceResolverBase
    {
        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// The only default in this file that is true. It has no visibility or read-only rule.
    /// </summary>
    internal sealed class DPRVGenerateObjectResolver : DPRVResourceResolverBase, IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = true; return true;
        }

        public string[] GetDependencies() { return null; }
    }
	#endregion

    /// <summary>
    /// A hidden integer choice list running from 1 to 4. The default of 2 selects the "Normal"
    /// entry.
    /// </summary>
    internal sealed class DPRVDKL_CACHE_PRIORITYResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        private static ValuesItem[] m_values =
        {
            new ValuesItem(1, "Low"),
            new ValuesItem(2, "Normal"),
            new ValuesItem(3, "High"),
            new ValuesItem(4, "Not Removable")
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 2; return true;
        }

        public bool IsVisible(IPropertyBag propertyBag) { return false; }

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

        public bool GetNonExclusiveValuesSupported() { return false; }

        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// The stored numbers are 1, 2, 5 and 4, in that list order, so the value of an entry is not
    /// its position in the list. The default of 1 selects the "Pretty Often" entry.
    /// </summary>
    internal sealed class DPRVDKL_CACHE_FREQUENCYResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        private static ValuesItem[] m_values =
        {
            new ValuesItem(1, "Pretty Often"),
            new ValuesItem(2, "Time To Time"),
            new ValuesItem(5, "Hardly Ever"),
            new ValuesItem(4, "Almost Never")
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 1; return true;
        }

        public bool IsVisible(IPropertyBag propertyBag) { return false; }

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

        public bool GetNonExclusiveValuesSupported() { return false; }

        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// A hidden integer property whose default is the fixed number 2002.
    /// </summary>
    internal sealed class DPRVDKL_PERMISSION_BASE_IDResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = 2002; return true;
        }

        public bool IsVisible(IPropertyBag propertyBag) { return false; }

        public string[] GetDependencies() { return null; }
    }
    /// <summary>
    /// A hidden property whose default is an empty string, the same pattern as the image resolvers.
    /// </summary>
    internal sealed class DPRVDKL_ROLESResolver : DPRVResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = ""; return true;
        }

        public bool IsVisible(IPropertyBag propertyBag) { return false; }

        public string[] GetDependencies() { return null; }
    }
}
