/*
 * Routes parser diagnostics to errors or warnings depending on the parse mode, and flattens a
 * node's source text by stripping comments and line breaks.
 */
using System;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.Language.Parser.Objects;
using System.Text.RegularExpressions;

namespace Jalnora.Common.Language.Parser.Helpers
{
	internal static class OutputHelper
	{
		/// <summary>
		/// Under OnlyStandards the message is an error and false is returned; otherwise it is a
		/// warning and true is returned, so callers can fold the result into their validity flag.
		/// </summary>
		public static bool WriteErrorOrWarning(IParserData data, int rowpos, int charpos, string message)
		{
			if (data.OnlyStandards)
			{
				data.WriteError(rowpos, charpos, message, null);
				return false;
			}
			else
			{
				data.WriteWarning(rowpos, charpos, message);
				return true;
			}
		}

		/// <summary>
		/// The reverse rule: while converting, the message is only a warning (true); otherwise it
		/// is an error (false).
		/// </summary>
		public static bool WriteConversionErrorOrWarning(IParserData data, int rowpos, int charpos, string message)
		{
			if (data.IsConverting)
			{
				data.WriteWarning(rowpos, charpos, message);
				return true;
			}
			else
			{
				data.WriteError(rowpos, charpos, message, null);
				return false;
			}
		}

		/// <summary>
		/// Format a source code to no having linebreaks.
		/// </summary>
		/// <param name="data">Source code</param>
		/// <returns>Code processed</returns>
		public static string FormatStringNoLine(IParserObjectBase data)
		{
            string text = data.ToString();
			if (text.Length > 0)
			{
                while (COMMENT_LINE_REGEX.IsMatch(text))
                {
                    Match m = COMMENT_LINE_REGEX.Match(text);
                    text = text.Remove(m.Index, m.Length);
                }

                while (COMMENT_BLOCK_REGEX.IsMatch(text))
                {
                    Match m = COMMENT_BLOCK_REGEX.Match(text);
                    text = text.Remove(m.Index, m.Length);
                }

                // Only CR LF pairs are removed and tabs become spaces; a line comment takes its
                // own line break with it, so "a // x" followed by CR LF and "b" becomes "a b".
                return text.ToString().Replace("\r\n", "").Replace('\t', ' ').Trim();
			}
            return String.Empty;
        }
        private static Regex COMMENT_BLOCK_REGEX = new Regex(@"/[*](/|[^*/]|[*]+[^*/])*[*]+/");
        /// <summary>
        /// Matches // up to one or more CR followed by LF; a comment not ended this way, such as
        /// one at the very end of the text, is left in place.
        /// </summary>
        private static Regex COMMENT_LINE_REGEX = new Regex(@"//([^\r\n]|\r+[^\r\n])*\r+\n");
	}
}
