/*
 * Splits into a target node, a punctuation node and a PEMExpression node.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserObjectPEM : IParserObjectBase
	{
		IParserObjectBase Target { get; set; }
		IParserObjectBase Punctuation { get; set; }
		IParserObjectBase PEMExpression { get; set; }
	}
}
