/*
 * Immutable pair of a token key and optional token text, used for the open and close tokens of
 * outlining regions; the one-argument constructor sets the text to an empty string, and Clone
 * copies both values into a new instance.
 */
namespace Jalnora.FrameworkDE.Text
{
    using System;
    using Jalnora.Architecture.UI.Framework.Language;

    public class TokenInfo : ITokenInfo, ICloneable
    {
        private string m_TokenKey;
        private string m_TokenText;

        public TokenInfo(string tokenKey)
            : this(tokenKey, string.Empty)
        {
        }
        public TokenInfo(string tokenKey, string tokenText)
        {
            m_TokenKey = tokenKey;
            m_TokenText = tokenText;
        }

        #region ITokenInfo Members

        public string TokenKey
        {
            get
            {
                return m_TokenKey;
            }
        }

        public string TokenText
        {
            get
            {
                return m_TokenText;
            }
        }

        #endregion

        #region ICloneable Members

        public object Clone()
        {
            return new TokenInfo(m_TokenKey, m_TokenText);
        }
        #endregion
    }
}
