/*
 * Inherits the invite message from a parent attribute or, failing that, a parent control, when
 * that parent holds a non-null invitemsg value.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class InviteMessageDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// This empty array, rather than null, is reported as the dependency list, and the same
        /// instance is returned on every call.
        /// </summary>
        private string[] m_dependencies = new string[]{};

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            object att = AttParentResolver.Instance.GetParent(properties, "invitemsg");
            if (att == null)
                att = ControlParentResolver.Instance.GetParent(properties, "invitemsg");

            if (att != null)
            {
                value = PropertyAccessor.GetValue(att, "invitemsg");
                // A parent with no message yields no default, and the control parent is not tried
                // once an attribute parent was found.
                if (value != null)
                    return true;
            }
            value = null;
            return false;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
