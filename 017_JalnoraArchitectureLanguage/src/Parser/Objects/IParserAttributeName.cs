using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a attribute name node.
	/// </summary>
	public interface IParserAttributeName : IParserWordWithId, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
