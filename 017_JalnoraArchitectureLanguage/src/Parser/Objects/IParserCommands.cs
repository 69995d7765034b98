/*
 * Root of the command node types; it adds only a Name node.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserCommands : IParserObjectBase
	{
		IParserObjectBase Name { get; set; }
	}
}
