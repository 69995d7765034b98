using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a command for node.
	/// </summary>
	public interface IParserCommandFor : IParserCommandBlock, IParserCommandLine, IParserCommands, IParserObjectBase
	{
	}
}
