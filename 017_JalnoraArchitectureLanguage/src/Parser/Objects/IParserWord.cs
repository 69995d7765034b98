/*
 * Base word node: a parse node that carries its Text.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserWord : IParserObjectBase
	{
        string Text { get; set; }
	}
}
