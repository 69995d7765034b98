/*
 * Accepts every styles collection value and reports no dependencies, so the "[]" default and any
 * edit pass validation.
 */
using Jalnora.Common.Properties;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class StylesCollectionValidResolver : IValidResolver
    {
        #region IValidResolver Members

        public string[] GetDependencies()
        {
            return new string[]{};
        }

        public bool IsValid(IPropertyBag propertyBag, object value)
        {
            return true;
        }

        #endregion
    }
}
