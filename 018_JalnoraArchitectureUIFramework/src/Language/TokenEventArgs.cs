/*
 * Event data that carries a single token key string, fixed at construction.
 */
using System;

namespace Jalnora.Architecture.UI.Framework.Language
{
	public class TokenEventArgs : EventArgs
    {
		private string m_TokenKey;

		public TokenEventArgs(string tokenKey)
        {
			m_TokenKey = tokenKey;
		}

		public string TokenKey
		{
			get
			{
				return m_TokenKey;
			}
		}
    }
}
