/*
 * In UserMode "1", hides its property for external queries and shows it otherwise, and its default
 * is the empty string. ObjectResolver writes the actual name into ObjectName whenever Object is
 * set, and clears it on reset.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    public class ObjectNameResolver : ResolverBase, IVisibleResolver, IDefaultResolver
    {
        /// <summary>
        /// Shared by every GetDependencies call and never rebuilt.
        /// </summary>
        private string[] mdependencies = new string[] { "Object", "IsExternalQuery"};
        public bool IsVisible(IPropertyBag properties)
        {
            if (CompareFromContext(properties, "UserMode", "1") == 0)
            {
                // external query return.
                bool isexternalquery = properties.GetPropertyValue<bool>("IsExternalQuery");
                if (isexternalquery)
                {
                    return false;
                }
            }
            return true;
        }

        public string[] GetDependencies()
        {
            return mdependencies;
        }


        /// <summary>
        /// Always reports "" as the default, so a viewer with no object shows an empty name.
        /// </summary>
        public bool GetDefaultValue(IPropertyBag properties, out object value)
        {
            value = "";
            return true;
        }

    }
}
