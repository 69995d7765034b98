/*
 * Turns a condition string into a tree of CSimpleNode objects by tokenizing it first and then
 * descending recursively, one method per precedence level, from or down to single factors. All
 * methods share one token list and one cursor: Peek looks, Next consumes, and every step leaves
 * the cursor just past what it read. Failures travel as FormatException up to Parse, which turns
 * the message into a single error in Output; no other exception type is caught.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Jalnora.Common.Diagnostics;

namespace Jalnora.GXplorer.Parser
{
	/// <summary>
	/// Parses a condition of the query language into a syntactic tree (Structure):
	///   condition := and-condition { or and-condition }        (DQ_B_OR)
	///   and-condition := not-condition { and not-condition }   (DQ_B_AND)
	///   not-condition := not not-condition | ( condition ) | expression relational-operator expression
	///                    (TOKEN_NOT with its operand on the left; DQ_SIMPLECONDITION with the operator's text)
	///   expression := term { (+|-) term }, term := factor { (*|/) factor }   (TOKEN_OPEMAIS … TOKEN_OPERDIVISAO)
	///   factor := number (DQ_NUMBER) | 'text' or "text" (DQ_STRING) | #date# (TOKEN_DATE) | &amp;name (TOKEN_VAR)
	///           | null (DQ_NULL) | name [ ( arguments ) ] (DQ_ID, arguments in ParameterList) | ( expression )
	/// A fault is reported in Output and makes Parse answer false.
	/// </summary>
	public class CDQParserEngine
	{
		/// <summary>
		/// Each entry is compared with a whole token, since Tokenize already emits "&lt;=" as one
		/// token; "like" is an ordinary word token checked in lower case.
		/// </summary>
		private static readonly string[] s_RelationalOperators = { "<=", ">=", "<>", "!=", "=", "<", ">", "like" };

		private List<string> m_Tokens;
		private int m_Position;

		public CDQParserEngine()
		{
			Output = new List<BaseMessage>();
		}

		public CDQObject Structure { get; private set; }

		public List<BaseMessage> Output { get; private set; }

		public bool Parse(string condition)
		{
			// Both are reset first, so a failed parse never leaves the previous tree or errors
			// behind; a null condition is then treated as empty.
			Output.Clear();
			Structure = null;
			try
			{
				m_Tokens = Tokenize(condition ?? "");
				m_Position = 0;
				if (m_Tokens.Count == 0)
					throw new FormatException("The condition is empty");
				CSimpleNode tree = ParseOr();
				// Rejects input such as "a = 1 b": ParseOr returns after "a = 1" and the leftover
				// "b" is reported.
				if (m_Position < m_Tokens.Count)
					throw new FormatException(string.Format("Unexpected '{0}'", m_Tokens[m_Position]));
				Structure = tree;
				return true;
			}
			catch (FormatException e)
			{
				Output.Add(new OutputError(e.Message));
				return false;
			}
		}

		private CSimpleNode ParseOr()
		{
			CSimpleNode left = ParseAnd();
			// Loops to build left-nested nodes: "a=1 or b=2 or c=3" gives OR(OR(a=1, b=2), c=3).
			while (IsWord("or"))
			{
				string text = Next();
				left = Binary(DQTokenType.DQ_B_OR, text, left, ParseAnd());
			}
			return left;
		}

		private CSimpleNode ParseAnd()
		{
			CSimpleNode left = ParseNot();
			while (IsWord("and"))
			{
				string text = Next();
				left = Binary(DQTokenType.DQ_B_AND, text, left, ParseNot());
			}
			return left;
		}

		private CSimpleNode ParseNot()
		{
			if (IsWord("not"))
			{
				// The operand goes in LeftNode only and RightNode stays unset; "not not a=1" nests
				// two NOT nodes.
				CSimpleNode node = new CSimpleNode(DQTokenType.TOKEN_NOT, Next());
				node.LeftNode = ParseNot();
				return node;
			}
			// A "(" may open a grouped condition or an arithmetic group such as "(a + 1) * 2 > 3";
			// the lookahead decides, and in the second case ParseExpression reads the parenthesis
			// itself.
			if (Peek() == "(" && ParenthesisHoldsCondition())
			{
				Next();
				CSimpleNode inner = ParseOr();
				Expect(")");
				return inner;
			}
			CSimpleNode leftOperand = ParseExpression();
			string op = Peek();
			// The check is case-insensitive, but the node keeps the operator's original text, so
			// "LIKE" stays "LIKE".
			if (op == null || Array.IndexOf(s_RelationalOperators, op.ToLower()) < 0)
				throw new FormatException(string.Format("A relational operator was expected after '{0}'", leftOperand.ConditionObject));
			Next();
			return Binary(DQTokenType.DQ_SIMPLECONDITION, op, leftOperand, ParseExpression());
		}

		/// <summary>
		/// Whether the parenthesis at the current position encloses a condition (it holds a relational or
		/// logical operator at its own level) rather than an expression.
		/// </summary>
		private bool ParenthesisHoldsCondition()
		{
			// For "(a + 1) * 2 > 3" the scan sees a, +, 1 at depth 1 and returns false at the
			// closing parenthesis; for "((a) > 1)" it skips the inner group and finds ">" at depth
			// 1, so it returns true.
			int depth = 0;
			for (int i = m_Position; i < m_Tokens.Count; i++)
			{
				string token = m_Tokens[i];
				if (token == "(") depth++;
				else if (token == ")") { depth--; if (depth == 0) return false; }
				else if (depth == 1)
				{
					string lower = token.ToLower();
					if (lower == "and" || lower == "or" || lower == "not" || Array.IndexOf(s_RelationalOperators, lower) >= 0)
						return true;
				}
			}
			return false;
		}

		private CSimpleNode ParseExpression()
		{
			CSimpleNode left = ParseTerm();
			while (Peek() == "+" || Peek() == "-")
			{
				string op = Next();
				left = Binary(op == "+" ? DQTokenType.TOKEN_OPEMAIS : DQTokenType.TOKEN_OPEMENOS, op, left, ParseTerm());
			}
			return left;
		}

		private CSimpleNode ParseTerm()
		{
			CSimpleNode left = ParseFactor();
			while (Peek() == "*" || Peek() == "/")
			{
				string op = Next();
				left = Binary(op == "*" ? DQTokenType.TOKEN_OPERACAO : DQTokenType.TOKEN_OPERDIVISAO, op, left, ParseFactor());
			}
			return left;
		}

		private CSimpleNode ParseFactor()
		{
			string token = Peek();
			if (token == null)
				throw new FormatException("The condition ends too early");
			if (token == "(")
			{
				Next();
				CSimpleNode inner = ParseExpression();
				Expect(")");
				return inner;
			}
			Next();
			// A leading sign is folded into the operand's text instead of becoming a node: "-5"
			// yields one DQ_NUMBER "-5", and "- -5" yields "--5".
			if (token == "-" || token == "+")
			{
				CSimpleNode operand = ParseFactor();
				operand.ConditionObject = token + operand.ConditionObject;
				return operand;
			}
			if (token[0] == '\'' || token[0] == '"')
				return new CSimpleNode(DQTokenType.DQ_STRING, token);
			// Dates lose their # delimiters here, while strings keep their quotes.
			if (token[0] == '#')
				return new CSimpleNode(DQTokenType.TOKEN_DATE, token.Trim('#'));
			if (token[0] == '&')
				return new CSimpleNode(DQTokenType.TOKEN_VAR, token);
			decimal number;
			// Only tokens starting with a digit are tried, with invariant culture so "1.5" always
			// reads the dot as a decimal point; "12abc" fails here, then fails IsName and is
			// reported as unexpected.
			if (char.IsDigit(token[0]) && decimal.TryParse(token, NumberStyles.Number, CultureInfo.InvariantCulture, out number))
				return new CSimpleNode(DQTokenType.DQ_NUMBER, token);
			if (token.ToLower() == "null")
				return new CSimpleNode(DQTokenType.DQ_NULL, token);
			if (!IsName(token))
				throw new FormatException(string.Format("Unexpected '{0}'", token));
			CSimpleNode name = new CSimpleNode(DQTokenType.DQ_ID, token);
			// A name followed by "(" becomes a call whose arguments form a CListNode chain
			// starting at ParameterList; "f()" leaves ParameterList null.
			if (Peek() == "(")
			{
				Next();
				CListNode last = null;
				while (Peek() != ")")
				{
					CListNode item = new CListNode(ParseExpression());
					if (last == null) name.ParameterList = item; else last.NextNode = item;
					last = item;
					if (Peek() == ",") Next();
					else if (Peek() != ")") throw new FormatException(string.Format("',' or ')' was expected in the arguments of '{0}'", token));
				}
				Next();
			}
			return name;
		}

		private static CSimpleNode Binary(DQTokenType type, string text, CSimpleNode left, CSimpleNode right)
		{
			CSimpleNode node = new CSimpleNode(type, text);
			node.LeftNode = left;
			node.RightNode = right;
			return node;
		}

		private string Peek()
		{
			return m_Position < m_Tokens.Count ? m_Tokens[m_Position] : null;
		}

		private string Next()
		{
			// Every call site checks first with Peek, IsWord or Expect; Next itself does no bounds
			// check and would throw past the end.
			return m_Tokens[m_Position++];
		}

		private bool IsWord(string word)
		{
			string token = Peek();
			return token != null && string.Equals(token, word, StringComparison.OrdinalIgnoreCase);
		}

		private void Expect(string token)
		{
			if (Peek() != token)
				throw new FormatException(string.Format("'{0}' was expected", token));
			Next();
		}

		private static bool IsName(string token)
		{
			if (!(char.IsLetter(token[0]) || token[0] == '_'))
				return false;
			foreach (char c in token)
				if (!(char.IsLetterOrDigit(c) || c == '_' || c == '.'))
					return false;
			return true;
		}

		private static List<string> Tokenize(string text)
		{
			List<string> tokens = new List<string>();
			int i = 0;
			while (i < text.Length)
			{
				char c = text[i];
				if (char.IsWhiteSpace(c)) { i++; continue; }
				if (c == '\'' || c == '"' || c == '#')
				{
					// A quoted token ends at the next identical character, with no escape form,
					// and keeps both delimiters, so 'abc' becomes one token including its quotes.
					int end = text.IndexOf(c, i + 1);
					if (end < 0)
						throw new FormatException(string.Format("{0} is not closed", c == '#' ? "A date" : "A string"));
					tokens.Add(text.Substring(i, end - i + 1));
					i = end + 1;
					continue;
				}
				// Two-character operators are tried before single characters, so "<=" is not split
				// into "<" and "=".
				if (i + 1 < text.Length)
				{
					string two = text.Substring(i, 2);
					if (two == "<=" || two == ">=" || two == "<>" || two == "!=")
					{
						tokens.Add(two);
						i += 2;
						continue;
					}
				}
				if ("()=<>+-*/,".IndexOf(c) >= 0)
				{
					tokens.Add(c.ToString());
					i++;
					continue;
				}
				StringBuilder word = new StringBuilder();
				// An & prefix is kept on the word; "&" alone, or an unlisted symbol such as a lone
				// "!", leaves no usable word and is rejected.
				if (c == '&') { word.Append(c); i++; }
				while (i < text.Length && (char.IsLetterOrDigit(text[i]) || text[i] == '_' || text[i] == '.'))
					word.Append(text[i++]);
				if (word.Length == 0 || word.ToString() == "&")
					throw new FormatException(string.Format("Unexpected '{0}'", c));
				tokens.Add(word.ToString());
			}
			return tokens;
		}
	}
}
