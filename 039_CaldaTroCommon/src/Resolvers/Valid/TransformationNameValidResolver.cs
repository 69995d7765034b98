/*
 * Accepts any non-empty string, including whitespace-only text. Null, the empty string and
 * non-string values are invalid.
 */
using Jalnora.Common.Properties;

namespace CaldaTro.Common.Resolvers.Valid
{
    public class TransformationNameValidResolver : IValidResolver
    {
        #region IValidResolver Members

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            return value is string && ((string)value).Length > 0;
        }
        #endregion

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
