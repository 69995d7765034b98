/*
 * A command line extended with a body collection and a closing End node.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserCommandBlock : IParserCommandLine, IParserCommands, IParserObjectBase
	{
		IParserObjectBaseCollection Body { get; set; }
		IParserObjectBase End { get; set; }
	}
}
