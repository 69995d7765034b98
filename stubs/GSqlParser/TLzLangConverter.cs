// Stand-in for gudusoft.gsqlparser's TLzLangConverter (the library is not served by any registry): writes
// a parsed SQL text as HTML: keywords upper-cased in blue, strings in red, numbers in purple, comments in
// green, names written as the formatting options say (lzbasetype.gFmtOpt.case_identifier), and a line
// break before each main clause.
using System.Collections.Generic;
using System.Net;
using System.Text;
using gudusoft.gsqlparser.Units;

namespace gudusoft.gsqlparser
{
	public class TLzLangConverter
	{
		private static readonly HashSet<string> s_ClauseKeywords = new HashSet<string>(System.StringComparer.OrdinalIgnoreCase)
		{
			"FROM", "WHERE", "GROUP", "ORDER", "HAVING", "UNION", "LIMIT", "INNER", "LEFT", "RIGHT", "FULL", "CROSS", "JOIN", "SET", "VALUES"
		};

		private readonly TGSqlParser m_Parser;

		public TLzLangConverter(TGSqlParser parser)
		{
			m_Parser = parser;
		}

		/// <summary>
		/// The HTML of the parsed text; name is the name the caller gives the result (the stand-in's HTML
		/// has no script part, so it is not written).
		/// </summary>
		public string ToHtml(string name)
		{
			StringBuilder html = new StringBuilder();
			bool joinPending = false;
			bool first = true;
			foreach (TSourceToken token in m_Parser.SourceTokenList)
			{
				switch (token.Kind)
				{
					case TTokenKind.Space:
						if (!first)
							html.Append(' ');
						break;
					case TTokenKind.Keyword:
						string keyword = token.Text.ToUpperInvariant();
						bool clause = s_ClauseKeywords.Contains(keyword) && !(keyword == "JOIN" && joinPending);
						joinPending = keyword == "INNER" || keyword == "LEFT" || keyword == "RIGHT" || keyword == "FULL" || keyword == "CROSS";
						if (clause && !first)
						{
							while (html.Length > 0 && html[html.Length - 1] == ' ') html.Length--;
							html.Append("<br>");
						}
						html.Append("<span style='color:blue'>").Append(keyword).Append("</span>");
						break;
					case TTokenKind.Name:
						html.Append(WebUtility.HtmlEncode(FormatName(token.Text)));
						break;
					case TTokenKind.String:
						html.Append("<span style='color:red'>").Append(WebUtility.HtmlEncode(token.Text)).Append("</span>");
						break;
					case TTokenKind.Number:
						html.Append("<span style='color:purple'>").Append(token.Text).Append("</span>");
						break;
					case TTokenKind.Comment:
						html.Append("<span style='color:green'>").Append(WebUtility.HtmlEncode(token.Text)).Append("</span>");
						break;
					default:
						html.Append(WebUtility.HtmlEncode(token.Text));
						break;
				}
				if (token.Kind != TTokenKind.Space)
					first = false;
			}
			return html.ToString().TrimEnd();
		}

		private static string FormatName(string name)
		{
			switch (lzbasetype.gFmtOpt.case_identifier)
			{
				case TCaseOption.coUPPER: return name.ToUpperInvariant();
				case TCaseOption.coLOWER: return name.ToLowerInvariant();
				default: return name;
			}
		}
	}
}
