using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Makes attributes from their text in the property definitions:
    /// "Namespace.TypeName(Name=Value, Name=Value), Assembly, ...". An attribute with a
    /// constructor taking CustomAttributeArgument gets the arguments there (a name may come more
    /// than once); any other gets each Name=Value set as a property. Each text is made once; an
    /// unknown type gives null.
    /// </summary>
    public static class CustomAttributeFactory
    {
        private static readonly Dictionary<string, Attribute> s_Attributes = new Dictionary<string, Attribute>();

        public static Attribute Create(string text)
        {
            if (string.IsNullOrEmpty(text))
                return null;
            lock (s_Attributes)
            {
                Attribute attribute;
                if (!s_Attributes.TryGetValue(text, out attribute))
                {
                    attribute = Build(text);
                    s_Attributes.Add(text, attribute);
                }
                return attribute;
            }
        }

        private static Attribute Build(string text)
        {
            string typeName = text;
            string arguments = null;
            int open = text.IndexOf('(');
            if (open >= 0)
            {
                int close = text.IndexOf(')', open);
                if (close < 0)
                    return null;
                arguments = text.Substring(open + 1, close - open - 1);
                typeName = text.Substring(0, open) + text.Substring(close + 1);
            }

            Type type = TypeLoader.GetType(typeName.Trim());
            if (type == null || !typeof(Attribute).IsAssignableFrom(type))
                return null;

            CustomAttributeArgument args = new CustomAttributeArgument();
            if (!string.IsNullOrEmpty(arguments))
            {
                foreach (string argument in arguments.Split(','))
                {
                    int equals = argument.IndexOf('=');
                    if (equals >= 0)
                        args.Add(argument.Substring(0, equals).Trim(), argument.Substring(equals + 1).Trim());
                }
            }

            // Attributes that read their own arguments take them in the constructor; the others
            // get them set as properties.
            if (type.GetConstructor(new[] { typeof(CustomAttributeArgument) }) != null)
                return (Attribute)Activator.CreateInstance(type, args);

            Attribute attribute = (Attribute)Activator.CreateInstance(type);
            if (!string.IsNullOrEmpty(arguments))
            {
                foreach (string argument in arguments.Split(','))
                {
                    int equals = argument.IndexOf('=');
                    if (equals < 0)
                        continue;
                    string name = argument.Substring(0, equals).Trim();
                    string value = argument.Substring(equals + 1).Trim();
                    PropertyInfo property = type.GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
                    if (property == null || !property.CanWrite)
                        continue;
                    object converted = property.PropertyType == typeof(string)
                        ? value
                        : TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(value);
                    property.SetValue(attribute, converted, null);
                }
            }
            return attribute;
        }
    }
}
