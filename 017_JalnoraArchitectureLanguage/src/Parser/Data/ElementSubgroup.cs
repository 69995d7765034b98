using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ElementSubgroup node; the parser fills it and the ElementSubgroup factory wraps it.
	/// </summary>
	[Serializable()]
	public class ElementSubgroup : CommandBlock
	{
		public ObjectBase Start { get; set; }
		public ObjectBase OpenParenthesis { get; set; }
		public ObjectBase CloseParenthesis { get; set; }
	}
}
