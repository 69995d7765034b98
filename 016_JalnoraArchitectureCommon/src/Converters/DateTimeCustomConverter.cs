/*
 * Type converter for DateTime values that adds the KMString and StringStorage forms on top of the
 * standard DateTimeConverter. Stored forms are ISO 8601 round-trip text normalised to UTC, so a
 * value written by ConvertTo and read back by ConvertFrom keeps its instant. Plain string
 * conversion goes through local time instead. DateTime.MinValue is kept unchanged in both
 * directions and serves as the empty date.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using Jalnora.Common.Properties;

namespace Jalnora.Architecture.Common.Converters
{
    internal class DateTimeCustomConverter : DateTimeConverter
    {
        #region DateTimeConverter Overrides

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            return (sourceType == typeof(KMString))
                || (sourceType == typeof(StringStorage))
                || base.CanConvertFrom(context, sourceType);
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return (destinationType == typeof(KMString))
                || (destinationType == typeof(StringStorage))
                || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is StringStorage || value is KMString)
            {
                DateTime dt = (DateTime)base.ConvertFrom(context, culture, (value as StringStorage).Data);
                // Any date on 1 January of year 1 becomes MinValue, losing its time of day and
                // kind. For example, 0001-01-01T03:00:00Z comes back as MinValue with kind
                // Unspecified, so the switch below leaves it alone.
                if ((dt.Year == 1) && (dt.Month == 1) && (dt.Day == 1))
                {
                    dt = DateTime.MinValue; // Los ceros se vuelven minvalue (le estamos dando clima de fecha vacía)
                }
                switch (dt.Kind)
                {
                    // Text without an offset or Z suffix is taken as UTC, matching what ConvertTo
                    // writes, except for MinValue, which stays Unspecified.
                    case DateTimeKind.Unspecified:
                        if (dt != DateTime.MinValue)
                        {
                            dt = DateTime.SpecifyKind(dt, DateTimeKind.Utc);
                        }
                        break;

                    // Text with an offset parses as local time, so it is shifted to get every
                    // non-empty stored date back in UTC.
                    case DateTimeKind.Local:
                        dt = dt.ToUniversalTime();
                        break;
                }

                return dt;
            }
            else if (value is string)
            {
                // A plain string with no zone information is taken as local time, the counterpart
                // of the ToLocalTime in ConvertTo.
                DateTime dt = (DateTime)base.ConvertFrom(context, culture, value);
                if (dt.Kind == DateTimeKind.Unspecified)
                {
                    dt = DateTime.SpecifyKind(dt, DateTimeKind.Local);
                }

                return dt;
            }
            else
            {
                return base.ConvertFrom(context, culture, value);
            }
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (value is DateTime)
            {
                DateTime dt = (DateTime)value;

                if ((destinationType == typeof(StringStorage)) || (destinationType == typeof(KMString)))
                {
                    // MinValue is written unchanged, so the empty date round-trips without a zone
                    // suffix.
                    if (dt != DateTime.MinValue)
                    {
                        switch (dt.Kind)
                        {
                            case DateTimeKind.Unspecified:
                                // An Unspecified value is assumed to already hold UTC: only its
                                // kind is set and the clock value is not shifted.
                                dt = DateTime.SpecifyKind(dt, DateTimeKind.Utc);
                                break;

                            case DateTimeKind.Local:
                                dt = dt.ToUniversalTime();
                                break;
                        }
                    }

                    // With kind Utc the round-trip format ends in Z, so ConvertFrom reads back the
                    // same instant.
                    string s = dt.ToString("o");   // Está en ISO8601: 2007-06-14T02:05:00.0000000Z
                    return (destinationType == typeof(StringStorage)) ? new StringStorage(s) : new KMString(s);
                }
                else if (destinationType == typeof(string))
                {
                    // Per .NET rules, ToLocalTime treats an Unspecified value as UTC.
                    dt = dt.ToLocalTime();
                    return base.ConvertTo(context, culture, dt, destinationType);
                }
            }

            return base.ConvertTo(context, culture, value, destinationType);
        }

        #endregion
    }
}
