using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a subroutine node.
	/// </summary>
	public interface IParserSubroutine : IParserCommandBlock, IParserCommandLine, IParserCommands, IParserObjectBase
	{
	}
}
