/*
 * Formats DateTime values as culture-dependent date and time strings and trims values to whole
 * seconds or whole days. The public ToLocal methods first convert to local time and then pass the
 * value to the private formatters. Those formatters use the current culture's short date pattern
 * and a long time pattern with its seconds removed. DateToStringPattern exposes that same combined
 * pattern as text.
 */
using System;
using System.Globalization;
using System.Collections.Generic;

namespace Jalnora.Common.Helpers.Dates
{
    public static class DateHelper
    {
        public static string ToLocalString(this DateTime dateTime)
        {
            DateTime local = dateTime.ToLocalTime();
            return ToString(local);
        }

        public static string ToLocalShortDate(DateTime date)
        {
            DateTime local = date.ToLocalTime();
            return ToShortDate(local);
        }

        public static string ToLocalShortTime(DateTime time)
        {
            DateTime local = time.ToLocalTime();
            return ToShortTime(local);
        }

        private static string ToString(DateTime dateTime)
        {
            return string.Format("{0} {1}", ToShortDate(dateTime), ToShortTime(dateTime));
        }

        private static string ToShortDate(DateTime date)
        {
            return date.ToShortDateString();
        }

        private static string ToShortTime(DateTime time)
        {
            string pattern = ShortTimePattern();
            return time.ToString(pattern);
        }

        /// <summary>
        /// Derives a short time pattern by deleting the first seconds field and the colon before
        /// it. For "h:mm:ss tt", the first 's' is at index 5 after a ':', so the colon is removed
        /// to give "h:mmss tt", and then every 's' is stripped to give "h:mm tt". A pattern with no
        /// 's', or whose first 's' is not right after a colon, is returned unchanged.
        /// </summary>
        private static string ShortTimePattern()
        {
            string pattern = DateTimeFormatInfo.CurrentInfo.LongTimePattern;
            int index = pattern.IndexOf("s");
            if (index > 0 && pattern[index - 1] == ':')
            {
                pattern = pattern.Remove(index - 1, 1);
                pattern = pattern.Replace("s", string.Empty);
            }
            return pattern;
        }

        public static string DateToStringPattern()
        {
            // Matches the layout that the private ToString produces: the short date pattern, one
            // space, then the trimmed time pattern.
            return DateTimeFormatInfo.CurrentInfo.ShortDatePattern + " " + ShortTimePattern();
        }

        public static DateTime Maximum(IEnumerable<DateTime> times)
        {
            return Range.Maximum<DateTime>(times);
        }

        public static DateTime Minimum(IEnumerable<DateTime> times)
        {
            return Range.Minimum<DateTime>(times);
        }

        public static DateTime GetVallevanDateTime(DateTime d)
        {
            // Drops milliseconds and sub-second ticks. No DateTimeKind is passed, so the result's
            // Kind is Unspecified.
            return new DateTime(d.Year, d.Month, d.Day, d.Hour, d.Minute, d.Second);
        }

        public static DateTime GetVallevanDate(DateTime d)
        {
            // Keeps only the calendar date, with the time set to midnight and Kind Unspecified.
            return new DateTime(d.Year, d.Month, d.Day);
        }
    }
}
