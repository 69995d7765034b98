using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a constant node.
	/// </summary>
	public interface IParserConstant : IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
