using System;
using System.Globalization;

namespace CaldaTro.Debugx
{
	/// <summary>
	/// Reads the values of the specifier's facts: numbers, written plain (12) or as a quoted atom ('12'),
	/// and literals, a GX string written inside an atom ('''Name''' or '"Name"').
	/// </summary>
	public static class Util
	{
		/// <summary>
		/// The number a fact value holds; a value that holds none gives 0.
		/// </summary>
		public static int ToNumber(string value)
		{
			int number;
			int.TryParse(Unquote(value), NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
			return number;
		}

		public static bool IsNumeric(string value)
		{
			int number;
			return int.TryParse(Unquote(value), NumberStyles.Integer, CultureInfo.InvariantCulture, out number);
		}

		public static bool IsLiteral(string value)
		{
			if (value == null || value.Length < 4)
				return false;
			return (value.StartsWith("'''") && value.EndsWith("'''") && value.Length >= 6)
				|| (value.StartsWith("'\"") && value.EndsWith("\"'"));
		}

		private static string Unquote(string value)
		{
			if (value == null)
				return string.Empty;
			value = value.Trim();
			if (value.Length >= 2 && value.StartsWith("'") && value.EndsWith("'"))
				value = value.Substring(1, value.Length - 2);
			return value;
		}
	}
}
