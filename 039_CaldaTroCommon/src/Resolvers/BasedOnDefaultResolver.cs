/*
 * Inherits idBasedOn from the parent that AttParentResolver.Instance finds for that property, and
 * reads it through PropertyAccessor. With no parent, it reports no default. When a parent exists,
 * the call always returns true, even if the inherited value was cleared.
 */
using Jalnora.Common.Helpers;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Services;
using Jalnora.Architecture.Common;
using CaldaTro.Common.Objects;
using CaldaTro.Common.Services;
using CaldaTro.Common.Helpers;


using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class BasedOnDefaultResolver : IDefaultResolver
    {

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            object parent = AttParentResolver.Instance.GetParent(properties, "idBasedOn");
            if (parent != null)
            {
                value = PropertyAccessor.GetValue(parent, "idBasedOn");
                // An Attribute owner does not take over a parent reference whose BasedOn kind is
                // Attribute. The value is set to null, yet true is still returned, so the default
                // is an explicit null rather than "no default".
                if (((PropertyManager)properties).Owner is Attribute && value is BasedOnReference && ((BasedOnReference)value).BasedOn == BasedOnType.Attribute)
                    value = null;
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
