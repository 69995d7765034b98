/*
 * Gives each query element the fixed default description "nuevo", ignores the bag, and reports
 * null dependencies.
 */
using Jalnora.Common.Properties;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QueryElementDefaultDescriptionDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = "nuevo";
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
