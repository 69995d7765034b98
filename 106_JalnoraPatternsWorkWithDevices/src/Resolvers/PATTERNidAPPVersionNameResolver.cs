/*
 * Supplies "1.0" as the default, hides the property for non-main objects, and accepts any value
 * except one that compares equal to null or to an empty string.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNidAPPVersionNameResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A string default that passes both checks in IsValid.
            value = "1.0";
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // With IsMain at its false default, this branch hides the property.
            if (base.TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            return true;
        }

        #endregion

        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // The untyped null comparison runs before the typed empty-string comparison. A value
            // such as "3.0" fails both equality tests and is valid.
            if (base.Compare(propertyBag, value, null) == 0)
            {
                return false;
            }
            // Rejects a value that compares equal to an empty string.
            if (base.TypedCompare(propertyBag, value, "") == 0)
            {
                return false;
            }
            return true;
        }

        #endregion

        private static string[] m_dependencies = new string[] { "IsMain" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
