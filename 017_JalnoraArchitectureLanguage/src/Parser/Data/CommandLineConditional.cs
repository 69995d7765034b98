using System;

namespace Jalnora.Architecture.Language.Parser.Data
{
	/// <summary>
	/// Parsed CommandLineConditional node; the parser fills it and the CommandLineConditional factory wraps it.
	/// </summary>
	[Serializable()]
	public class CommandLineConditional : CommandLine
	{
		public ObjectBaseCollection Conditions { get; set; }
	}
}
