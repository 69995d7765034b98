/*
 * Defaults the package name to "com." followed by the KB name as converted by
 * AndroidPackageNameDefaultResolver.ToIdentifier. Without a model or KB version, the result is
 * null and false.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Helpers;
using Jalnora.Architecture.Common.Objects;

namespace CaldaTro.Common.Resolvers
{
    public class JavaPackageNameDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            KBModel model = PropertyContextHelper.GetModel(properties);
            // KBVersion only gates the lookup. The name itself comes from model.KB.
            if (model == null || model.KBVersion == null)
                return false;

            value = "com." + AndroidPackageNameDefaultResolver.ToIdentifier(model.KB.Name);
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
