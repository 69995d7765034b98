/*
 * Always supplies the same generated-language value. It comes from passing the string form of a
 * fixed code to GeneratedLanguageConverter, and the bag is not consulted.
 */
using Jalnora.Common.Diagnostics;
using Jalnora.Common.Properties;
using CaldaTro.Common.CustomTypes;

namespace CaldaTro.Common.Resolvers
{
    public class GeneratedLanguageDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            int genLanguage = 11;
            value = new GeneratedLanguageConverter().ConvertFrom(genLanguage.ToString());
            return true;
        }

        public string[] GetDependencies()
        {
            return null;
        }

        #endregion
    }
}
