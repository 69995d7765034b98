/*
 * Rejects null and the string "UMPV"; string.Compare is case-sensitive and culture-based, so
 * "umpv" or any other text passes.
 */
using Jalnora.Architecture.Common.Services;
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers
{
    /// <summary>
    /// Valid if value is different to UMPV
    /// </summary>
    public class StandardFunctionsForObjectsValidResolver : IValidResolver
    {
        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            return value != null && string.Compare("UMPV", value.ToString()) != 0;
        }

        public string[] GetDependencies()
        {
            return null;
        }
        #endregion
    }
}
