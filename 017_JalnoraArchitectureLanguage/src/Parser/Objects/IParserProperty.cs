using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a property node.
	/// </summary>
	public interface IParserProperty : IParserWordWithId, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
