using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a variable name node.
	/// </summary>
	public interface IParserVariableName : IParserWordWithId, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
