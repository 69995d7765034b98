/*
 * Defaults the delete usage to the WS_Delete flag of the design model.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class DefaultDeleteUsageDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            var model = ResolverHelper.GetModel(properties);
            if (model != null)
            {
                // The flag is read as a bool, so any model yields a boolean default; with no
                // model, null and false are returned.
                value = model.GetDesignModel().GetPropertyValue<bool>("WS_Delete");
                return true;
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
