using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed CommandLine node; the parser fills it and the CommandLine factory wraps it.
	/// </summary>
	[Serializable()]
	public class CommandLine : Commands
	{
		public ObjectBaseCollection Parameters { get; set; }
	}
}
