/*
 * Offers four exclusive choices for a property, each stored under its first argument. "UMPV" uses
 * the environment property value, "Yes" focuses the first input att/var on the page, and
 * "YES_NOT_EMBEDDED" does so only when the page is not embedded. "No" leaves focus browser
 * dependent. New objects start at "UMPV", and conversions between names and stored values go
 * through the shared base lookups.
 */
using System;
using System.Collections.Generic;
using System.Drawing.Design;

using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class WBPWEB_AUTO_FOCUSResolver : WBPResourceResolverBase, IDefaultResolver, IValuesResolver
    {
        static ValuesItem[] m_values = new ValuesItem[] {
			new ValuesItem("UMPV", "Use Environment property value"),
			new ValuesItem("Yes", "First input att/var on the page"),
			new ValuesItem("YES_NOT_EMBEDDED", "First input att/var on the page only if not embedded"),
			new ValuesItem("No", "Browser dependent")
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "UMPV";
            return true;
        }
        public IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }
        public object GetValueFromName(string name)
        {
            return base.GetValue(m_values, name);
        }
        public string GetNameFromValue(object value)
        {
            return base.GetName(m_values, value);
        }
        public bool GetNonExclusiveValuesSupported()
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
