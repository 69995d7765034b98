/*
 * Always succeeds with a null default, whatever the bag holds, and declares no dependencies.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class GridColumnClassDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
