/*
 * Accepts every value for the default description, and reports null dependencies.
 */
using Jalnora.Common.Properties;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class QueryElementDefaultDescriptionValidResolver : IValidResolver
    {

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
