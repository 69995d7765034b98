/*
 * Defines the units the text diff compares. TokenHashCode decides which tokens the diff pairs up,
 * and Length and Value give each token's character span and content for offset and value checks.
 * CharToken is one character and WordToken is a string. KeyValueToken is a pair rendered as
 * key="value" but matched by key only.
 */
using System.Collections.Generic;

namespace Jalnora.Architecture.Common.Comparer
{
	public abstract class Token
	{
		public abstract int TokenHashCode();
		public abstract int Length { get; }
		public abstract string Value { get; }
	}

	public class CharToken: Token
	{
		private readonly char m_Char;

		public CharToken(char c)
		{
			this.m_Char = c;
		}

		public override int TokenHashCode()
		{
			// Matching and value comparison both use the single character.
			return this.m_Char.GetHashCode();
		}

		public override int Length
		{
			get { return 1; }
		}

		public override string Value
		{
			get { return this.m_Char.ToString(); }
		}
	}

	public class WordToken : Token
	{
		private readonly string m_Word;

		public WordToken(string word)
		{
			this.m_Word = word;
		}

		public override int TokenHashCode()
		{
			return this.m_Word.GetHashCode();
		}

		public override int Length
		{
			get { return this.m_Word.Length; }
		}

		public override string Value
		{
			get { return this.m_Word; }
		}
	}

	public class KeyValueToken : Token
	{
		readonly KeyValuePair<string,string> m_Pair;

		public KeyValueToken(KeyValuePair<string, string> pair)
		{
			this.m_Pair = pair;
		}

		public override int TokenHashCode()
		{
			// Only the key is hashed, so a pair whose value changed is still paired and is then
			// found to differ by Value.
			return this.m_Pair.Key.GetHashCode();
		}

		public override int Length
		{
			// For key "a" and value "12": 1 + 2 + 2 + 1 = 6, the length of a="12".
			get { return this.m_Pair.Key.Length + @"=""".Length + this.m_Pair.Value.Length + @"""".Length; }
		}

		public override string Value
		{
			get { return this.m_Pair.Key + @"=""" + this.m_Pair.Value + @""""; }
		}
	}
}
