/*
 * An event command block that adds an event name, a key node and separate parenthesis nodes for
 * its parameters.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserCommandEvent : IParserCommandBlock, IParserCommandLine, IParserCommands, IParserObjectBase
	{
		IParserObjectBase EventName { get; set; }
		IParserObjectBase OpenParametersParenthesis { get; set; }
		IParserObjectBase CloseParametersParenthesis { get; set; }
		IParserObjectBase Key { get; set; }
	}
}
