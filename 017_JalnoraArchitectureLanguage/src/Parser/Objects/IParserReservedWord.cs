using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a reserved word node.
	/// </summary>
	public interface IParserReservedWord : IParserAttributeName, IParserWordWithId, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
