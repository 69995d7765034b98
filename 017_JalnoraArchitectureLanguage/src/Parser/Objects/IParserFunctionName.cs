using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a function name node.
	/// </summary>
	public interface IParserFunctionName : IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
