using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed Function node; the parser fills it and the Function factory wraps it.
	/// </summary>
	[Serializable()]
	public class Function : ObjectBase
	{
		public ObjectBase Name { get; set; }
		public ObjectBase OpenParenthesis { get; set; }
		public ObjectBaseCollection Parameters { get; set; }
		public ObjectBase CloseParenthesis { get; set; }
	}
}
