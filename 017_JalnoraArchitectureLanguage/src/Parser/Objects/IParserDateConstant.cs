using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a date constant node.
	/// </summary>
	public interface IParserDateConstant : IParserConstant, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
