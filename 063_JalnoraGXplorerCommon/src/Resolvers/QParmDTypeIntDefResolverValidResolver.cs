/*
 * Accepts every value of the parameter data-type property. Its only other behaviour is reporting
 * "QParmBasedOnHasReference" as its dependency.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;
using CaldaTro.Common;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QParmDTypeIntDefResolverValidResolver : IValidResolver
    {
        string[] m_dependencies = { "QParmBasedOnHasReference" };
        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            return true;
        }
        public string[] GetDependencies()
        {
            return m_dependencies;
        }
        #endregion
    }
}
