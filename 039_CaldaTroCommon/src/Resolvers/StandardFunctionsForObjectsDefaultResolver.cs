using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Resolvers
{
    /// <summary>
    /// An object's standard functions setting (STD_FUNC_OBJECT) defaults to the one of the
    /// model's environment generator (STD_FUNC).
    /// </summary>
    public class StandardFunctionsForObjectsDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            KBModel model = ResolverHelper.GetModel(properties);
            return model != null && GetEnvironmentDefaultValue(model, out value);
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion

        /// <summary>
        /// The STD_FUNC value of the model's environment generator; false when the model has no
        /// environment or its generator has no such value.
        /// </summary>
        public static bool GetEnvironmentDefaultValue(KBModel model, out object value)
        {
            value = null;
            GxEnvironment environment = model.GetAs<GxModel>().Environment;
            PropertiesObject generatorProperties = environment != null ? environment.Properties : null;
            if (generatorProperties != null)
                value = generatorProperties.GetPropertyValue("STD_FUNC");
            return value != null;
        }
    }
}
