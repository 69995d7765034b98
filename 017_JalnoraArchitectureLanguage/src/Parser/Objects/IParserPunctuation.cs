using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a punctuation node.
	/// </summary>
	public interface IParserPunctuation : IParserWordWithId, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
