/*
 * Collects each token the parser sends into Tokens as TokenData items, in arrival order.
 * CreateManager returns an ImportTokenManager while the knowledge base is importing and a plain
 * TokenManager otherwise. While an IsAttribute context property is present, an IDE token is stored
 * as AIDE.
 */
using System.Collections.Generic;
using Jalnora.Architecture.Common.Objects;
using Jalnora.Architecture.Language;
using Jalnora.Architecture.Language.ComponentModel;
using Jalnora.Architecture.Language.Parser;
using Jalnora.Architecture.BL.Framework.Services;

namespace Jalnora.Common.Language.ComponentModel
{
	internal class TokenManager : IParserTokenizer
	{
		private TokenDataList m_Tokens = new TokenDataList();
		private Dictionary<string, object> m_CxtProps = new Dictionary<string, object>();

		public TokenManager() { }

		public static TokenManager CreateManager(KnowledgeBase kb, bool supportSeparator)
		{
			if (BLServices.KnowledgeManager != null && BLServices.KnowledgeManager.GetIsImporting(kb))
			{
				return new ImportTokenManager(supportSeparator);
			}
			return new TokenManager();
		}

		#region IParserTokenizer members

		public TokenDataList Tokens
		{
			get { return m_Tokens; }
		}

		public void SetContextProperty(string name, object value)
		{
			// notes:
			// - must allow multiple puts on the same property!
			// - must allow put(null)
			if (value == null)
			{
				if (m_CxtProps.ContainsKey(name))
					m_CxtProps.Remove(name);
				return;
			}

			m_CxtProps[name] = value;
		}

		public bool NormalizeText
		{
			get { return false; }
		}

		public bool SupportsRedundancy
		{
			get { return false; }
		}

		public virtual bool SetToken(int token, int row, int col, string text, int id)
		{
			return SetToken(new TokenData(token, text, id));
		}

		/// <summary>
		/// ImportTokenManager also calls this to release the tokens it held. Only the key is
		/// checked, so any non-null IsAttribute value, even false, turns IDE into AIDE.
		/// </summary>
		protected bool SetToken(TokenData data)
		{
			if (data.Token == (int)TokensIds.IDE &&
				m_CxtProps.ContainsKey("IsAttribute"))
			{
				data.Token = (int)TokensIds.AIDE;
			}

			this.Tokens.Add(data);
			return true;
		}

		#endregion
	}
}
