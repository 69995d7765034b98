/*
 * An expression paired with a punctuation node, each stored as a separate child.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserCondition : IParserObjectBase
	{
		IParserObjectBase Expression { get; set; }
		IParserObjectBase Punctuation { get; set; }
	}
}
