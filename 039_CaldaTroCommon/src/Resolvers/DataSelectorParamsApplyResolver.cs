/*
 * Apply resolver that makes properties applicable only while "idDataSelector" has a non-null
 * value, which is also its sole declared dependency.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    public class DataSelectorParamsApplyResolver : IApplyResolver
    {
        #region IApplyResolver Members

        public bool IsApplicable(IPropertyBag properties)
        {
            return (properties.GetPropertyValue("idDataSelector") != null);
        }

        #endregion

        #region IResolver Members

        public string[] GetDependencies()
        {
            return new string[] { "idDataSelector" };
        }

        #endregion
    }
}
