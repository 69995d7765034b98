/*
 * Describes an array-name node: a variable name followed by a parameter collection, with each
 * parenthesis held as its own node.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserArrayName : IParserVariableName, IParserWordWithId, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
		IParserObjectBase OpenParenthesis { get; set; }
		IParserObjectBaseCollection Parameters { get; set; }
		IParserObjectBase CloseParenthesis { get; set; }
	}
}
