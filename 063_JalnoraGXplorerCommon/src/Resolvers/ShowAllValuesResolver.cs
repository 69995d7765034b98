/*
 * Defaults the show-all-values flag to false regardless of the bag, and GetDependencies reports an
 * empty array.
 */
using Jalnora.Common.Properties;
using Jalnora.GXplorer.Runtime.ServiceObjects;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class ShowAllValuesResolver : IDefaultResolver
    {
        string[] m_dependencies = { "QueryElementFunctionType", "QueryElementIsFilter", "QueryElementIsOrderNode", "QueryElementFunctionType" };

        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = false;
            return true;
        }

        public string[] GetDependencies()
        {
            return new string[] {};
        }

        #endregion
    }
}
