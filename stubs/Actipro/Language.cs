// Stand-in for ActiproSoftware.SyntaxEditor languages: a dynamic language of lexical states whose pattern
// groups (explicit words or regular expressions) split a document into tokens, and the outlining hooks.
// Only the members the IDE shell (part 034) calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ActiproSoftware.SyntaxEditor.Addons.Dynamic;

namespace ActiproSoftware.SyntaxEditor
{
	public interface ILexicalState
	{
		string Key { get; }
	}

	public interface IToken
	{
		string Key { get; }
		int StartOffset { get; }
		/// <summary>The offset of the token's last character.</summary>
		int EndOffset { get; }
		int Length { get; }
		/// <summary>Whether the token is white space.</summary>
		bool IsWhitespace { get; }
	}

	internal sealed class Token : IToken
	{
		public Token(string key, int start, int length) { Key = key; StartOffset = start; Length = length; }
		public string Key { get; private set; }
		public int StartOffset { get; private set; }
		public int Length { get; private set; }
		public int EndOffset { get { return StartOffset + Length - 1; } }
		public bool IsWhitespace { get { return Key != null && Key.IndexOf("Whitespace", System.StringComparison.OrdinalIgnoreCase) >= 0; } }
	}

	public class LexicalStateCollection : IEnumerable<ILexicalState>
	{
		readonly List<ILexicalState> m_States = new List<ILexicalState>();
		public int Count { get { return m_States.Count; } }
		public void Add(ILexicalState state) { m_States.Add(state); }
		public ILexicalState this[string key] { get { return m_States.Find(s => s.Key == key); } }
		public IEnumerator<ILexicalState> GetEnumerator() { return m_States.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>A language: its highlighting styles and lexical states, and how it splits text into tokens.</summary>
	public class SyntaxLanguage
	{
		readonly HighlightingStyleCollection m_Styles = new HighlightingStyleCollection();
		readonly LexicalStateCollection m_States = new LexicalStateCollection();

		public HighlightingStyleCollection HighlightingStyles { get { return m_Styles; } }
		public LexicalStateCollection LexicalStates { get { return m_States; } }
		public ILexicalState DefaultLexicalState { get; set; }

		/// <summary>While true, changes to the language are not yet shown.</summary>
		public bool IsUpdating { get; set; }

		/// <summary>Splits the text into tokens; the plain language makes one token of each line.</summary>
		internal virtual List<IToken> Tokenize(string text)
		{
			List<IToken> tokens = new List<IToken>();
			int start = 0;
			for (int i = 0; i <= text.Length; i++)
			{
				if (i == text.Length || text[i] == '\n')
				{
					if (i > start)
						tokens.Add(new Token("DefaultToken", start, i - start));
					start = i + 1;
				}
			}
			return tokens;
		}
	}

	/// <summary>The tokens of a document.</summary>
	public class TokenCollection : IEnumerable<IToken>
	{
		readonly List<IToken> m_Tokens;
		internal TokenCollection(List<IToken> tokens) { m_Tokens = tokens; }
		public int Count { get { return m_Tokens.Count; } }
		public IToken this[int index] { get { return m_Tokens[index]; } }

		public IToken GetTokenAtOffset(int offset)
		{
			return m_Tokens.Find(t => t.StartOffset <= offset && offset <= t.EndOffset);
		}

		internal int IndexAtOrAfter(int offset)
		{
			return m_Tokens.FindIndex(t => t.EndOffset >= offset);
		}

		public IEnumerator<IToken> GetEnumerator() { return m_Tokens.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	/// <summary>Reads the tokens of a document one after another.</summary>
	public class TokenStream
	{
		readonly TokenCollection m_Tokens;
		int m_Index;

		internal TokenStream(TokenCollection tokens, int index) { m_Tokens = tokens; m_Index = index; }

		/// <summary>The next token, without moving past it; null at the end.</summary>
		public IToken Peek() { return m_Index >= 0 && m_Index < m_Tokens.Count ? m_Tokens[m_Index] : null; }

		public IToken Read()
		{
			IToken token = Peek();
			if (token != null)
				m_Index++;
			return token;
		}
	}

	/// <summary>A position in a document's text that can move from token to token.</summary>
	public class TextStream
	{
		readonly Document m_Document;
		int m_Offset;

		internal TextStream(Document document, int offset) { m_Document = document; m_Offset = offset; }

		public int Offset { get { return m_Offset; } }

		/// <summary>The token the stream stands on after a successful move.</summary>
		public IToken Token { get; private set; }

		/// <summary>Moves to the next token, at or after the current offset, whose key is given.</summary>
		public bool GoToNextTokenWithKey(string key)
		{
			TokenCollection tokens = m_Document.Tokens;
			int index = tokens.IndexAtOrAfter(m_Offset);
			if (index < 0)
				return false;
			for (int i = index; i < tokens.Count; i++)
			{
				if (tokens[i].Key == key && tokens[i].StartOffset >= m_Offset)
				{
					Token = tokens[i];
					m_Offset = tokens[i].EndOffset + 1;
					return true;
				}
			}
			return false;
		}

		/// <summary>Moves to the previous token, ending before the current offset, whose key is given.</summary>
		public bool GoToPreviousTokenWithKey(string key)
		{
			TokenCollection tokens = m_Document.Tokens;
			for (int i = tokens.Count - 1; i >= 0; i--)
			{
				if (tokens[i].Key == key && tokens[i].EndOffset < m_Offset)
				{
					Token = tokens[i];
					m_Offset = tokens[i].StartOffset;
					return true;
				}
			}
			return false;
		}
	}

	public enum OutliningMode { None, Automatic, Manual }
	public enum OutliningNodeAction { None, Start, End }

	public class DocumentOutlining
	{
		public OutliningMode Mode { get; set; }
	}

	/// <summary>A block that outlining can collapse; CollapsedText is shown in its place.</summary>
	public class OutliningNode
	{
		public OutliningNode(Document document, int startOffset, int endOffset)
		{
			Document = document;
			StartOffset = startOffset;
			EndOffset = endOffset;
		}

		public Document Document { get; private set; }
		public int StartOffset { get; private set; }
		public int EndOffset { get; private set; }
		public string Text { get { return Document.GetSubstring(StartOffset, EndOffset - StartOffset + 1); } }
		public string CollapsedText { get; set; }
	}
}

namespace ActiproSoftware.SyntaxEditor.Addons.Dynamic
{
	public enum LexicalPatternType { Explicit, Regex }

	public class LexicalPattern
	{
		public LexicalPattern(string pattern) { Pattern = pattern; }
		public string Pattern { get; private set; }
	}

	/// <summary>Patterns that make tokens of one key: explicit words, or regular expressions.</summary>
	public class LexicalPatternGroup : ICollection<LexicalPattern>
	{
		readonly List<LexicalPattern> m_Patterns = new List<LexicalPattern>();

		public LexicalPatternGroup(LexicalPatternType type, string key, string tokenKey)
		{
			PatternType = type;
			Key = key;
			TokenKey = tokenKey;
		}

		public string Key { get; private set; }
		public string TokenKey { get; private set; }
		public LexicalPatternType PatternType { get; private set; }
		public bool CaseSensitive { get; set; }

		public int Count { get { return m_Patterns.Count; } }
		public bool IsReadOnly { get { return false; } }
		public void Add(LexicalPattern item) { m_Patterns.Add(item); }
		public void Clear() { m_Patterns.Clear(); }
		public bool Contains(LexicalPattern item) { return m_Patterns.Contains(item); }
		public void CopyTo(LexicalPattern[] array, int arrayIndex) { m_Patterns.CopyTo(array, arrayIndex); }
		public bool Remove(LexicalPattern item) { return m_Patterns.Remove(item); }
		public IEnumerator<LexicalPattern> GetEnumerator() { return m_Patterns.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }

		/// <summary>The length of the longest pattern that matches at the offset, or 0.</summary>
		internal int Match(string text, int offset)
		{
			int best = 0;
			foreach (LexicalPattern pattern in m_Patterns)
			{
				int length = 0;
				if (PatternType == LexicalPatternType.Explicit)
				{
					if (string.Compare(text, offset, pattern.Pattern, 0, pattern.Pattern.Length, CaseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase) == 0
						&& offset + pattern.Pattern.Length <= text.Length
						&& (offset + pattern.Pattern.Length == text.Length || !IsWordChar(text[offset + pattern.Pattern.Length]) || !IsWordChar(pattern.Pattern[pattern.Pattern.Length - 1])))
						length = pattern.Pattern.Length;
				}
				else
				{
					Match m = new Regex(@"\G(?:" + pattern.Pattern + ")", CaseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase).Match(text, offset);
					if (m.Success)
						length = m.Length;
				}
				if (length > best)
					best = length;
			}
			return best;
		}

		static bool IsWordChar(char c) { return char.IsLetterOrDigit(c) || c == '_'; }
	}

	public class LexicalPatternGroupCollection : IEnumerable<LexicalPatternGroup>
	{
		readonly List<LexicalPatternGroup> m_Groups = new List<LexicalPatternGroup>();
		public int Count { get { return m_Groups.Count; } }
		public void Add(LexicalPatternGroup group) { m_Groups.Add(group); }
		public IEnumerator<LexicalPatternGroup> GetEnumerator() { return m_Groups.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
	}

	public class DynamicLexicalState : ActiproSoftware.SyntaxEditor.ILexicalState
	{
		readonly LexicalPatternGroupCollection m_Groups = new LexicalPatternGroupCollection();

		public DynamicLexicalState(int id, string key) { Key = key; }

		public string Key { get; private set; }
		public LexicalPatternGroupCollection LexicalPatternGroups { get { return m_Groups; } }
		public string DefaultTokenKey { get; set; }
	}

	/// <summary>A language defined by lexical states; its default state's pattern groups make the tokens.</summary>
	public class DynamicSyntaxLanguage : ActiproSoftware.SyntaxEditor.SyntaxLanguage
	{
		internal override List<ActiproSoftware.SyntaxEditor.IToken> Tokenize(string text)
		{
			DynamicLexicalState state = DefaultLexicalState as DynamicLexicalState;
			if (state == null)
				return base.Tokenize(text);

			List<ActiproSoftware.SyntaxEditor.IToken> tokens = new List<ActiproSoftware.SyntaxEditor.IToken>();
			string defaultKey = state.DefaultTokenKey ?? "DefaultToken";
			int offset = 0, plainStart = -1;
			while (offset < text.Length)
			{
				int length = 0;
				string key = null;
				foreach (LexicalPatternGroup group in state.LexicalPatternGroups)
				{
					int matched = group.Match(text, offset);
					if (matched > length)
					{
						length = matched;
						key = group.TokenKey;
					}
				}
				if (length == 0)
				{
					if (plainStart < 0)
						plainStart = offset;
					offset++;
					continue;
				}
				if (plainStart >= 0)
				{
					tokens.Add(new ActiproSoftware.SyntaxEditor.Token(defaultKey, plainStart, offset - plainStart));
					plainStart = -1;
				}
				tokens.Add(new ActiproSoftware.SyntaxEditor.Token(key, offset, length));
				offset += length;
			}
			if (plainStart >= 0)
				tokens.Add(new ActiproSoftware.SyntaxEditor.Token(defaultKey, plainStart, text.Length - plainStart));
			return tokens;
		}
	}

	/// <summary>A dynamic language whose tokens open and close outlining nodes.</summary>
	public class DynamicOutliningSyntaxLanguage : DynamicSyntaxLanguage
	{
		/// <summary>Tells whether the next token of the stream starts or ends a node, and the node's key.</summary>
		public virtual void GetTokenOutliningAction(ActiproSoftware.SyntaxEditor.TokenStream tokenStream, ref string outliningKey, ref ActiproSoftware.SyntaxEditor.OutliningNodeAction tokenAction)
		{
		}

		/// <summary>Sets the text shown for a collapsed node.</summary>
		public virtual void SetOutliningNodeCollapsedText(ActiproSoftware.SyntaxEditor.OutliningNode node)
		{
		}
	}
}
