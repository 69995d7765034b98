/*
 * Holds two resolvers for warning settings. One gives SPC_WARNINGS_DISABLED a fixed default
 * string, and the other only reports that it has no dependencies.
 */
using CaldaTro.Common.Resolvers;
using Jalnora.Common.Properties;

namespace CaldaTro.Resolvers
{
    internal sealed class CBLSPC_WARNINGS_DISABLEDResolver : CBLResourceResolverBase, IDefaultResolver
    {
        #region IDefaultResolver Members
        public bool GetDefaultValue(IPropertyBag propertyBag, out object value)
        {
			// Three space-separated codes in one string, returned as they are.
			value = "spc0096 spc0107 spc0142";
            return true;
        }
        #endregion

        #region IValuesResolver Members
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
	}

    /// <summary>
    /// Adds no interface beyond the base class and declares only GetDependencies.
    /// </summary>
    internal sealed class CBLSPC_WARNINGS_AS_ERRORSResolver : CBLResourceResolverBase
    {
        #region IValuesResolver Members
        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
