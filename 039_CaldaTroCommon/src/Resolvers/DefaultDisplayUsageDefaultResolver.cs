/*
 * Resolves the display-usage default from the design model of the model that ResolverHelper finds.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    /// <summary>
    /// Return the setting made through the WS_View property of the design model.
    /// </summary>
    public class DefaultDisplayUsageDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            var model = ResolverHelper.GetModel(properties);
            if (model != null)
            {
                // Once a model exists, the answer is always a bool and always accepted. A missing
                // model gives null and false, leaving the property without a default.
                value = model.GetDesignModel().GetPropertyValue<bool>("WS_View");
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
