/*
 * A serializable record of a language token: its kind from TokensIds, its text and an integer id.
 */
using System;
using Jalnora.Architecture.Language;

namespace CaldaTro.Common.Objects
{
	[Serializable]
	public class Token
	{
		private Jalnora.Architecture.Language.TokensIds m_TokenId;
		private string m_Text;
		private int m_Id;

		public Token()
		{
		}

		/// <summary>
		/// Assigns through the properties, which simply store each value.
		/// </summary>
		public Token(TokensIds tid, string text, int id)
		{
			this.TokenId = tid;
			this.Text = text;
			this.Id = id;
		}

		public Jalnora.Architecture.Language.TokensIds TokenId
		{
			get { return m_TokenId; }
			set { m_TokenId = value; }
		}
		public string Text
		{
			get { return m_Text; }
			set { m_Text = value; }
		}
		public int Id
		{
			get { return m_Id; }
			set { m_Id = value; }
		}
	}
}
