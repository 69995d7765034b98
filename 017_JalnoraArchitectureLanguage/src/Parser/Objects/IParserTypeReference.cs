using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a type reference node.
	/// </summary>
	public interface IParserTypeReference : IParserWordWithId, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
