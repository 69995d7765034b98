/*
 * Converts between a semicolon-separated string and a TableStyleCollection so a table's column
 * styles can be edited and stored as text. ElementStyleConverter parses and prints each segment,
 * and any other source or target type goes to the base TypeConverter.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using CaldaTro.Common.CustomTypes;

namespace Jalnora.Patterns.WorkWithDevices.Custom
{
    public class ColumnStyleConverter : System.ComponentModel.TypeConverter
    {
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return sourceType == typeof(string) || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override Object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, Object value)
        {
            if (value is string)
            {
                TableStyleCollection styles = new TableStyleCollection();
                string stringValue = (string)value;
                // Each segment becomes one style, in order, so "a;b" yields two styles. An empty
                // string still splits into one empty segment and so produces one style.
                foreach (string str in stringValue.Split(';'))
                {
                    styles.Styles.Add(ElementStyleConverter.ElementStyleFromString(str));
                }
                return styles;
            }
            else
            {
                return base.ConvertFrom(context, culture, value);
            }
        }

        public override Object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, Object value, Type destinationType)
        {
            if (destinationType == typeof(string))
            {
                // A null value, or any value that is not a TableStyleCollection, becomes an empty
                // string rather than an error.
                if (value is TableStyleCollection)
                {
                    System.Collections.Generic.List<string> classList = new System.Collections.Generic.List<string>();
                    foreach (ElementStyle style in ((TableStyleCollection)value).Styles)
                    {
                        classList.Add(ElementStyleConverter.ElementStyleToString(style));
                    }
                    // Joined with the same ';' separator that ConvertFrom splits on.
                    return String.Join(";", classList.ToArray());
                }
                else
                {
                    return String.Empty;
                }
            }
            else
            {
                return base.ConvertTo(context, culture, value, destinationType);
            }
        }
    }
}
