/*
 * Supplies the Length default by copying the value from the parent that AttParentResolver finds.
 * With no parent it reports no default, returning false with a null value.
 */
using CaldaTro.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class AttLengthDefaultResolver : IDefaultResolver
    {
        private string[] m_dependencies = new string[] { };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            object parent = AttParentResolver.Instance.GetParent(properties, "Length");
            if (parent != null)
            {
                value = PropertyAccessor.GetValue(parent, "Length");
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
