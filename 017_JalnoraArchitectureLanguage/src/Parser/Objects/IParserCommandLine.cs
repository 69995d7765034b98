/*
 * A named command followed by a collection of parameter nodes.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserCommandLine : IParserCommands, IParserObjectBase
	{
		IParserObjectBaseCollection Parameters { get; set; }
	}
}
