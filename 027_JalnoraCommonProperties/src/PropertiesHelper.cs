using System;
using System.ComponentModel;
using Jalnora.Common.Helpers;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// The settings attribute a property's descriptor carries, and the configuration settings
    /// that some properties mirror.
    /// </summary>
    public static class PropertiesHelper
    {
        /// <summary>
        /// The attribute of type T on the descriptor of the property being converted or edited;
        /// null when there is none.
        /// </summary>
        public static T GetDescriptorSettings<T>(ITypeDescriptorContext context) where T : Attribute
        {
            return context != null && context.PropertyDescriptor != null ? context.PropertyDescriptor.Attributes[typeof(T)] as T : null;
        }

        public static T GetDescriptorSettings<T>(PropertyDescriptor descriptor) where T : Attribute
        {
            return descriptor != null ? descriptor.Attributes[typeof(T)] as T : null;
        }

        public static T GetDescriptorSettings<T>(IPropertyBag bag, string propName) where T : Attribute
        {
            PropertyDescriptor descriptor = bag == null ? null : PropertyManager.GetFrom(bag).GetPropertyDescriptor(propName);
            return descriptor != null ? descriptor.Attributes[typeof(T)] as T : null;
        }

        /// <summary>
        /// The configuration setting of that name, as the user last set it.
        /// </summary>
        public static bool GetConfigurationProperty(string name, out string value)
        {
            return ConfigurationHelper.TryGetUserSetting(name, out value);
        }

        public static void SetConfigurationProperty(string name, object value)
        {
            ConfigurationHelper.SetUserSetting(name, value);
        }
    }
}
