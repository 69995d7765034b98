/*
 * A parenthesised group: a content collection between separate open and close parenthesis nodes.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserParenthesis : IParserObjectBase
	{
        IParserObjectBase OpenParenthesis { get; set; }
        IParserObjectBaseCollection Content { get; set; }
        IParserObjectBase CloseParenthesis { get; set; }
	}
}
