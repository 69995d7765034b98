/*
 * Escapes the five XML special characters in text, and formats colors as HTML hex strings.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;

namespace CaldaTro.Common.Parts.WebForm
{
	public class HtmlHelpers
	{
		private static readonly Dictionary<Char, String> SpecialXMLCharacters;

		static HtmlHelpers()
		{
			HtmlHelpers.SpecialXMLCharacters = new Dictionary<Char, string>();
			HtmlHelpers.SpecialXMLCharacters['"'] = "&quot;";
			HtmlHelpers.SpecialXMLCharacters['\''] = "&#39;";
			HtmlHelpers.SpecialXMLCharacters['&'] = "&amp;";
			HtmlHelpers.SpecialXMLCharacters['>'] = "&gt;";
			HtmlHelpers.SpecialXMLCharacters['<'] = "&lt;";
		}

		/// <summary>
		/// Makes two passes: the first sums the escaped length so the builder is sized once, and
		/// the second appends. For "a&lt;b" that is 1+4+1 = 6 characters, giving "a&amp;lt;b".
		/// </summary>
		public static String ConvertToSpecialXMLCharacters(string str)
		{
			int length = 0;
			foreach (Char c in str)
			{
				String s;
				if (HtmlHelpers.SpecialXMLCharacters.TryGetValue(c, out s))
				{
					length += s.Length;
				}
				else
				{
					length++;
				}
			}

			StringBuilder resultString = new StringBuilder(length);
			foreach (Char c in str)
			{
				String s;
				if (HtmlHelpers.SpecialXMLCharacters.TryGetValue(c, out s))
				{
					resultString.Append(s);
				}
				else
				{
					resultString.Append(c);
				}
			}
			return resultString.ToString();
		}

		public static string GetHtmlColor(Color color)
		{
			// Emits uppercase two-digit hex for red, green and blue and drops alpha; R=255, G=0,
			// B=128 gives "#FF0080".
			return String.Format("#{0}{1}{2}", String.Format("{0:X2}", color.R), String.Format("{0:X2}", color.G), String.Format("{0:X2}", color.B));
		}
	}
}
