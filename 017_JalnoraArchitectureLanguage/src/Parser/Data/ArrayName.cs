using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed ArrayName node; the parser fills it and the ArrayName factory wraps it.
	/// </summary>
	[Serializable()]
	public class ArrayName : VariableName
	{
		public ObjectBase OpenParenthesis { get; set; }
		public ObjectBaseCollection Parameters { get; set; }
		public ObjectBase CloseParenthesis { get; set; }
	}
}
