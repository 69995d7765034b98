using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	/// <summary>
	/// Parser object for a prefix node.
	/// </summary>
	public interface IParserPrefix : IParserCommandLine, IParserCommands, IParserObjectBase
	{
	}
}
