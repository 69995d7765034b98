/*
 * Defaults a query's maximum count to the empty string, which QueryObjectMaxCountValidResolver
 * accepts, and reports null dependencies.
 */
using Jalnora.Common.Properties;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QueryObjectMaxCountDefaultResolver : IDefaultResolver
    {

        #region IDefaultResolver Members

        public string[] GetDependencies()
        {
            return null;
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = "";
            return true;
        }

        #endregion
    }
}
