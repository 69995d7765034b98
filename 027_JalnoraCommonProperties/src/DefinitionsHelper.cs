using System;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// The key under which the property definitions of a class are kept and extended: the
    /// class's full name.
    /// </summary>
    public static class DefinitionsHelper
    {
        public static string GetPropertiesDefinitionKey(Type type)
        {
            return type.FullName;
        }

        public static string GetPropertiesDefinitionKey<T>()
        {
            return GetPropertiesDefinitionKey(typeof(T));
        }

        /// <summary>
        /// The property descriptors of a class.
        /// </summary>
        public static System.ComponentModel.PropertyDescriptorCollection GetDefinitions(Type type)
        {
            return System.ComponentModel.TypeDescriptor.GetProperties(type);
        }
    }
}
