using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a symbol node.
	/// </summary>
	public interface IParserSymbol : IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
