/*
 * Takes the default from the WebUX property of the current model's design model. Without a model
 * there is no default. A null value from the design model still counts as found.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
    public class WebUserExperienceDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            Jalnora.Architecture.Common.Objects.KBModel model = ResolverHelper.GetModel(properties);

            if (model != null)
            {
                value = model.GetDesignModel().GetPropertyValue("WebUX");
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
