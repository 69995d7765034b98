using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a command using node.
	/// </summary>
	public interface IParserCommandUsing : IParserCommandLine, IParserCommands, IParserObjectBase
	{
	}
}
