/*
 * Keeps its property hidden and defaults it to the string form of the referenced object's entity
 * key Id, or to "0" when no object is referenced.
 */
using System;
using Jalnora.Common.Properties;
using CaldaTro.Common.Resolvers;
using Jalnora.Architecture.Common.Objects;

namespace Jalnora.GXplorer.UserControls.QueryViewer.PropertiesResolvers
{
    /// <summary>
    /// Resolvers for QueryObjectId. Secret Property
    /// </summary>
    public class ObjectIdResolver : IVisibleResolver, IDefaultResolver
    {
        /// <summary>
        /// The same array instance is returned from every GetDependencies call, so all callers
        /// share it.
        /// </summary>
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
                // Example: an entity key Id of 42 yields the string "42".
                value = objRef.EntityKey.Id.ToString();
            }
            else
            {
                value = "0";
            }
            return true;
        }
    }
}
