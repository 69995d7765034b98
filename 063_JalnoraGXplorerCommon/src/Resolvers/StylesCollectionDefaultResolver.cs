/*
 * Defaults the styles collection to the two-character text "[]", and reports an empty dependency
 * list.
 */
using Jalnora.Common.Properties;

namespace Jalnora.GXplorer.Common.Resolvers
{
    class StylesCollectionDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public string[] GetDependencies()
        {
            return new string[] { };
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = "[]";
            return true;
        }

        #endregion
    }
}
