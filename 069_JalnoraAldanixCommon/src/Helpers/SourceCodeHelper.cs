using System;
using System.Text.RegularExpressions;

namespace Jalnora.Aldanix.Common.Helpers
{
	/// <summary>
	/// Edits the source of an object's events, rules or procedure part (066's code generators, 067's
	/// conversion): finds its named blocks (Event Start ... EndEvent, Sub 'name' ... EndSub,
	/// Stub name(...) ... EndStub), inserts code into them, into the procedure's main code (what
	/// stands before its first block) or at the start or end of the source, and tells where an index
	/// of the text lies and whether it is commented out (// to the line's end, /* ... */).
	/// </summary>
	public class SourceCodeHelper
	{
		public SourceCodeHelper(string source)
		{
			SourceCode = source ?? string.Empty;
		}

		public string SourceCode { get; set; }

		public bool ContainsNamedCodeBlock(NamedCodeBlockType type, string name)
		{
			int headerEnd, blockEnd;
			return FindNamedCodeBlock(type, name, out headerEnd, out blockEnd);
		}

		/// <summary>
		/// Puts the code at the start of the source (atBeginning) or at its end.
		/// </summary>
		public void Append(string code, bool atBeginning)
		{
			if (atBeginning)
				SourceCode = code + SourceCode;
			else
				SourceCode = SourceCode + (SourceCode.Length == 0 || SourceCode.EndsWith("\n") ? string.Empty : Environment.NewLine) + code;
		}

		/// <summary>
		/// Puts the code right after the block's first line (atBeginning) or right before its end
		/// line; false when the source holds no such block.
		/// </summary>
		public bool InsertInNamedCodeBlock(NamedCodeBlockType type, string name, string code, bool atBeginning)
		{
			int headerEnd, blockEnd;
			if (!FindNamedCodeBlock(type, name, out headerEnd, out blockEnd))
				return false;
			int position = atBeginning ? headerEnd : blockEnd;
			string text = code.EndsWith("\n") ? code : code + Environment.NewLine;
			if (atBeginning && position > 0 && SourceCode[position - 1] != '\n')
				text = Environment.NewLine + text;
			SourceCode = SourceCode.Insert(position, text);
			return true;
		}

		/// <summary>
		/// Puts the code at the start of the main code (atBeginning) or at its end, before the
		/// first Event, Sub or Stub block.
		/// </summary>
		public void InsertInMainProc(string code, bool atBeginning)
		{
			if (atBeginning)
			{
				Append(code, true);
				return;
			}
			int position = SourceCode.Length;
			foreach (Match match in s_AnyBlockHeader.Matches(SourceCode))
			{
				if (!IsCommented(match.Index))
				{
					position = match.Index;
					break;
				}
			}
			string text = code.EndsWith("\n") ? code : code + Environment.NewLine;
			if (position > 0 && SourceCode[position - 1] != '\n')
				text = Environment.NewLine + text;
			SourceCode = SourceCode.Insert(position, text);
		}

		/// <summary>
		/// The line and column (both from 1) of the index.
		/// </summary>
		public TextPosition GetTextPosition(int index)
		{
			TextPosition position = new TextPosition();
			int lineStart = 0;
			position.Line = 1;
			for (int i = 0; i < index && i < SourceCode.Length; i++)
			{
				if (SourceCode[i] == '\n')
				{
					position.Line++;
					lineStart = i + 1;
				}
			}
			position.Column = index - lineStart + 1;
			return position;
		}

		/// <summary>
		/// Whether the index lies in a // comment or a /* */ comment (strings are not comments'
		/// starts).
		/// </summary>
		public bool IsCommented(int index)
		{
			bool inString = false, inBlock = false, inLine = false;
			char quote = '\0';
			for (int i = 0; i < index && i < SourceCode.Length; i++)
			{
				char c = SourceCode[i];
				char next = i + 1 < SourceCode.Length ? SourceCode[i + 1] : '\0';
				if (inLine)
				{
					if (c == '\n')
						inLine = false;
				}
				else if (inBlock)
				{
					if (c == '*' && next == '/')
					{
						inBlock = false;
						i++;
					}
				}
				else if (inString)
				{
					if (c == quote || c == '\n')
						inString = false;
				}
				else if (c == '/' && next == '/')
					inLine = true;
				else if (c == '/' && next == '*')
				{
					inBlock = true;
					i++;
				}
				else if (c == '"' || c == '\'')
				{
					inString = true;
					quote = c;
				}
			}
			return inLine || inBlock;
		}

		private static readonly Regex s_AnyBlockHeader = new Regex(@"^[ \t]*(Event|Sub|Stub)\b", RegexOptions.Multiline | RegexOptions.IgnoreCase);

		private static string Keyword(NamedCodeBlockType type)
		{
			switch (type)
			{
				case NamedCodeBlockType.Event: return "Event";
				case NamedCodeBlockType.Subroutine: return "Sub";
				default: return "Stub";
			}
		}

		/// <summary>
		/// Where the block's header line ends and where its end line starts.
		/// </summary>
		private bool FindNamedCodeBlock(NamedCodeBlockType type, string name, out int headerEnd, out int blockEnd)
		{
			headerEnd = blockEnd = -1;
			string keyword = Keyword(type);
			Regex header = new Regex(@"^[ \t]*" + keyword + @"[ \t]+'?" + Regex.Escape(name) + @"'?(?![\w])[^\n]*\n?", RegexOptions.Multiline | RegexOptions.IgnoreCase);
			Regex end = new Regex(@"^[ \t]*End" + keyword + @"\b", RegexOptions.Multiline | RegexOptions.IgnoreCase);
			foreach (Match match in header.Matches(SourceCode))
			{
				if (IsCommented(match.Index))
					continue;
				headerEnd = match.Index + match.Length;
				for (Match endMatch = end.Match(SourceCode, headerEnd); endMatch.Success; endMatch = endMatch.NextMatch())
				{
					if (!IsCommented(endMatch.Index))
					{
						blockEnd = endMatch.Index;
						return true;
					}
				}
				return false;
			}
			return false;
		}
	}
}
