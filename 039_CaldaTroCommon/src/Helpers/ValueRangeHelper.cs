/*
 * Splits a value-range expression into tokens and classifies each one as a number, date, quoted
 * string, the ':' separator, or unknown. Parse repeatedly takes the next token off the front of
 * the trimmed text. GetTokenType tests a token against the patterns in a fixed order, starting
 * with number.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace CaldaTro.Common.Helpers
{
	public static class ValueRangeHelper
	{
		public enum TokenType
		{
			Unknown = 0,
			Punctuation = 1,
			Number = 2,
			String = 3,
			Date = 4
		}

		public const string StringRegEx = "(\"[^\"]*\"|'[^']*')";
		private static Regex m_RegexValueChar = new Regex(string.Format("^{0}$", "(\"[^\"]*\"|'[^']*')"), RegexOptions.Compiled | RegexOptions.IgnoreCase);
		/// <summary>
		/// Matches a value between # signs: up to four digits, then two groups of one or two
		/// digits, each group preceded by '-' or '.'.
		/// </summary>
		private static Regex m_RegexValueDate = new Regex("^#[0-9]{1,4}(-|[.])[0-9]{1,2}(-|[.])[0-9]{1,2}#$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
		/// <summary>
		/// Accepts an optional sign and digits with an optional decimal point, such as "12", "12."
		/// or "-.5".
		/// </summary>
		private static Regex m_RegexValueInt = new Regex("^[+-]?([0-9]+[.]?[0-9]*|[.][0-9]+)$", RegexOptions.Compiled | RegexOptions.IgnoreCase);
		private static List<string> VRPunctuation = new List<string>(new string[] { ":" });

		public static List<string> Parse(string valueRangeExpression)
		{
			return ValueRangeHelper.Parse(valueRangeExpression, false);
		}

		/// <summary>
		/// Without preserveSpaces, whitespace-only tokens are dropped, but mixed separator runs
		/// such as " : " are kept exactly as they are.
		/// </summary>
		public static List<string> Parse(string valueRangeExpression, bool preserveSpaces)
		{
			List<string> list = new List<string>();
			string text = valueRangeExpression.Trim();
			string text2 = null;
			while ((text2 = ValueRangeHelper.GetNextToken(ref text)) != null)
			{
				if (text2 != null && (preserveSpaces || 0 < text2.Trim().Length))
				{
					list.Add(text2);
				}
			}
			return list;
		}

		/// <summary>
		/// Removes one token from the front of text, and sets text to null once it is used up. A
		/// run of whitespace and colons is one token. A quote starts a token that ends after the
		/// matching quote, or at the end if there is none, and anything else runs to the next
		/// separator or quote. "1:10" yields "1", ":", "10", and "'a' : 'b'" yields "'a'", " : ",
		/// "'b'".
		/// </summary>
		private static string GetNextToken(ref string text)
		{
			if (string.IsNullOrEmpty(text))
			{
				return null;
			}
			int num = 0;
			while (num < text.Length)
			{
				char c = text[num];
				if (char.IsWhiteSpace(c) || c == ':')
				{
					if (num == 0)
					{
						while (++num < text.Length && (char.IsWhiteSpace(text[num]) || text[num] == ':'))
						{
						}
						break;
					}
					break;
				}
				else if (c == '\'' || c == '"')
				{
					if (num == 0)
					{
						while (++num < text.Length && text[num] != c)
						{
						}
						if (text.Length <= num)
						{
							break;
						}
						num++;
						break;
					}
					else
					{
						break;
					}
				}
				num++;
			}
			string result = null;
			if (text.Length <= num)
			{
				result = text;
				text = null;
			}
			else
			{
				result = text.Substring(0, num);
				text = text.Substring(num);
			}
			return result;
		}

		public static bool IsValidString(string expression)
		{
			return m_RegexValueChar.IsMatch(expression);
		}

		public static bool IsValidDate(string expression)
		{
			return m_RegexValueDate.IsMatch(expression);
		}

		public static bool IsValidNumber(string expression)
		{
			return m_RegexValueInt.IsMatch(expression);
		}

		public static bool IsValidPunctuation(string expression)
		{
			return VRPunctuation.Contains(expression);
		}

		public static ValueRangeHelper.TokenType GetTokenType(string expression)
		{
			if (ValueRangeHelper.IsValidNumber(expression))
			{
				return ValueRangeHelper.TokenType.Number;
			}
			if (ValueRangeHelper.IsValidDate(expression))
			{
				return ValueRangeHelper.TokenType.Date;
			}
			if (ValueRangeHelper.IsValidString(expression))
			{
				return ValueRangeHelper.TokenType.String;
			}
			if (ValueRangeHelper.IsValidPunctuation(expression))
			{
				return ValueRangeHelper.TokenType.Punctuation;
			}
			return ValueRangeHelper.TokenType.Unknown;
		}
	}
}
