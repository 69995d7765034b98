/*
 * Resolver for a protocol choice between two SOAP versions, applicable only when ExoTypeRef in the
 * bag compares equal to 2. It offers one fixed list of id and display-name pairs for every bag,
 * defaults to idSoap11, and converts between names and values through the base class helpers over
 * that same list.
 */
using System;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class EXOMETHExoMethodProtocolResolver : EXOMETHResourceResolverBase, IDefaultResolver, IApplyResolver, IValuesResolver
    {
        static string[] m_dependencies = new string[] { "ExoTypeRef" };
        /// <summary>
        /// Each item pairs the stored id with its display text; the default returned below has to
        /// stay one of these ids.
        /// </summary>
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("idSoap11", "SOAP 1.1"),
	         new ValuesItem("idSoap12", "SOAP 1.2")
        };

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = "idSoap11";
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            if (this.TypedCompare(propertyBag, "ExoTypeRef", 2) == 0)
                return true;
            return false;
        }

        public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
        {
            return m_values;
        }        

        public Object GetValueFromName(string name)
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

    }
}
