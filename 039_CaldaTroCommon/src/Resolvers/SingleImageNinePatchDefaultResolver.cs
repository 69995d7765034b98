/*
 * Defaults the nine-patch flag to whether SingleImageNinePatchReadonlyResolver.IsNinePatchFile
 * judges the image a nine-patch file, and always reports it as found. It reuses that class's
 * dependency list, so both declare the same inputs.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class SingleImageNinePatchDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = SingleImageNinePatchReadonlyResolver.IsNinePatchFile(properties);
            return true;
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return SingleImageNinePatchReadonlyResolver.Dependencies;
        }

        #endregion
    }
}
