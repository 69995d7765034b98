using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed CommandBlock node; the parser fills it and the CommandBlock factory wraps it.
	/// </summary>
	[Serializable()]
	public class CommandBlock : CommandLine
	{
		public ObjectBaseCollection Body { get; set; }
		public ObjectBase End { get; set; }
	}
}
