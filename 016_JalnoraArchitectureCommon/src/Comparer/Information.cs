/*
 * ExtendedInfo is a diff line's display text together with its split into tokens. KeyPairInfo
 * renders pairs as key="value" joined by ", " and tokenizes one token per pair. StringInfo holds
 * plain text split into words and whitespace.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Jalnora.Architecture.Common.Comparer
{
	public abstract class ExtendedInfo
	{
		private string m_InfoString;

		protected abstract string InfoString();

		public override string ToString()
		{
			// Caches the first non-null result, so InfoString is not called again once it has
			// produced text.
			return m_InfoString ?? ( m_InfoString = InfoString() );
		}

		public abstract IEnumerable<Token> Tokens();

		public virtual int TokenSeparatorLength { get { return 0; } }
	}

    public class KeyPairInfo : ExtendedInfo
    {
        private const string SEPARATOR = ", ";

		private readonly IList<KeyValuePair<string, string>> m_Info;

        public KeyPairInfo( IEnumerable<KeyValuePair<string, string>> info )
        {
            m_Info = info.ToList();
        }

        public IEnumerable<KeyValuePair<string, string>> Pairs
        {
            get { return m_Info; }
        }

        protected override string InfoString()
        {
            StringBuilder sb = new StringBuilder();
            string separator = "";
            foreach ( var pair in m_Info )
            {
                // Newlines in values become a space, which keeps the pair on one line. For
                // example, pairs (a,1) and (b,x) render as a="1", b="x".
                sb.Append( separator ).Append( pair.Key ).Append("=\"").Append(pair.Value.Replace(Environment.NewLine, " ")).Append("\"");
                separator = SEPARATOR;
            }
            return sb.ToString();
        }

         public override IEnumerable<Token> Tokens()
         {
             return m_Info.Select(pair => new KeyValueToken(pair));
         }

        public override int TokenSeparatorLength
        {
            // Lets offset calculations step over the ", " between pair tokens.
            get { return SEPARATOR.Length; }
        }
    }

    public class StringInfo : ExtendedInfo
    {
        public static readonly StringInfo Empty = new StringInfo("");

        readonly string m_Info;

        public StringInfo(string info)
        {
            m_Info = info;
        }

        protected override string InfoString()
        {
            return m_Info;
        }

        public override IEnumerable<Token> Tokens()
        {
            // The captured group keeps each whitespace character as its own token: "a b" gives
            // "a", " ", "b". Two adjacent spaces also produce an empty token between them.
            return System.Text.RegularExpressions.Regex.Split(m_Info, @"(\s)").Select(word => (Token)new WordToken(word));
        }
    }
}
