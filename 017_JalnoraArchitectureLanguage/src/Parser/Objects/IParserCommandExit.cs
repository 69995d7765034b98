using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a command exit node.
	/// </summary>
	public interface IParserCommandExit : IParserWordCommand, IParserWordWithBlanks, IParserWord, IParserObjectBase
	{
	}
}
