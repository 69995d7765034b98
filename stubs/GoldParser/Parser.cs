// Stand-in for the GOLD parser engine's Parser (the engine is not served by any registry): reads
// tokens with the grammar's patterns and runs its SLR(1) tables, telling the caller each token read
// and each reduction, as the engine's Parse loop does.
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace GoldParser
{
	/// <summary>
	/// GOLD's engine reads tokens by walking the DFA in its compiled grammar. Here a token is the
	/// longest match among the terminals' regular expressions, and the terminal listed first wins a
	/// tie of equal length.
	/// </summary>
	public class Parser
	{
		private class Token
		{
			public Symbol Symbol;
			public string Text;
			public object Node;
			public int State;
		}

		private readonly Grammar m_Grammar;
		private readonly string m_Source;
		private int m_Position;
		private readonly Stack<Token> m_Stack = new Stack<Token>();
		private Token m_Lookahead;
		private Token m_Current;
		private object[] m_ReductionNodes = new object[0];
		private bool m_Done;

		public Parser(TextReader reader, Grammar grammar)
		{
			m_Grammar = grammar;
			m_Source = reader.ReadToEnd();
			m_Stack.Push(new Token { State = 0 });
			LineNumber = 1;
		}

		public bool TrimReductions { get; set; }

		public int LineNumber { get; private set; }

		public Symbol TokenSymbol
		{
			get { return m_Current != null ? m_Current.Symbol : null; }
		}

		public string TokenText
		{
			get { return m_Current != null ? m_Current.Text : null; }
		}

		/// <summary>
		/// The value of the token just read, or of the reduction just made; the caller sets it.
		/// </summary>
		public object TokenSyntaxNode
		{
			get { return m_Current != null ? m_Current.Node : null; }
			set { if (m_Current != null) m_Current.Node = value; }
		}

		public Rule ReductionRule { get; private set; }

		public object GetReductionSyntaxNode(int index)
		{
			return m_ReductionNodes[index];
		}

		public IEnumerable<Symbol> GetExpectedTokens()
		{
			Dictionary<int, int> actions = m_Grammar.Actions[m_Stack.Peek().State];
			return m_Grammar.Symbols.Where(s => actions.ContainsKey(s.Index)).ToList();
		}

		public ParseMessage Parse()
		{
			if (m_Done)
				return ParseMessage.Accept;

			while (true)
			{
				if (m_Lookahead == null)
				{
					m_Lookahead = ReadToken();
					if (m_Lookahead == null)
						return ParseMessage.LexicalError;
					if (m_Lookahead.Symbol != m_Grammar.Eof)
					{
						m_Current = m_Lookahead;
						return ParseMessage.TokenRead;
					}
				}

				int action;
				if (!m_Grammar.Actions[m_Stack.Peek().State].TryGetValue(m_Lookahead.Symbol.Index, out action))
				{
					m_Current = m_Lookahead;
					return ParseMessage.SyntaxError;
				}

				if (action == Grammar.ACCEPT)
				{
					m_Done = true;
					m_Current = m_Stack.Peek();
					return ParseMessage.Accept;
				}

				if (action > 0)
				{
					m_Lookahead.State = action - 1;
					m_Stack.Push(m_Lookahead);
					m_Lookahead = null;
					continue;
				}

				Rule rule = m_Grammar.Rules[-action - 1];
				Token[] children = new Token[rule.Symbols.Length];
				for (int i = children.Length - 1; i >= 0; i--)
					children[i] = m_Stack.Pop();
				Token head = new Token { Symbol = rule.Head };
				head.State = m_Grammar.Gotos[m_Stack.Peek().State][rule.Head.Index];
				m_Stack.Push(head);

				if (TrimReductions && children.Length == 1 && !rule.Symbols[0].IsTerminal)
				{
					head.Node = children[0].Node;
					continue;
				}

				ReductionRule = rule;
				m_ReductionNodes = children.Select(child => child.Node).ToArray();
				m_Current = head;
				return ParseMessage.Reduction;
			}
		}

		private Token ReadToken()
		{
			for (bool skipped = true; skipped; )
			{
				skipped = false;
				foreach (Regex skip in m_Grammar.Skips)
				{
					Match match = skip.Match(m_Source, m_Position);
					if (match.Success && match.Length > 0)
					{
						// Only newlines in skipped text are counted, so a newline inside a token
						// leaves LineNumber unchanged here. GOLD's engine counts every newline it
						// reads.
						LineNumber += match.Value.Count(c => c == '\n');
						m_Position += match.Length;
						skipped = true;
					}
				}
			}

			if (m_Position >= m_Source.Length)
				return new Token { Symbol = m_Grammar.Eof, Text = string.Empty };

			Token best = null;
			foreach (KeyValuePair<Symbol, Regex> terminal in m_Grammar.Terminals)
			{
				Match match = terminal.Value.Match(m_Source, m_Position);
				if (match.Success && match.Length > 0 && (best == null || match.Length > best.Text.Length))
					best = new Token { Symbol = terminal.Key, Text = match.Value };
			}
			if (best != null)
				m_Position += best.Text.Length;
			else
				m_Current = new Token { Symbol = m_Grammar.Error, Text = m_Source.Substring(m_Position, 1) };
			return best;
		}
	}
}
