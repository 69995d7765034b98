using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Parenthesis node; the parser fills it and the Parenthesis factory wraps it.
	/// </summary>
	[Serializable()]
	public class Parenthesis : ObjectBase
	{
		public ObjectBase OpenParenthesis { get; set; }
		public ObjectBaseCollection Content { get; set; }
		public ObjectBase CloseParenthesis { get; set; }
	}
}
