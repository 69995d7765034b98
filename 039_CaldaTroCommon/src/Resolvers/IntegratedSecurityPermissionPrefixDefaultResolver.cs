/*
 * Defaults the permission prefix to the name of the KB object behind the bag.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
    public class IntegratedSecurityPermissionPrefixDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        /// <summary>
        /// The method is virtual so the SD variant can apply its Transaction rule first and fall
        /// back here.
        /// </summary>
        public virtual bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            KBObject designObj = KBObjectHelper.GetFromObject(properties);
            // When the helper finds no object, a PropertyManager's owner is tried. An owner that
            // is not a KBObject leaves null, and the method then returns false.
            if (designObj == null && properties is PropertyManager)
            {
                designObj = ((PropertyManager)properties).Owner as KBObject;
            }

            if (designObj != null)
            {
                value = designObj.Name;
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
