/*
 * Defines per-property resolver classes for SQL Server datastore properties. Each class answers
 * some of these questions about one property: its default, whether it is visible, whether a value
 * is valid, which values it offers and which other properties it depends on. All of them derive
 * from a base that lazily creates one shared resource manager, and they use inherited helpers such
 * as TypedCompare, Compare, Where, GetValue and GetName. Visibility of the AS/400-specific
 * properties and of CONNECT_METHOD is decided by reading ACCESS_TECHNO from the property bag, and
 * those classes list ACCESS_TECHNO as their dependency.
 */
using System;
using System.Reflection;
using System.Resources;
using System.Collections.Generic;
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    /// <summary>
    /// This is the base for all SQL Server resolvers in this file. It gives them one shared
    /// resource manager for the "CaldaTro.Resolvers.Resources" base name.
    /// </summary>
    internal class DS_SQLSERVERResourceResolverBase : ResolverBase, IResourceManagerResolver
    {
        /// <summary>
        /// Static, so every derived resolver shares one instance; it stays null until the first
        /// GetResourceManager call.
        /// </summary>
        static ResourceManager m_ResourceManager;

        public System.Resources.ResourceManager GetResourceManager()
        {
            if (m_ResourceManager == null)
            {
                // GetType() returns the runtime subclass, so the assembly searched is the one
                // declaring the calling resolver, which for every class in this file is the same
                // assembly.
                m_ResourceManager = new System.Resources.ResourceManager("CaldaTro.Resolvers.Resources", GetType().Assembly);
            }

            return m_ResourceManager;
        }
    }


    /// <summary>
    /// Returns 23 as the default and reports the property hidden no matter what the bag holds;
    /// neither method reads propertyBag.
    /// </summary>
    internal sealed class DS_SQLSERVERHelpKeywordResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
        {
            value = 23;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            // Null here means no dependencies. The fixed-answer resolvers in this file return
            // null, while the ACCESS_TECHNO-driven ones return a one-item array.
            return null;
        }

        #endregion
    }


    /// <summary>
    /// Same pattern as HelpKeyword: a fixed boxed int default of 8 and always hidden.
    /// </summary>
    internal sealed class DS_SQLSERVERREORG_GENResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
        {
            value = 8;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }


    /// <summary>
    /// The default is the boxed bool true; the property is always hidden.
    /// </summary>
    internal sealed class DS_SQLSERVERMAIN_DSResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
        {
            value = true;
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }


    /// <summary>
    /// Implements visibility only (always hidden) and supplies no default.
    /// </summary>
    internal sealed class DS_SQLSERVERDS_LAST_CHANGEResolver : DS_SQLSERVERResourceResolverBase, IVisibleResolver
    {
        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }


    internal sealed class DS_SQLSERVERACCESS_TECHNOResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IValidResolver, IValuesResolver
    {
        /// <summary>
        /// The first string of each item matches the codes compared elsewhere, such as "ADONET",
        /// "EMBEDDED_SQL" and "AS/400 Native"; the second is display text.
        /// </summary>
        static ValuesItem[] m_values =
		{
new ValuesItem("ODBC", "ODBC") , 
new ValuesItem("JDBC", "JDBC") , 
new ValuesItem("EMBEDDED_SQL", "Embedded SQL") , 
new ValuesItem("ADONET", "ADO.NET") , 
new ValuesItem("Ruby", "Ruby") , 
new ValuesItem("AS/400 Native", "iSeries Native") 
		};

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
        {
            value = "ADONET";
            return true;
        }

        #endregion

        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, Object value)
        {
            // Rejects exactly one value: anything TypedCompare finds equal to "EMBEDDED_SQL" is
            // invalid, and every other value, including ones not in m_values, is accepted.
            if (TypedCompare(propertyBag, value, "EMBEDDED_SQL") == 0) return false;
            return true;
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Uses IsValid as the filter on each item's Value, so of the six items only the five
            // other than EMBEDDED_SQL pass.
            return Where(m_values, delegate(ValuesItem v) { return IsValid(propertyBag, v.Value); });
        }

        public Object GetValueFromName(string name)
        {
            // Maps over the full, unfiltered array, so names for EMBEDDED_SQL are still looked up
            // here even though GetValues leaves that item out.
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(Object value)
        {
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }


    /// <summary>
    /// Reverses the rule used by the other ACCESS_TECHNO-dependent resolvers: it hides its property
    /// when ACCESS_TECHNO is "AS/400 Native" and shows it for any other value.
    /// </summary>
    internal sealed class DS_SQLSERVERCS_RPCPGMLResolver : DS_SQLSERVERResourceResolverBase, IVisibleResolver
    {
        /// <summary>
        /// Names ACCESS_TECHNO, the property that IsVisible reads from the bag.
        /// </summary>
        private static string[]	m_dependencies = {"ACCESS_TECHNO"};

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) return false;
            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }


    internal sealed class DS_SQLSERVERDTALIBResolver : DS_SQLSERVERResourceResolverBase, IValidResolver, IVisibleResolver
    {
        private static string[]	m_dependencies = {"ACCESS_TECHNO"};

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // The != 0 test means the property is shown only when ACCESS_TECHNO equals "AS/400
            // Native"; PGMLIB, CREATE_SAVF, JRN400 and SORT_ATTRIBUTES apply the same rule.
            if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0) return false;
            return true;
        }

        #endregion

        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, Object value)
        {
            // A value is invalid when Compare finds it equal to null or TypedCompare finds it
            // equal to the empty string; any other text is valid. The null check runs first.
            if (Compare(propertyBag, value, null) == 0) return false;
            if (TypedCompare(propertyBag, value, "") == 0) return false;
            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }


    internal sealed class DS_SQLSERVERPGMLIBResolver : DS_SQLSERVERResourceResolverBase, IValidResolver, IVisibleResolver
    {
        private static string[]	m_dependencies = {"ACCESS_TECHNO"};

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0) return false;
            return true;
        }

        #endregion

        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, Object value)
        {
            // Same validity rule as DTALIB: null or empty is rejected, anything else is accepted.
            if (Compare(propertyBag, value, null) == 0) return false;
            if (TypedCompare(propertyBag, value, "") == 0) return false;
            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }


    /// <summary>
    /// Offers Yes/No as strings with default "Yes" and is shown only for AS/400 Native.
    /// </summary>
    internal sealed class DS_SQLSERVERCREATE_SAVFResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        static ValuesItem[] m_values =
		{
new ValuesItem("Yes", "Yes") , 
new ValuesItem("No", "No") 
		};

        private static string[]	m_dependencies = {"ACCESS_TECHNO"};

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
        {
            value = "Yes";
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0) return false;
            return true;
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            // Returns the whole array unfiltered, unlike ACCESS_TECHNO, because this class has no
            // IsValid.
            return m_values;
        }

        public Object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(Object value)
        {
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }


    /// <summary>
    /// Supplies the string default "QSQJRN" and the AS/400-only visibility rule; it has no value
    /// list or validity check.
    /// </summary>
    internal sealed class DS_SQLSERVERJRN400Resolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver
    {
        private static string[]	m_dependencies = {"ACCESS_TECHNO"};

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
        {
            value = "QSQJRN";
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0) return false;
            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }


    /// <summary>
    /// Same structure as CREATE_SAVF: a Yes/No list, default "Yes", shown only when ACCESS_TECHNO
    /// is AS/400 Native.
    /// </summary>
    internal sealed class DS_SQLSERVERSORT_ATTRIBUTESResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        static ValuesItem[] m_values =
		{
new ValuesItem("Yes", "Yes") , 
new ValuesItem("No", "No") 
		};

        private static string[]	m_dependencies = {"ACCESS_TECHNO"};

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
        {
            value = "Yes";
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") != 0) return false;
            return true;
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public Object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(Object value)
        {
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }


    /// <summary>
    /// Offers two connection method codes with the default "OPSYS"; its visibility depends on
    /// ACCESS_TECHNO.
    /// </summary>
    internal sealed class DS_SQLSERVERCONNECT_METHODResolver : DS_SQLSERVERResourceResolverBase, IDefaultResolver, IVisibleResolver, IValuesResolver
    {
        static ValuesItem[] m_values =
		{
new ValuesItem("OPSYS", "Integrated to Operating System") , 
new ValuesItem("DBMS", "Database Server") 
		};

        private static string[]	m_dependencies = {"ACCESS_TECHNO"};

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out Object value)
        {
            value = "OPSYS";
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Trace: for "AS/400 Native" the first test hides the property; for "ADONET" the first
            // test passes and the second hides it; only "EMBEDDED_SQL" passes both, so the
            // property is visible for that value alone.
            if (TypedCompare(propertyBag, "ACCESS_TECHNO", "AS/400 Native") == 0) return false;
            if (TypedCompare(propertyBag, "ACCESS_TECHNO", "EMBEDDED_SQL") != 0) return false;
            return true;
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }

        public Object GetValueFromName(string name)
        {
            return GetValue(m_values, name);
        }

        public string GetNameFromValue(Object value)
        {
            return GetName(m_values, value);
        }

        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
