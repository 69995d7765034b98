/*
 * Supplies the default theme class for an attribute. Binary and bitmap attribute types get the
 * model's "Image" class, and every other type gets "Attribute". The method returns false with a
 * null value when the bag is not a PropertyManager, when no model is found, or when the model
 * lacks that class.
 */
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using CaldaTro.Common.Objects;
using CaldaTro.Common.CustomTypes;
using Jalnora.Architecture.Common.Helpers;

namespace CaldaTro.Common.Resolvers
{
    public class AttThemeBaseClassDefaultResolver : IDefaultResolver
    {
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = null;
            PropertyManager pm = properties as PropertyManager;
            if (pm != null)
            {
                KBModel model = PropertyContextHelper.GetModel(pm.PropertiesObject);
                if (model != null)
                {
                    ThemeClass defaultClass = null;
                    // The property value is cast straight to eDBType, so "AttType" must hold that
                    // enum.
                    eDBType attType = (eDBType)properties.GetPropertyValue("AttType");
                    if (attType == eDBType.BINARY || attType == eDBType.BITMAP)
                    {
                        defaultClass = ThemeClass.Get(model, "Image");
                    }
                    else
                    {
                        defaultClass = ThemeClass.Get(model, "Attribute");
                    }

                    if (defaultClass != null)
                    {
                        // The found class is wrapped in a new reference list on every call.
                        value = new ThemeClassReferenceList(defaultClass);
                        return true;
                    }
                }
            }
            return false;
        }

        public string[] GetDependencies()
        {
            return null;
        }
    }
}
