/*
 * Refines the permission prefix for objects whose parent is a Transaction: the prefix becomes the
 * parent's name followed by _Services. Other objects fall back to the base rule, which uses the
 * object's own name.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using Jalnora.Udm.Framework;

namespace CaldaTro.Common.Resolvers
{
    public class IntegratedSecuritySDPermissionPrefixDefaultResolver : IntegratedSecurityPermissionPrefixDefaultResolver
    {
        #region IDefaultResolver Members

        public override bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            KBObject designObj = KBObjectHelper.GetFromObject(properties);
            if (designObj == null && properties is PropertyManager)
            {
                designObj = ((PropertyManager)properties).Owner as KBObject;
            }

            // Example: an object under a Transaction named Customer gets "Customer_Services".
            if (designObj != null && designObj.Parent != null && designObj.Parent.Type == ObjClass.Transaction)
            {
                value = string.Format("{0}_Services", designObj.Parent.Name);
                return true;
            }
            // The base method repeats the same object lookup, so it resolves the same object found
            // here.
            return base.GetDefaultValue(properties, out value);
        }


        #endregion
    }
}
