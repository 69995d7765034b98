/*
 * Takes the default from the AUTO_REFRESH property of the design model behind the bag's Model
 * value.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class AutomaticRefreshDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;

            // This is a direct cast, so a Model value of another type throws rather than yielding
            // null.
            KBModel model = (KBModel)properties.GetPropertyValue("Model");
            if (model == null) 
                return false;

            KBModel design = model.GetDesignModel();
            value = design.GetPropertyValue("AUTO_REFRESH");
            // A default is reported only when the design model holds a non-null value.
            return (value != null);
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
