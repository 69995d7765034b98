// Stand-in for gudusoft.gsqlparser's TGSqlParser (the library is not served by any registry): reads a SQL
// text of a dialect into its tokens (keywords, names, quoted names, strings, numbers, operators, comments)
// and checks it: a statement keyword first, strings, quoted names and comments closed, parentheses paired.
using System;
using System.Collections.Generic;
using System.Text;

namespace gudusoft.gsqlparser
{
	/// <summary>
	/// The SQL dialects the callers choose from.
	/// </summary>
	public enum TDbVendor
	{
		dbvgeneric,
		dbvmssql,
		dbvoracle,
		dbvmysql,
		dbvdb2,
		dbvaccess,
		// The same dialects under the names 057's SqlPrittyPrinter uses.
		DbVMssql = dbvmssql,
		DbVOracle = dbvoracle,
		DbVMySQL = dbvmysql,
		DbVDB2 = dbvdb2
	}

	/// <summary>
	/// How names are written when the parsed text is formatted.
	/// </summary>
	public enum TCaseOption
	{
		coUPPER,
		coLOWER,
		coNoChange,
		// Names as written (057's SqlPrittyPrinter).
		tcoKeepCase = coNoChange
	}

	public enum TTokenKind
	{
		Keyword,
		Name,
		QuotedName,
		String,
		Number,
		Operator,
		Comment,
		Space
	}

	public class TSourceToken
	{
		public TSourceToken(TTokenKind kind, string text)
		{
			Kind = kind;
			Text = text;
		}

		public TTokenKind Kind { get; private set; }
		public string Text { get; private set; }
	}

	/// <summary>
	/// The SQL text to parse.
	/// </summary>
	public class TSqlText
	{
		public string Text { get; set; }
	}

	public class TGSqlParser
	{
		private static readonly HashSet<string> s_StatementKeywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"SELECT", "INSERT", "UPDATE", "DELETE", "WITH", "CREATE", "ALTER", "DROP", "MERGE", "CALL", "EXEC", "EXECUTE", "VALUES"
		};

		internal static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
		{
			"SELECT", "DISTINCT", "TOP", "FROM", "WHERE", "AND", "OR", "NOT", "IN", "IS", "NULL", "LIKE", "BETWEEN",
			"EXISTS", "AS", "ON", "JOIN", "INNER", "LEFT", "RIGHT", "FULL", "OUTER", "CROSS", "GROUP", "BY", "ORDER",
			"HAVING", "ASC", "DESC", "UNION", "ALL", "CASE", "WHEN", "THEN", "ELSE", "END", "INSERT", "INTO", "VALUES",
			"UPDATE", "SET", "DELETE", "WITH", "CREATE", "ALTER", "DROP", "TABLE", "VIEW", "INDEX", "LIMIT", "OFFSET",
			"FETCH", "FIRST", "NEXT", "ROWS", "ONLY", "COUNT", "SUM", "AVG", "MIN", "MAX", "CAST", "CONVERT", "MERGE",
			"CALL", "EXEC", "EXECUTE", "ESCAPE", "ANY", "SOME", "EXCEPT", "INTERSECT", "MINUS"
		};

		private readonly TDbVendor m_Vendor;
		private readonly List<string> m_Errors = new List<string>();
		private List<TSourceToken> m_Tokens = new List<TSourceToken>();

		public TGSqlParser(TDbVendor dbVendor)
		{
			m_Vendor = dbVendor;
			SqlText = new TSqlText();
		}

		public TSqlText SqlText { get; private set; }

		public TDbVendor DbVendor
		{
			get { return m_Vendor; }
		}

		public int ErrorCount
		{
			get { return m_Errors.Count; }
		}

		public string ErrorMessages
		{
			get { return string.Join(Environment.NewLine, m_Errors.ToArray()); }
		}

		public IList<TSourceToken> SourceTokenList
		{
			get { return m_Tokens; }
		}

