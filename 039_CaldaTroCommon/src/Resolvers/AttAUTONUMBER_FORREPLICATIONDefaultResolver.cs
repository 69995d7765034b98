/*
 * Supplies the AUTONUMBER_FORREPLICATION default by copying the value from the parent that
 * AttParentResolver finds. With no parent it reports no default, returning false with a null
 * value.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class AttAUTONUMBER_FORREPLICATIONDefaultResolver : IDefaultResolver
    {
        private string[] m_dependencies = new string[] { };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            object parent = AttParentResolver.Instance.GetParent(properties, "AUTONUMBER_FORREPLICATION");
            if (parent != null)
            {
                value = PropertyAccessor.GetValue(parent, "AUTONUMBER_FORREPLICATION");
                return true;
            }
            value = null;
            return false;
        }

        /// <summary>
        /// No other properties are listed as dependencies.
        /// </summary>
        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
