using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed CommandEvent node; the parser fills it and the CommandEvent factory wraps it.
	/// </summary>
	[Serializable()]
	public class CommandEvent : CommandBlock
	{
		public ObjectBase EventName { get; set; }
		public ObjectBase OpenParametersParenthesis { get; set; }
		public ObjectBase CloseParametersParenthesis { get; set; }
		public ObjectBase Key { get; set; }
	}
}
