/*
 * Supplies the default for AttRows by inheritance. AttParentResolver.Instance looks for a parent
 * object that holds AttRows, and PropertyAccessor reads the value from that parent. With no such
 * parent, value is null and false reports that there is no default.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class AttRowsDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(Jalnora.Common.Properties.IPropertyBag properties, out object value)        
        {
            object parent = AttParentResolver.Instance.GetParent(properties, "AttRows");
            if (parent != null)
            {
                value = PropertyAccessor.GetValue(parent, "AttRows");
                return true;
            }

            value = null;
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
