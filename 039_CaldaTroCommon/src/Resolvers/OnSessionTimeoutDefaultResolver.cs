/*
 * Defaults the session-timeout behaviour to the design model's OnSessionTimeout property. Ignore
 * is used whenever there is no model, no design model or no stored value.
 */
using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class OnSessionTimeoutDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = "Ignore";

            KBModel model = (KBModel)properties.GetPropertyValue("Model");
            // A missing model still reports a default, namely Ignore.
            if (model == null)
                return true;

            KBModel design = model.GetDesignModel();
            if (design != null)
            {
                value = design.GetPropertyValue("OnSessionTimeout");
            }
            // Ignore is restored when the design model holds a null value.
            if (value == null)
                value = "Ignore";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
