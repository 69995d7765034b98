/*
 * Supplies the AUTONUMBER_START default: the parent's AUTONUMBER_START when AttParentResolver
 * finds a parent, and otherwise 1.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class AttAUTONUMBER_STARTDefaultResolver : IDefaultResolver
    {
        private string[] m_dependencies = new string[] { };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            object parent = AttParentResolver.Instance.GetParent(properties, "AUTONUMBER_START");
            if (parent != null)
            {
                value = PropertyAccessor.GetValue(parent, "AUTONUMBER_START");
                return true;
            }
            // Without a parent a default of 1 is still reported, so the property always gets a
            // value.
            value = 1;
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