		/// <summary>
		/// 0 when the text is a well formed statement, else the number of faults found (ErrorMessages).
		/// </summary>
		public int Parse()
		{
			m_Errors.Clear();
			m_Tokens = Tokenize(SqlText.Text ?? "");
			int depth = 0;
			TSourceToken first = null;
			foreach (TSourceToken token in m_Tokens)
			{
				if (token.Kind == TTokenKind.Space || token.Kind == TTokenKind.Comment)
					continue;
				if (first == null)
					first = token;
				if (token.Text == "(") depth++;
				else if (token.Text == ")" && --depth < 0)
				{
					m_Errors.Add("')' without its '('");
					depth = 0;
				}
			}
			if (depth > 0)
				m_Errors.Add("'(' not closed");
			if (first == null)
				m_Errors.Add("No statement");
			else if (!(first.Kind == TTokenKind.Keyword && s_StatementKeywords.Contains(first.Text)) && first.Text != "(")
				m_Errors.Add("A statement can't begin with '" + first.Text + "'");
			return m_Errors.Count;
		}

		private List<TSourceToken> Tokenize(string text)
		{
			List<TSourceToken> tokens = new List<TSourceToken>();
			int i = 0;
			while (i < text.Length)
			{
				char c = text[i];
				int start = i;
				if (char.IsWhiteSpace(c))
				{
					while (i < text.Length && char.IsWhiteSpace(text[i])) i++;
					tokens.Add(new TSourceToken(TTokenKind.Space, text.Substring(start, i - start)));
				}
				else if (c == '-' && i + 1 < text.Length && text[i + 1] == '-')
				{
					while (i < text.Length && text[i] != '\n') i++;
					tokens.Add(new TSourceToken(TTokenKind.Comment, text.Substring(start, i - start)));
				}
				else if (c == '/' && i + 1 < text.Length && text[i + 1] == '*')
				{
					int end = text.IndexOf("*/", i + 2, StringComparison.Ordinal);
					if (end < 0) { m_Errors.Add("Comment not closed"); end = text.Length - 2; }
					i = end + 2;
					tokens.Add(new TSourceToken(TTokenKind.Comment, text.Substring(start, Math.Min(i, text.Length) - start)));
				}
				else if (c == '\'')
				{
					i = Closing(text, i, '\'', "String not closed");
					tokens.Add(new TSourceToken(TTokenKind.String, text.Substring(start, i - start)));
				}
				else if (c == '"' || c == '`' || c == '[')
				{
					i = Closing(text, i, c == '[' ? ']' : c, "Quoted name not closed");
					tokens.Add(new TSourceToken(TTokenKind.QuotedName, text.Substring(start, i - start)));
				}
				else if (char.IsDigit(c))
				{
					while (i < text.Length && (char.IsDigit(text[i]) || text[i] == '.')) i++;
					tokens.Add(new TSourceToken(TTokenKind.Number, text.Substring(start, i - start)));
				}
				else if (char.IsLetter(c) || c == '_' || c == '@' || c == '&' || c == ':' && i + 1 < text.Length && char.IsLetter(text[i + 1]))
				{
					i++;
					while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '$' || text[i] == '#')) i++;
					string word = text.Substring(start, i - start);
					tokens.Add(new TSourceToken(Keywords.Contains(word) ? TTokenKind.Keyword : TTokenKind.Name, word));
				}
				else
				{
					i++;
					if (i < text.Length && (c == '<' || c == '>' || c == '!' || c == '|') && (text[i] == '=' || text[i] == '>' || text[i] == '|'))
						i++;
					tokens.Add(new TSourceToken(TTokenKind.Operator, text.Substring(start, i - start)));
				}
			}
			return tokens;
		}

		/// <summary>
		/// The position after the closing quote (a doubled quote stands for itself).
		/// </summary>
		private int Closing(string text, int i, char close, string error)
		{
			i++;
			while (i < text.Length)
			{
				if (text[i] == close)
				{
					// Here a doubled ']' ends the name, whereas SQL Server reads ']]' inside
					// brackets as one ']' that belongs to the name.
					if (i + 1 < text.Length && text[i + 1] == close && close != ']') { i += 2; continue; }
					return i + 1;
				}
				i++;
			}
			m_Errors.Add(error);
			return text.Length;
		}
	}
}
