using System;

namespace Jalnora.Architecture.Language.ComponentModel
{
	/// <summary>
	/// One token of a source as it is stored: the token id (TokensIds), its text and the id of the
	/// object it refers to (0 when none). A part's source is kept as a list of these.
	/// </summary>
	[Serializable]
	public class TokenData
	{
		public TokenData()
		{
		}

		public TokenData(int token, string word, int id)
		{
			this.Token = token;
			this.Word = word;
			this.Id = id;
		}

		public int Token { get; set; }
		public string Word { get; set; }
		public int Id { get; set; }

		public override string ToString()
		{
			return this.Word;
		}
	}
}
