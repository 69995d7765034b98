/*
 * Supplies the default for the help language option: the default language of the model taken from
 * the property bag, wrapped in a HelpGeneratorLanguageType. When there is no model or no default
 * language, it returns false and sets the value to null, leaving the option without a default.
 */
using Jalnora.Common.Properties;
using Jalnora.Packages.HelpGenerator.Options.Types;
using Jalnora.Architecture.Common.Helpers;
using CaldaTro.Common.Helpers;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Packages.HelpGenerator.Options.Resolvers
{
    public class HelpGeneratorLanguageTypeDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            KBModel model = PropertyContextHelper.GetModel(properties);
            if (model != null)
            {
                LanguageReference lr = KBHelper.GetDefaultKBLanguage(model);
                if (lr != null)
                {
                    value = new HelpGeneratorLanguageType(lr);
                    return true;
                }
            }
            value = null;
            return false;
        }

        public string[] GetDependencies()
        {
            // No dependencies having types
            return null;
        }

        #endregion
    }
}
