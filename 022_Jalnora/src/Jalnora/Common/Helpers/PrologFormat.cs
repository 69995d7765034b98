/*
 * Formats strings as Prolog-style text: bracketed lists, dollar-delimited strings, and atoms that
 * are quoted only when needed.
 */
using System;
using System.Text;
using System.Globalization;

namespace Jalnora.Common.Helpers
{
	public static class PrologFormat
	{
		public const string ItemListSeparator = ", ";

		/// <summary>
		/// For example, ("a","b") gives "[a, b]", and null or no items give "[]".
		/// </summary>
		static public string ToList(params string[] items)
		{
			StringBuilder miBuffer = new StringBuilder();
			if (items != null)
			{
				for(int i = 0; i < items.Length; i++)
				{
					if (i != 0)
						miBuffer.Append(ItemListSeparator);
					miBuffer.Append(items[i]);
				}
			}
			return string.Format(CultureInfo.InvariantCulture, "[{0}]", miBuffer.ToString());
		}		

		/// <summary>
		/// Doubles each inner dollar and wraps the result in dollars, so "a$b" gives "$a$$b$" and
		/// null gives "$$".
		/// </summary>
		static public string ToProlog(this string s)
		{
			StringBuilder miBuffer = new StringBuilder("$");
			if (s != null && s.Length > 0)
			{
				for(int i = 0; i < s.Length; i++)
				{
					if (s[i] != '$')
						miBuffer.Append(s[i]);
					else
						miBuffer.Append("$$");
				}
			}
			miBuffer.Append("$");
			return miBuffer.ToString();
		}

		/// <summary>
		/// The string is left bare only if it starts lower-case and is all letters or digits;
		/// otherwise it is quoted with each ' doubled, so "It's" gives "'It''s'".
		/// </summary>
		static public string ToString(string s)
		{
			if(s != null)
			{
				if (s.Length > 0 && char.IsLower(s,0))
				{
					int i;
					for (i = 0; i < s.Length; i++)
					{
						if (!char.IsLetterOrDigit(s, i))
							break;
					}
					if (i == s.Length)
						return s;
				}				
				s = s.Replace("'","''");
			}
			return string.Format(CultureInfo.InvariantCulture, "'{0}'", s);
		}
	};
}
