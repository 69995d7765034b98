using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a string constant node.
	/// </summary>
	public interface IParserStringConstant : IParserConstant, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
