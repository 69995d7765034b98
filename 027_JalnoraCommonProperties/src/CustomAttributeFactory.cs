using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Makes attributes from their text in the property definitions:
    /// "Namespace.TypeName(Name=Value, Name=Value), Assembly, ...", where each Name=Value sets a
    /// property of the attribute (a name may come again, setting it again). Each text is made
    /// once; an unknown type gives null.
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
