/*
 * Gives a version property a default of "1.0", shows it only when "IsMain" is not false, and
 * rejects null and empty values. The default passes both checks in IsValid, so a freshly defaulted
 * value is valid.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNidAPPAndroidVersionCodeResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IValidResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            // A string, not a number, so the empty-string check in IsValid applies to it.
            value = "1.0";
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Hidden for a non-main object, where IsMain compares equal to false.
            if (base.TypedCompare(propertyBag, "IsMain", false) == 0)
                return false;
            return true;
        }

        #endregion

        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            // The untyped Compare against null runs before the typed comparison with an empty
            // string. For example, "1.0" fails both equality tests and is accepted.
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
