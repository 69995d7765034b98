/*
 * A command line that also carries a collection of condition nodes.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserCommandLineConditional : IParserCommandLine, IParserCommands, IParserObjectBase
	{
		IParserObjectBaseCollection Conditions { get; set; }
	}
}
