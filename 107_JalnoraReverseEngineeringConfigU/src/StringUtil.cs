using System;
using System.Text;

namespace Jalnora.ReverseEngineering.Config.Util
{
	/// <summary>
	/// String helpers of the reverse engineering: name comparison and the making of names and
	/// descriptions from database names.
	/// </summary>
	public static class StringUtil
	{
		/// <summary>
		/// True when both are null, or equal without regard to case.
		/// </summary>
		public static bool EqualsIgnoreCase(string a, string b)
		{
			return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>
		/// Puts a blank between a lower-case letter and the upper-case one after it and turns
		/// underscores into blanks: "CustomerName" and "Customer_Name" give "Customer Name".
		/// </summary>
		public static string SeparateLowersUppers(string text)
		{
			StringBuilder result = new StringBuilder();
			for (int i = 0; i < text.Length; i++)
			{
				char current = text[i];
				if (current == '_')
				{
					if (result.Length > 0 && result[result.Length - 1] != ' ')
						result.Append(' ');
					continue;
				}
				if (i > 0 && char.IsUpper(current) && char.IsLower(text[i - 1]))
					result.Append(' ');
				result.Append(current);
			}
			return result.ToString().Trim();
		}

		/// <summary>
		/// The text without the occurrences of part (compared without case); the text itself when
		/// part is empty.
		/// </summary>
		public static string RemoveSubstring(string text, string part)
		{
			if (string.IsNullOrEmpty(text) || string.IsNullOrEmpty(part))
				return text;
			StringBuilder result = new StringBuilder();
			int start = 0;
			int found;
			while ((found = text.IndexOf(part, start, StringComparison.OrdinalIgnoreCase)) >= 0)
			{
				result.Append(text, start, found - start);
				start = found + part.Length;
			}
			result.Append(text, start, text.Length - start);
			return result.ToString();
		}

		/// <summary>
		/// A one-character string that a model name may hold: a letter, a digit or an underscore.
		/// </summary>
		public static bool IsValidGXCharacter(string character)
		{
			return character.Length == 1 && (char.IsLetterOrDigit(character[0]) || character[0] == '_');
		}

		/// <summary>
		/// A one-character string holding a digit.
		/// </summary>
		public static bool IsNumber(string character)
		{
			return character.Length == 1 && char.IsDigit(character[0]);
		}
	}
}
