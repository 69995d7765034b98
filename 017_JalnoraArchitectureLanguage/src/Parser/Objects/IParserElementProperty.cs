/*
 * A name, operator and value triple that describes one element property, with each part its own
 * parse node.
 */
using Jalnora.Architecture.Language.Parser.Data;

namespace Jalnora.Architecture.Language.Parser.Objects
{
	public interface IParserElementProperty : IParserObjectBase
	{
		IParserObjectBase Name { get; set; }
		IParserObjectBase OperatorSymbol { get; set; }
		IParserObjectBase Value { get; set; }
	}
}
