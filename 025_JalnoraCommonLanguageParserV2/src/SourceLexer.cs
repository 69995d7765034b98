using System;
using System.Collections.Generic;
using System.Text;

namespace Jalnora.Common.Language.ParserV2
{
	/// <summary>
	/// Kinds of the words of a source.
	/// </summary>
	internal enum SourceTokenKind
	{
		Name,
		Variable,
		String,
		Number,
		Symbol,
		EndOfLine,
		EndOfSource,
		Invalid
	}

	/// <summary>
	/// One word of a source with where it starts: Row and Char count from 1, Offset is the place
	/// in the buffer the parser manager maps restored characters by.
	/// </summary>
	internal class SourceToken
	{
		public SourceToken(SourceTokenKind kind, string text, int row, int charPosition, int offset)
		{
			Kind = kind;
			Text = text;
			Row = row;
			Char = charPosition;
			Offset = offset;
		}

		public SourceTokenKind Kind { get; private set; }
		public string Text { get; set; }
		public int Row { get; private set; }
		public int Char { get; private set; }
		public int Offset { get; private set; }

		/// <summary>
		/// The blanks, line ends and comments after the word, up to the next one; null for none.
		/// </summary>
		public string Trailing { get; set; }

		/// <summary>
		/// A name that is this keyword, ignoring case.
		/// </summary>
		public bool Is(string keyword)
		{
			return Kind == SourceTokenKind.Name && string.Compare(Text, keyword, StringComparison.OrdinalIgnoreCase) == 0;
		}

		public bool IsSymbol(string symbol)
		{
			return Kind == SourceTokenKind.Symbol && Text == symbol;
		}

		public override string ToString()
		{
			return Text;
		}
	}

	/// <summary>
	/// Splits the lines of a buffer into words. Comments (// to the end of the line, /* ... */)
	/// and blanks are no words: each word keeps those after it as its Trailing text (those before
	/// the first word are Leading), so the source can be written back as it was; every line end
	/// is kept, since a command ends with its line.
	/// Names may hold dots between their parts only as separate symbols; strings are quoted with
	/// ' or " and keep their quotes.
	/// </summary>
	internal class SourceLexer
	{
		static readonly string[] s_Symbols = { "<>", "<=", ">=", "!=", "+=", "-=", "*=", "/=", "(", ")", ",", ";", ".", "=", "<", ">", "+", "-", "*", "/", "[", "]", "{", "}", ":", "!" };

		readonly List<SourceToken> m_Tokens = new List<SourceToken>();

		public SourceLexer(IEnumerable<string> lines)
		{
			Read(lines);
		}

		public IList<SourceToken> Tokens { get { return m_Tokens; } }

		/// <summary>
		/// The blanks, line ends and comments before the first word; null for none.
		/// </summary>
		public string Leading { get; private set; }

		readonly StringBuilder m_Blanks = new StringBuilder();
		SourceToken m_LastWord;

		/// <summary>
		/// Hands the blanks read since the last word to it (or to Leading).
		/// </summary>
		void EndBlanks()
		{
			string blanks = m_Blanks.Length > 0 ? m_Blanks.ToString() : null;
			m_Blanks.Length = 0;
			if (m_LastWord != null)
				m_LastWord.Trailing = blanks;
			else
				Leading = blanks;
		}

		void Read(IEnumerable<string> lines)
		{
			int row = 0;
			int offset = 0;
			bool inComment = false;
			foreach (string rawLine in lines)
			{
				if (row > 0)
					m_Blanks.Append("\r\n");
				row++;
				string line = rawLine.TrimEnd('\r', '\n');
				int i = 0;
				while (i < line.Length)
				{
					char c = line[i];
					if (inComment)
					{
						int end = line.IndexOf("*/", i, StringComparison.Ordinal);
						if (end < 0) { m_Blanks.Append(line, i, line.Length - i); i = line.Length; break; }
						m_Blanks.Append(line, i, end + 2 - i);
						i = end + 2;
						inComment = false;
						continue;
					}
					if (char.IsWhiteSpace(c)) { m_Blanks.Append(c); i++; continue; }
					if (c == '/' && i + 1 < line.Length && line[i + 1] == '/') { m_Blanks.Append(line, i, line.Length - i); break; }
					if (c == '/' && i + 1 < line.Length && line[i + 1] == '*') { m_Blanks.Append("/*"); inComment = true; i += 2; continue; }

					int start = i;
					if (char.IsLetter(c) || c == '_')
					{
						while (i < line.Length && (char.IsLetterOrDigit(line[i]) || line[i] == '_')) i++;
						Add(SourceTokenKind.Name, line, start, i, row, offset);
					}
					else if (c == '&')
					{
						i++;
						while (i < line.Length && (char.IsLetterOrDigit(line[i]) || line[i] == '_')) i++;
						Add(i - start > 1 ? SourceTokenKind.Variable : SourceTokenKind.Invalid, line, start, i, row, offset);
					}
					else if (char.IsDigit(c))
					{
						while (i < line.Length && char.IsDigit(line[i])) i++;
						if (i + 1 < line.Length && line[i] == '.' && char.IsDigit(line[i + 1]))
						{
							i++;
							while (i < line.Length && char.IsDigit(line[i])) i++;
						}
						Add(SourceTokenKind.Number, line, start, i, row, offset);
					}
					else if (c == '\'' || c == '"')
					{
						i++;
						while (i < line.Length && line[i] != c) i++;
						if (i < line.Length)
						{
							i++;
							Add(SourceTokenKind.String, line, start, i, row, offset);
						}
						else
						{
							Add(SourceTokenKind.Invalid, line, start, i, row, offset);
						}
					}
					else
					{
						string symbol = null;
						foreach (string s in s_Symbols)
						{
							if (string.CompareOrdinal(line, i, s, 0, s.Length) == 0)
							{
								symbol = s;
								break;
							}
						}
						i += symbol == null ? 1 : symbol.Length;
						Add(symbol == null ? SourceTokenKind.Invalid : SourceTokenKind.Symbol, line, start, i, row, offset);
					}
				}
				m_Tokens.Add(new SourceToken(SourceTokenKind.EndOfLine, string.Empty, row, line.Length + 1, offset + line.Length));
				// The buffer ends every line with "\r\n".
				offset += line.Length + 2;
			}
			EndBlanks();
			m_Tokens.Add(new SourceToken(SourceTokenKind.EndOfSource, string.Empty, row + 1, 1, offset));
		}

		void Add(SourceTokenKind kind, string line, int start, int end, int row, int offset)
		{
			EndBlanks();
			m_LastWord = new SourceToken(kind, line.Substring(start, end - start), row, start + 1, offset + start);
			m_Tokens.Add(m_LastWord);
		}
	}
}
