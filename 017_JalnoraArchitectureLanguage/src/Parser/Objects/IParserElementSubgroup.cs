/*
 * A command block used as an element subgroup; it adds a Start node and open and close parenthesis
 * nodes to the inherited name, parameters, body and end.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserElementSubgroup : IParserCommandBlock, IParserCommandLine, IParserCommands, IParserObjectBase
	{
		IParserObjectBase Start { get; set; }
		IParserObjectBase OpenParenthesis { get; set; }
		IParserObjectBase CloseParenthesis { get; set; }
	}
}
