/*
 * Resolver offering four exclusive values with "none" as the default, applicable in managed user
 * mode or for controls that are not abstract layout controls. GetValues returns the whole array
 * unfiltered, and name and value lookups use the base GetValue and GetName over that array.
 */
using Jalnora.Common.Properties;
using System;
using CaldaTro.Common.Resolvers;

namespace CaldaTro.Resolvers
{
    internal sealed class HTMLSFLFSrulesResolver : HTMLSFLFSResourceResolverBase, IDefaultResolver,
        IApplyResolver, IValuesResolver
    {
        private static string[] m_dependencies = new string[] { "IsAbstractLayoutControl" };
        private static ValuesItem[] m_values = new ValuesItem[]
        {
            new ValuesItem("all", "All"),
            new ValuesItem("cols", "Columns"),
            new ValuesItem("rows", "Rows"),
            new ValuesItem("none", "None")
        };
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // The default matches the first argument of the last item in m_values.
            value = "none";
            return true;
        }

        public bool IsApplicable(IPropertyBag propertyBag)
        {
            // Either test is enough. For example, NonManaged with IsAbstractLayoutControl true
            // makes the property inapplicable.
            if (this.TypedCompareFromContext(propertyBag, "UserMode",
                (int)Enum.StyleNameBehaviour.Managed) == 0
                || this.TypedCompare(propertyBag, "IsAbstractLayoutControl", false) == 0
            )
                return true;
            return false;
        }
        public System.Collections.Generic.IEnumerable<ValuesItem> GetValues(IPropertyBag propertyBag)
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
    }
}
