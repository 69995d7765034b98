/*
 * Chooses the default help generator type. The value is "HelpGeneratorTypeHtml" unless the target
 * model of the bag's "Model" is not a web generator, in which case it is "HelpGeneratorTypeCHM".
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Helpers;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.Packages.HelpGenerator.Resolvers
{
    public class HelpGeneratorTypeDefaultResolver : IDefaultResolver
    {
        #region IDefaultResolver Members

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            // This value is set first, so the out value is "HelpGeneratorTypeHtml" even when the
            // method returns false.
            value = "HelpGeneratorTypeHtml";
            KBModel model = (KBModel)properties.GetPropertyValue("Model");
            if (model != null)
            {
                model = model.Environment.TargetModel;
                // A null target model keeps the HTML value but still reports a default as found.
                if(model != null && !GeneratorHelper.IsWebGenerator(model))
                    value = "HelpGeneratorTypeCHM";
                return true;
            }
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
