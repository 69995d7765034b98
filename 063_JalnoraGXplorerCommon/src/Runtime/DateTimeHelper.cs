using System;
using System.Globalization;

namespace Jalnora.GXplorer.Runtime.Helpers
{
	/// <summary>
	/// Dates and date-times as the query language writes them (inside #…#): yyyy-MM-dd, or
	/// yyyy-MM-dd HH:mm (seconds accepted when read).
	/// </summary>
	public static class DateTimeHelper
	{
		private const string DateFormat = "yyyy-MM-dd";
		private const string DateTimeFormat = "yyyy-MM-dd HH:mm";
		private static readonly string[] s_DateTimeFormats = { "yyyy-MM-dd HH:mm", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-ddTHH:mm", "yyyy-MM-ddTHH:mm:ss" };

		public static string ConvertToString(DateTime value, bool onlyDate)
		{
			return value.ToString(onlyDate ? DateFormat : DateTimeFormat, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// hourIgnored tells that the text held a date alone. False when the text is no date.
		/// </summary>
		public static bool ParseDateTime(string text, out DateTime value, out bool hourIgnored)
		{
			text = (text ?? "").Trim().Trim('#').Trim();
			hourIgnored = true;
			if (DateTime.TryParseExact(text, DateFormat, CultureInfo.InvariantCulture, DateTimeStyles.None, out value))
				return true;
			hourIgnored = false;
			return DateTime.TryParseExact(text, s_DateTimeFormats, CultureInfo.InvariantCulture, DateTimeStyles.None, out value);
		}

		public static bool IsDateTimeValid(string text)
		{
			DateTime value;
			bool hourIgnored;
			return ParseDateTime(text, out value, out hourIgnored);
		}
	}
}
