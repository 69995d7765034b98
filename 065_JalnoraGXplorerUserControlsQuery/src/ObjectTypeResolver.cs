/*
 * Keeps its property hidden and defaults it from the Object reference. It gives "Query" when the
 * entity key type matches QueryObject's type GUID, "DataProvider" for any other object type, and
 * "" when no object is referenced.
 */
using System;
using Jalnora.Common.Properties;
using Jalnora.Architecture.Common.Objects;
using Jalnora.GXplorer.Common.Objects;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    public class ObjectTypeResolver : IVisibleResolver, IDefaultResolver
    {
        private string[] mdependencies = new string[] { "Object", "IsExternalQuery" };
        public bool IsVisible(IPropertyBag properties)
        {
            return false;
        }

        public string[] GetDependencies()
        {
            return mdependencies;
        }

        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            KBObjectReference objRef = properties.GetPropertyValue<KBObjectReference>("Object");
            if (objRef != null)
            {
                // Any non-query type maps to "DataProvider", not only data providers.
                value = objRef.EntityKey.Type == QueryObject.GuidType() ? "Query" : "DataProvider";
            }
            else
            {
                value = "";
            }
            return true;
        }
    }
}
