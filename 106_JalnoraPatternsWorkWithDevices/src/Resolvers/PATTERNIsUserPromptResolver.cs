/*
 * Gives a read-only property a boolean default of false and shows it only when "IsPrompt" does not
 * compare equal to false. Since IsPrompt itself defaults to false, this property starts hidden.
 */
using Jalnora.Common.Properties;

namespace Jalnora.Patterns.WorkWithDevices.Resolvers
{
    internal sealed class PATTERNIsUserPromptResolver : CaldaTro.Common.Resolvers.ResolverBase, IDefaultResolver, IReadOnlyResolver, IVisibleResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
            value = false;
            return true;
        }

        #endregion

        #region IReadOnlyResolver Members

        public bool IsReadOnly(IPropertyBag propertyBag)
        {
            // Read-only in every case.
            return true;
        }

        #endregion

        #region IVisibleResolver Members

        public bool IsVisible(IPropertyBag propertyBag)
        {
            // Zero from TypedCompare means IsPrompt equals false, so the property is hidden.
            // IsPrompt true yields a nonzero result and shows it.
            if(base.TypedCompare(propertyBag,"IsPrompt", false)==0)
                return false;
            return true;
        }

        #endregion

        /// <summary>
        /// Shared static array returned on every call, so callers must not modify it.
        /// </summary>
        private static string[] m_dependencies = new string[] { "IsPrompt" };
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
    }
}
