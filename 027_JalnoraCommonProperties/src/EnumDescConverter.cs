/*
 * Converts values of one enum type to display text and back. ConvertTo and ConvertFrom both go
 * through Describe, so text is read back only if it equals Describe's output exactly, which is an
 * ordinal, case-sensitive match. Input that is not this enum type, or not a string, falls through
 * to EnumConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Reflection;

namespace Jalnora.Common.Properties
{
    /// <summary>
    /// Shows each member of an enumeration by its Description attribute (its name when it has
    /// none) and reads members back from either.
    /// </summary>
    public class EnumDescConverter : EnumConverter
    {
        private readonly Type m_EnumType;

        public EnumDescConverter(Type type)
            : base(type)
        {
            m_EnumType = type;
        }

        private string Describe(object value)
        {
            string name = Enum.GetName(m_EnumType, value);
            // Enum.GetName returns null when the value matches no single named member, such as an
            // undeclared number. Such a value has no field to read a description from, so it is
            // formatted with the invariant culture instead.
            if (name == null)
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            FieldInfo field = m_EnumType.GetField(name);
            DescriptionAttribute description = (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
            return description != null ? description.Description : name;
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && m_EnumType.IsInstanceOfType(value))
                return Describe(value);
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            string text = value as string;
            if (text != null)
            {
                // Scans the members in the order GetValues returns them, so if two members share a
                // description the first one wins. Text that matches no description or name goes on
                // to the base converter.
                foreach (object member in Enum.GetValues(m_EnumType))
                    if (Describe(member) == text)
                        return member;
            }
            return base.ConvertFrom(context, culture, value);
        }
    }
}
