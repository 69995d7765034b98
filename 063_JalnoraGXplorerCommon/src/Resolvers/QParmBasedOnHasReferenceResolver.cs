/*
 * Gives a default boolean that is true when the parameter's "QueryParameterBasedOn" has a BasedOn
 * other than Nothing. It is false when BasedOn is Nothing or the value is absent. Reporting that
 * property as a dependency ties this default to it.
 */
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.GXplorer.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QParmBasedOnHasReferenceResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        string[] m_dependencies = { "QueryParameterBasedOn" };
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // The `as` cast turns a missing or differently typed value into null, which goes to
            // the false branch.
            QueryParameterBasedOn qpb = properties.GetPropertyValue("QueryParameterBasedOn") as QueryParameterBasedOn;
            if (qpb == null)
            {
                value = false;

            }
            else
            {
                value = (qpb.BasedOn != BasedOnType.Nothing);
            }
            // A default is supplied on both paths, so the method returns true either way.
            return true;
        }

        public string[] GetDependencies()
        {
            return m_dependencies;
        }

        #endregion
    }
}
