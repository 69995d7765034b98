using Jalnora.Architecture.Common.Objects;
using Jalnora.Common.Properties;
using CaldaTro.Common.Entities;

namespace CaldaTro.Common.Resolvers
{
    /// <summary>
    /// A generator's standard functions setting (STD_FUNC) defaults to the one of the model's
    /// environment generator; the environment generator itself keeps its definition's default.
    /// </summary>
    public class StandardFunctionsForEnvironmentDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            KBModel model = ResolverHelper.GetModel(properties);
            if (model == null)
                return false;
            GxEnvironment environment = model.GetAs<GxModel>().Environment;
            if (environment == null || ReferenceEquals(environment.Properties, properties))
                return false;
            return StandardFunctionsForObjectsDefaultResolver.GetEnvironmentDefaultValue(model, out value);
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
