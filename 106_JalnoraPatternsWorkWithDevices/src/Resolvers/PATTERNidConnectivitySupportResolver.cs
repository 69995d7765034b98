/*
 * Offers three connectivity choices and uses one rule, in IsValid, both to reject a value and to
 * narrow the offered list. The "idInherit" choice is invalid for a main object. GetValues passes
 * IsValid to the base Where helper as its test. Name and value lookups still use the full array,
 * so "idInherit" keeps its name mapping either way.
 */
using System.Collections.Generic;
using Jalnora.Common.Framework.Storage;
using Jalnora.Common.Properties;
using System.Collections;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNidConnectivitySupportResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IValuesResolver, IValidResolver
    {

        /// <summary>
        /// Each entry pairs a stored string with a display label. IsValid and the default refer to
        /// the first strings.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("idOnline", "Online"),
            new ValuesItem("idOffline", "Offline"),
            new ValuesItem("idInherit", "Inherit"),
        };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // Valid in every case, because only "idInherit" can fail IsValid.
            value = "idOnline";
            return true;
        }

        #endregion

        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // Both conditions are needed. For example, "idInherit" with IsMain true returns false,
            // while the same value with IsMain false, or "idOffline" with IsMain true, returns
            // true.
            if (base.TypedCompare(propertyBag, value, "idInherit") == 0 && base.TypedCompare(propertyBag, "IsMain", true) == 0)
                return false;
            return true;
        }

        #endregion

        #region IValuesResolver Members

        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {

			    // Each item's Value goes through IsValid with the caller's bag. With IsMain true,
			    // "idInherit" fails the test while "idOnline" and "idOffline" pass.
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

        /// <summary>
        /// "IsMain" is listed because IsValid, and so GetValues, read it.
        /// </summary>
        private static string[] m_dependencies = new string[] { "IsMain" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
