/*
 * Three resolvers supply the client id, client secret and client encryption key defaults. Each
 * passes its own output type id to the inherited GetModelEntityOutputProperty. All loading and
 * fallback behaviour therefore lives in PropertyFromGivenObjKey, and these classes differ only in
 * that number.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using Jalnora.Udm.Framework;
using CaldaTro.Common;
using Jalnora.Architecture.Common;
using CaldaTro.Common.Helpers;
using Jalnora.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
    public class IntegratedSecurityClientIdDefaultResolver : PropertyFromGivenObjKey, IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // The inherited helper returns true on every path, so this resolver always reports a
            // default, which is an empty string when nothing is stored or the object is new.
            return GetModelEntityOutputProperty(properties, 1550, out value);
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }

    public class IntegratedSecurityClientSecretDefaultResolver : PropertyFromGivenObjKey, IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // This follows the same flow as the client id resolver, with its own output type id.
            return GetModelEntityOutputProperty(properties, 1551, out value);
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }

    public class IntegratedSecurityClientEncryptionKeyDefaultResolver : PropertyFromGivenObjKey, IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // This follows the same flow as the client id resolver, with its own output type id.
            return GetModelEntityOutputProperty(properties, 1552, out value);
        }


        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
