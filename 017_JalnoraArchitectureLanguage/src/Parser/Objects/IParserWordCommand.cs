using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a word command node.
	/// </summary>
	public interface IParserWordCommand : IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
