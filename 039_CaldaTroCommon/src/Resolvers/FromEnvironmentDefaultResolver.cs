/*
 * Copies a default from the environment's target model. The base class reads the property named by
 * a subclass from the owning KB object's TargetModel. It keeps the value only if this bag's
 * descriptor for the same name accepts it. The subclasses bind the lookup to USE_ENCRYPTION,
 * HTTP_PROTOCOL and WEB_SECURITY_LEVEL.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public abstract class FromEnvironmentDefaultResolver : IDefaultResolver
    {
        /// <summary>
        /// The same name is used both to read the target model and to find the local descriptor, so
        /// the two property names must match.
        /// </summary>
        protected abstract string PropertyName { get; }

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            PropertyManager pm = properties as PropertyManager;
            if (pm != null)
            {
                // Only a bag owned by a KBObject can reach the environment. Any other bag gets
                // null and false.
                KBObject objectContext = pm.Owner as KBObject;
                if (objectContext != null)
                {
                    value = objectContext.Model.Environment.TargetModel.GetPropertyValue(PropertyName);
                    if (pm is PropertyManager)
                    {
                        PropertyManager.PropertySpecDescriptor descriptor = pm.GetPropertyDescriptor(PropertyName);
                        // A missing descriptor or a rejected value ends in null and false, so an
                        // unaccepted environment value is never returned.
                        if (descriptor != null && descriptor.IsValidValue(value))
                        {
                            return true;
                        }
                    }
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

    public class FromEnvironmentDefaultResolver_EncryptUrlParameters : FromEnvironmentDefaultResolver
    {
        protected override string PropertyName
        {
            get { return "USE_ENCRYPTION";}
        }
    }

    public class FromEnvironmentDefaultResolver_ProtocolSpecification : FromEnvironmentDefaultResolver
    {
        protected override string PropertyName
        {
            get { return "HTTP_PROTOCOL";}
        }
    }

    public class FromEnvironmentDefaultResolver_WebSecurityLevel : FromEnvironmentDefaultResolver
    {
        protected override string PropertyName
        {
            get { return "WEB_SECURITY_LEVEL";}
        }
    }
}
