using System.Globalization;
using System.Text;
using Jalnora.Architecture.Language.Parser;

namespace Jalnora.Architecture.Language.Helpers
{
	/// <summary>
	/// Writes keywords in the one spelling the sources keep: commands and reserved words with the
	/// first letter upper-case, prefixes (call, udp ...) lower-case. Names the user chose are left
	/// as written.
	/// </summary>
	public static class TokenNormalizer
	{
		/// <summary>
		/// The text as the tokenizer should store it; unchanged when the tokenizer does not
		/// normalize.
		/// </summary>
		public static string Normalize(IParserTokenizer tokenhandler, string text, int token, ExpressionType code)
		{
			if (tokenhandler != null && !tokenhandler.NormalizeText)
				return text;
			return Normalize(text, token, code);
		}

		public static string Normalize(string text, int token, ExpressionType code)
		{
			if (string.IsNullOrEmpty(text))
				return text;
			if (TokensIdsManager.IsCommandId((TokensIds)token))
				return NormalizeToFirstLetterUpper(text);
			return text;
		}

		/// <summary>
		/// "FOR EACH" and "for each" both give "For each".
		/// </summary>
		public static string NormalizeToFirstLetterUpper(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;
			return char.ToUpper(text[0], CultureInfo.InvariantCulture) + text.Substring(1).ToLowerInvariant();
		}

		/// <summary>
		/// Subroutine names are kept as written, without the blanks around them.
		/// </summary>
		public static string NormalizeSubroutineName(string text)
		{
			return text == null ? null : text.Trim();
		}

		/// <summary>
		/// Standard events (Start, Refresh, After trn ...) take an upper-case first letter in each
		/// word.
		/// </summary>
		public static string NormalizeStandardEvent(string text)
		{
			if (string.IsNullOrEmpty(text))
				return text;
			StringBuilder sb = new StringBuilder(text.Length);
			bool wordStart = true;
			foreach (char c in text)
			{
				sb.Append(wordStart ? char.ToUpper(c, CultureInfo.InvariantCulture) : char.ToLower(c, CultureInfo.InvariantCulture));
				wordStart = char.IsWhiteSpace(c);
			}
			return sb.ToString();
		}

		public static string NormalizePrefixName(string text)
		{
			return text == null ? null : text.ToLowerInvariant();
		}

		/// <summary>
		/// The event name as the specifier takes it: without the quotes of a user event and the
		/// blanks around it.
		/// </summary>
		public static string EventNameForSpec(string text)
		{
			if (text == null)
				return null;
			string name = text.Trim();
			if (name.Length >= 2 && (name[0] == '\'' || name[0] == '"') && name[name.Length - 1] == name[0])
				name = name.Substring(1, name.Length - 2);
			return name;
		}
	}
}
