/*
 * Reads a default from the environment's DesignModel, under a property name that subclasses
 * supply. Unlike the environment resolver, it does no validity check. Any value, null included, is
 * returned as found once the bag is a PropertyManager owned by a KBObject.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public abstract class FromVersionDefaultResolver : IDefaultResolver
    {
        protected abstract string PropertyName { get; }

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            PropertyManager pm = properties as PropertyManager;
            if (pm != null)
            {
                KBObject objectContext = pm.Owner as KBObject;
                if (objectContext != null)
                {
                    // True is returned even when the design model yields null.
                    value = objectContext.Model.Environment.DesignModel.GetPropertyValue(PropertyName);
                    return true;
                }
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
